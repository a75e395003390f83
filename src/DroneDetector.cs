/*
 * Lets a child capsule react to bullets for its owner. For types 1 and 2, the bullet's collider is
 * switched off, the owner's PythoHead gets High_Teller, and this capsule goes dark for a cooldown
 * until Off_To_Back turns it on again; Detect_Input sets owner and type, and other types do
 * nothing.
 */
using UnityEngine;

public class DroneDetector : MonoBehaviour
{

    CapsuleCollider mc;

    GameObject mas;
    int type;

    void Awake() {
        mas = transform.parent.gameObject;
        mc = GetComponent<CapsuleCollider>();
    }

    void OnEnable() {
        CancelInvoke();
        // Re-enabling clears a pending Off_To_Back and restores the capsule at once, so the
        // detector does not come back mid-cooldown.
        mc.enabled = true;
    }

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Bull")) {
            Bull_To_Who(other);
        }
    }

    private void Off_To_Back() {
        mc.enabled = true;
    }



                //|*=*=*-ВКЛЮЧЕНИЕ-*=*=*|\\
    public void Detect_Input(GameObject boss, int chip) {
        type = chip;
        mas = boss;
    }


                //|-=-=-  ТРИГГЕР  -=-=-|\\
    private void Bull_To_Who(Collider shock) {
        //  РАЗРУШИТЕЛЬ
        if (type == 1) {
            shock.enabled = false;
            mas.GetComponent<PythoHead>().High_Teller();
            mc.enabled = false;
            Invoke("Off_To_Back",1f);
        }
        //  ПРОБЛКОМБАЙНЕР
        if (type == 2) {
            shock.enabled = false;
            mas.GetComponent<PythoHead>().High_Teller();
            mc.enabled = false;
            Invoke("Off_To_Back",.49f);
        }
        //  ВИРОКОН
        if (type == 3) {
        }
        //  ОКТО
        if (type == 4) {
        }
    }


}
