using UnityEngine;

public class XSpin : MonoBehaviour
{
    Transform spiny;
    float xsp;

    GameObject controler;

    void Awake()
    {
        controler = GameObject.FindGameObjectWithTag("Voltron");
        spiny = GetComponent<Transform>();
    }

    void OnEnable()
    {
        CancelInvoke();
        Starter();
    }

    void Starter()
    {
        int lvl = controler.GetComponent<Voltron>().threatlevel;
        xsp = 150f;

        float pug = 1;

        if (lvl < 1)
        {
            pug = xsp * Random.Range(0.5f, 0.7f);
        }

        if (lvl == 1)
        {
            pug = xsp * Random.Range(1f, 1.2f);
        }

        if (lvl == 2)
        {
            pug = xsp * Random.Range(1.5f, 1.7f);
        }

        if (lvl == 3)
        {
            pug = xsp * Random.Range(2f, 2.2f);
        }

        if (lvl > 3)
        {
            pug = xsp * Random.Range(2.5f, 2.7f);
        }


        xsp += pug;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(xsp, 0, 0) * Time.deltaTime);
    }

    public void X_Revert()
    {
        xsp *= -1f;
    }
}
