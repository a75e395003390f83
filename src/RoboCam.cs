/*
 * Moves the parent camera rig and drives its reactions. Each physics step eases the rig toward a
 * point whose depth is bac, and public reaction methods briefly change that depth, the easing
 * speed, the shake scale, the global time scale or the rig's looping audio. Reactions undo
 * themselves through delayed Invoke calls, and each one cancels its pending undo first so only the
 * latest timer runs.
 */
using UnityEngine;
using EZCameraShake;

public class RoboCam : MonoBehaviour
{
    Transform maso;
    AudioSource masSource;
    AudioClip icymenu;
    AudioClip windy;

    bool wind_on;

    CameraShakeInstance shake;
    float bac;
    float lingspeed;

    bool shotchill;

    GameObject dash;

    void Awake()
    {
        // The rig is this object's parent, so this component moves and plays sound on its parent,
        // not on itself.
        GameObject rig = transform.parent.gameObject;
        maso = rig.GetComponent<Transform>();
        GameObject mother = GameObject.FindGameObjectWithTag("MotherBoard");
        GameObject voltron = GameObject.FindGameObjectWithTag("Voltron");

        icymenu=voltron.GetComponent<Voltron>().icymenu;
        windy = voltron.GetComponent<Voltron>().windy;
        masSource = rig.GetComponent<AudioSource>();

        dash = mother.transform.GetChild(0).gameObject;

    }
    void Start()
    {
        bac = 80;
        maso.localRotation = Quaternion.Euler(90, 0, 0);
        maso.localPosition = new Vector3(0, 50, bac);
        lingspeed=15;
        // One shake runs for the camera's whole life; Shook and Back_Stance only rescale it.
        shake=CameraShaker.Instance.StartShake(3,1,0.3f);
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime is the fixed step, so at 0.02 s the rig covers 15 ×
        // 0.02 = 0.3 of the remaining gap each step, rising toward height 200 from the 50 set in
        // Start.
        maso.localPosition = Vector3.Lerp(maso.localPosition, new Vector3(0, 200, bac),lingspeed* Time.deltaTime);
        
    }

    public void Crus()
    {
        CancelInvoke("Shake_Normalize");
        bac=90;
        Invoke("Shake_Normalize", 0.15f);
    }
    public void Shake_Normalize()
    {
        bac=80;
        lingspeed=15;
    }
    public void Slammed()
    {
        
        CancelInvoke("Shake_Normalize");
        
        Invoke("Shake_Normalize", 0.15f);
        bac=120;
        lingspeed=Random.Range(25f,30f);   
        
    }
    public void Bites()
    {
        CancelInvoke("Shake_Normalize");
        Invoke("Shake_Normalize", 0.15f);
        bac=Random.Range(69f, 110f);
        lingspeed=15;
    }
    public void Stroked()
    {
        CancelInvoke("Shake_Normalize");
        Invoke("Shake_Normalize", 0.15f);
        bac=125;
        lingspeed=15;
    }    
    public void Shook(float magnitude,float roughness, float duration)
    {
        shake.ScaleMagnitude  = magnitude;
        shake.ScaleRoughness = roughness;
        CancelInvoke("Back_Stance");
        // The panel blinks one second longer than the shake lasts.
        Invoke("Back_Stance", duration);
        dash.GetComponent<DashBoard>().Panel_Blinking(duration+1);
    }
    void Back_Stance()
    {
        shake.ScaleMagnitude  = 1;
        shake.ScaleRoughness = 1;
        
    }
    public  void Slip()
    {
        Time.timeScale = 1f;
        // Scaling the fixed step with the time scale keeps physics steps per real second constant;
        // at 0.03 the step becomes 0.0006 s.
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
    }
    public void Stick()
    {
        Time.timeScale = 0f;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
    }
    public void CircoStopper()
    {
        float slowVal = 0.03f;
        Time.timeScale = slowVal;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        // Invoke delays run in scaled time, so at 0.03 this 0.02 s delay lasts about 0.67 real
        // seconds.
        Invoke("Slip", 0.02f);
    }
    public void TestStopper()
    {
        float slowVal = 0.03f;
        Time.timeScale = slowVal;
        Time.fixedDeltaTime = 0.02f * Time.timeScale;
        Invoke("Slip",5f);
    }
     public void Icy()
     {
        masSource.enabled = true;
        masSource.volume = 0.35f;
        masSource.clip = icymenu;
        masSource.Play();
        wind_on=false;

    }
    public void Windy()
    {
        masSource.enabled=true;
        masSource.volume = 0.05f;
        masSource.clip = windy;
        masSource.Play();
        wind_on=true;
    }
    /// <summary>
    /// Restores the volume that matches whichever clip Icy or Windy chose last; Mas_Off mutes the
    /// source without stopping playback.
    /// </summary>
    public void Mas_On()
    {
        if(wind_on==true)
        {
        masSource.volume = 0.05f;
        }
        else
        {masSource.volume = 0.35f;}
    }
    public void Mas_Off()
    {
        
        masSource.volume = 0;
    }

    

}
