using UnityEngine;

public class ZSpin : MonoBehaviour
{
    Transform spiny;
    float zsp;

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
        zsp = 150f;

        float pug = 1;

        if (lvl < 1)
        {
            pug = zsp * Random.Range(0.5f, 0.7f);
        }

        if (lvl == 1)
        {
            pug = zsp * Random.Range(1f, 1.2f);
        }

        if (lvl == 2)
        {
            pug = zsp * Random.Range(1.5f, 1.7f);
        }

        if (lvl == 3)
        {
            pug = zsp * Random.Range(2f, 2.2f);
        }

        if (lvl > 3)
        {
            pug = zsp * Random.Range(2.5f, 2.7f);
        }


        zsp += pug;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(0, 0, zsp) * Time.deltaTime);
    }

    public void Z_Revert()
    {
        zsp *= -1f;
    }
}
