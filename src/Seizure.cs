using UnityEngine;

public class Seizure : MonoBehaviour
{

    Transform myt;

    float camxc;
    float camzc;
    float ling;

    void Awake()
    {
        myt=GetComponent<Transform>();
        ling=3;
        
    }

    void OnEnable()
    {
        CancelInvoke();
        InvokeRepeating("Somerandomnumbers", 0, 0.05f);  
    }

    void Somerandomnumbers()
    {
        camxc=Random.Range(-ling,ling);
        camzc=Random.Range(-ling,ling);
    }

    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
        myt.localPosition=Vector3.Lerp(myt.localPosition, new Vector3(camxc, 0, camzc), 15*Time.deltaTime);
    }
}
