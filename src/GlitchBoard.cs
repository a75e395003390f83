/*
 * Places this object at a fixed pose and, after a delay, swings its first child from 5 to 65
 * degrees about X, replaying the swing each time the object is re-enabled.
 */
using UnityEngine;

public class GlitchBoard : MonoBehaviour {
    Transform nowT;
    Transform nowTA;
    GameObject laterG;
    GameObject stacG;
    
    float lon;
    float don;
    int sto;
    
    
    void Awake () {
        
        sto++;
        nowTA = this.GetComponent<Transform> ();
        nowTA.localScale = new Vector3 (
            3, 3, 3
        );
        nowTA.localPosition = new Vector3 (
            0, 0, 100
        );
        nowTA.localRotation = Quaternion.Euler (-90, 180, 0);
        nowT = this.transform.GetChild (0);
        nowT.localRotation = Quaternion.Euler (5, 0, 0);
        
        lon = 5;
        don = 3;
        
        Invoke ("ArmDown", 1.6f);
    }
    
    void ArmDown () {
        
        lon = 65;
    }
    void OnEnable () {
        sto++;
        // Awake makes sto 1 and the first OnEnable makes it 2, so this reset runs only from the
        // second enable onward.
        if (sto> 2) {
            
            nowTA.localScale = new Vector3 (
                3, 3, 3
            );
            nowTA.localPosition = new Vector3 (
                0, 0, 100
            );
            nowTA.localRotation = Quaternion.Euler (-90, 180, 0);
            nowT.localRotation = Quaternion.Euler (5, 0, 0);
            
            lon = 5;
            don = 3;
            
            Invoke ("ArmDown", 1);
        }
        
    }
    
    void FixedUpdate () {
        
        
        // Closes a share of the remaining angle each tick; with don 3 and a 0.02 s step, 6% per
        // tick.
        nowT.localRotation = Quaternion.Lerp (
            nowT.localRotation,
            Quaternion.Euler (lon, 0, 0),
            don * Time.deltaTime
        );
        
    }
}
