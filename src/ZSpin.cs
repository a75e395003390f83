/*
 * Spins its object about the local z axis. Each time the object is enabled, a new speed is drawn,
 * scaled by the threatlevel of the object tagged Voltron.
 */
using UnityEngine;

public class ZSpin : MonoBehaviour
{
    Transform spiny;
    float zsp;

    GameObject controller;

    void Awake()
    {
        controller = GameObject.FindGameObjectWithTag("Voltron");
        spiny = GetComponent<Transform>();
    }

    void OnEnable()
    {
        CancelInvoke();
        Starter();
    }

    void Starter()
    {
        int lvl = controller.GetComponent<Voltron>().threatlevel;
        zsp = 150f;

        float bonus = 1;

        // Levels above 3 share one range. For example, level 4 drawing 2.6 adds 390, so zsp
        // becomes 540 degrees per second.
        if (lvl < 1)
        {
            bonus = zsp * Random.Range(0.5f, 0.7f);
        }

        if (lvl == 1)
        {
            bonus = zsp * Random.Range(1f, 1.2f);
        }

        if (lvl == 2)
        {
            bonus = zsp * Random.Range(1.5f, 1.7f);
        }

        if (lvl == 3)
        {
            bonus = zsp * Random.Range(2f, 2.2f);
        }

        if (lvl > 3)
        {
            bonus = zsp * Random.Range(2.5f, 2.7f);
        }


        zsp += bonus;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(0, 0, zsp) * Time.deltaTime);
    }

    public void Z_Revert()
    {
        // Reverses direction only until the next enable, because Starter resets zsp from 150.
        zsp *= -1f;
    }
}
