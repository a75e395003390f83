using UnityEngine;
using UnityEngine.UI;

public class Cheater : MonoBehaviour {
    private int sto;
    private int canto;

    private GameObject milb, milt;

    private Animation mych;

    private GameObject bt, tt;

    private GameObject mbeforeT,mbeforeB;

    private float skiiii;

    private Color paine;

    // Use this for initialization
    void Awake () {
        canto = 0;
        sto = sto + 1;
        mych = GetComponent<Animation>();
        mych.Play("CL");
        tt = transform.GetChild(0).gameObject;
        bt = transform.GetChild(1).gameObject;
        skiiii = 0.5f;
        Invoke("Bra",5f);
        Cantu();
    }

    void OnEnable()
    {
        sto = sto + 1;
        canto = 0;
        if (sto > 2)
        {
            skiiii = 1f;
            Cantu();
            Ting();
            mych.Play("CS");
        }
    }

    private void Ting()
    {
        Invoke("Bra", 2f);
    }

    private void Bra()
    {
        gameObject.SetActive(false);
    }

    private void Cantu()
    {
        CancelInvoke("Cantoooo");
        paine = Color.red;
        mbeforeB = bt.transform.GetChild(2).gameObject;
        mbeforeT = tt.transform.GetChild(2).gameObject;
        InvokeRepeating("Cantoooo", skiiii, 0.1f);
        Invoke("CantOff",skiiii + 0.55f);
        Invoke("CantBlack", skiiii + 0.3f);
    }

    private void CantOff()
    {
        CancelInvoke("Cantoooo");
    }

    private void CantBlack()
    {
        paine = Color.black;
    }

    private void Cantoooo()
    {
        if(canto <= 0)
        {
            canto = 0;
        }
        milb = bt.transform.GetChild(canto).gameObject;
        milt = tt.transform.GetChild(canto).gameObject;
        if (canto > 1)
        {
            canto = -1;
        }
        milb.GetComponent<Image>().color = paine;
        milt.GetComponent<Image>().color = paine;
        mbeforeB.GetComponent<Image>().color = Color.black;
        mbeforeT.GetComponent<Image>().color = Color.black;
        mbeforeT = milt;
        mbeforeB = milb;
        canto = canto + 1;
    }
}
