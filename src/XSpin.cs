/*
 * Spins its object about the local x axis. Each time the object is enabled, a new speed is drawn,
 * scaled by the threatlevel of the object tagged Voltron.
 */
using UnityEngine;

public class XSpin : MonoBehaviour
{
    Transform spiny;
    float xsp;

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
        xsp = 150f;

        float bonus = 1;

        // The speed is 150 plus 150 times a random factor picked by level. For example, level 2
        // drawing 1.6 gives 150 + 240 = 390 degrees per second.
        if (lvl < 1)
        {
            bonus = xsp * Random.Range(0.5f, 0.7f);
        }

        if (lvl == 1)
        {
            bonus = xsp * Random.Range(1f, 1.2f);
        }

        if (lvl == 2)
        {
            bonus = xsp * Random.Range(1.5f, 1.7f);
        }

        if (lvl == 3)
        {
            bonus = xsp * Random.Range(2f, 2.2f);
        }

        if (lvl > 3)
        {
            bonus = xsp * Random.Range(2.5f, 2.7f);
        }


        xsp += bonus;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(xsp, 0, 0) * Time.deltaTime);
    }

    public void X_Revert()
    {
        // Reverses direction only until the next enable, because Starter rebuilds xsp from 150.
        xsp *= -1f;
    }
}
