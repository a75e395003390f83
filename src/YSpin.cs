/*
 * Spins its object about the local y axis. Each time the object is enabled, a new speed is drawn,
 * scaled by the threatlevel of the object tagged Voltron.
 */
using UnityEngine;

public class YSpin : MonoBehaviour
{
    Transform spiny;
    float ysp;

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
        ysp = 150f;

        float bonus = 1;

        // The five level tests cover every integer. For example, level 0 drawing 0.6 adds 90, so
        // ysp becomes 240 degrees per second.
        if (lvl < 1)
        {
            bonus = ysp * Random.Range(0.5f, 0.7f);
        }

        if (lvl == 1)
        {
            bonus = ysp * Random.Range(1f, 1.2f);
        }

        if (lvl == 2)
        {
            bonus = ysp * Random.Range(1.5f, 1.7f);
        }

        if (lvl == 3)
        {
            bonus = ysp * Random.Range(2f, 2.2f);
        }

        if (lvl > 3)
        {
            bonus = ysp * Random.Range(2.5f, 2.7f);
        }


        ysp += bonus;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(0, ysp, 0) * Time.deltaTime);
    }

    public void Y_Revert()
    {
        // Reverses direction only until the next enable, because Starter resets ysp to 150 first.
        ysp *= -1f;
    }
}
