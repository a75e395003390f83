/*
 * Plays a timed colour sweep over the first three images under two child panels, then deactivates
 * its own object. Cantu schedules the sweep and Cantoooo advances it; Awake runs it once and hides
 * the object after five seconds, while each later re-enable reruns it with a longer start delay
 * and hides it after two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cheater : MonoBehaviour {
    private int sto;
    private int canto;

    private GameObject milb, milt;

    private Animation mych;

    private GameObject bt, tt;

    private GameObject mbeforeT,mbeforeB;

    private float start_delay;

    private Color paint;

    // Use this for initialization
    void Awake () {
        canto = 0;
        sto = sto + 1;
        mych = GetComponent<Animation>();
        mych.Play("CL");
        tt = transform.GetChild(0).gameObject;
        bt = transform.GetChild(1).gameObject;
        start_delay = 0.5f;
        Invoke("Bra",5f);
        Cantu();
    }

    void OnEnable()
    {
        sto = sto + 1;
        canto = 0;
        // Awake and the first OnEnable each increment sto, so it reaches 2 on first activation and
        // only a re-enable passes this check.
        if (sto > 2)
        {
            start_delay = 1f;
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
        paint = Color.red;
        mbeforeB = bt.transform.GetChild(2).gameObject;
        mbeforeT = tt.transform.GetChild(2).gameObject;
        // Ticks fall at start_delay plus 0 to 0.5 seconds; CantOff at +0.55 stops them, and
        // CantBlack at +0.3 turns the lit colour black.
        InvokeRepeating("Cantoooo", start_delay, 0.1f);
        Invoke("CantOff",start_delay + 0.55f);
        Invoke("CantBlack", start_delay + 0.3f);
    }

    private void CantOff()
    {
        CancelInvoke("Cantoooo");
    }

    private void CantBlack()
    {
        paint = Color.black;
    }

    private void Cantoooo()
    {
        if(canto <= 0)
        {
            canto = 0;
        }
        milb = bt.transform.GetChild(canto).gameObject;
        milt = tt.transform.GetChild(canto).gameObject;
        // canto cycles 0, 1, 2: at 2 it becomes -1 and the increment below returns it to 0, while
        // the pair lit on the previous tick is reset to black.
        if (canto > 1)
        {
            canto = -1;
        }
        milb.GetComponent<Image>().color = paint;
        milt.GetComponent<Image>().color = paint;
        mbeforeB.GetComponent<Image>().color = Color.black;
        mbeforeT.GetComponent<Image>().color = Color.black;
        mbeforeT = milt;
        mbeforeB = milb;
        canto = canto + 1;
    }
}
