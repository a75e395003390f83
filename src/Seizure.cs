/*
 * Jitters this object around its local origin: every 0.05 s it picks a random x and z within ±3,
 * and each physics step eases toward that point while pulling y to 0.
 */
using UnityEngine;

public class Seizure : MonoBehaviour
{

    Transform myt;

    float target_x;
    float target_z;
    float range;

    void Awake()
    {
        myt=GetComponent<Transform>();
        range=3;
        
    }

    void OnEnable()
    {
        // Clears earlier repeats so that re-enabling the object does not stack timers.
        CancelInvoke();
        InvokeRepeating("Somerandomnumbers", 0, 0.05f);  
    }

    void Somerandomnumbers()
    {
        target_x=Random.Range(-range,range);
        target_z=Random.Range(-range,range);
    }

    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
        myt.localPosition=Vector3.Lerp(myt.localPosition, new Vector3(target_x, 0, target_z), 15*Time.deltaTime);
    }
}
