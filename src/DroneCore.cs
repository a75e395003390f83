/*
 * Routes trigger contacts of a child collider to its owner object: the other collider's tag
 * (Field, Bull or Core) picks a handler, and the handler uses the integer type to choose which
 * component on the owner to call, PythoHead or Rocket. The owner starts as the transform parent in
 * Awake, and Core_Input can replace both owner and type afterwards, so it has to run before
 * contacts are meant to count. While type is still 0, no branch matches and contacts are ignored.
 */
using UnityEngine;

public class DroneCore : MonoBehaviour
{

    GameObject mas;
    int type;

    void Awake() {    //СРАЗУ, ПЕРЕД СТАРТОМ
        mas = transform.parent.gameObject;
    }

    void OnEnable() { //В И КЛ.-ВЫКЛ.
        // Drops any Invoke calls still pending on this component each time it is re-enabled.
        CancelInvoke();
    }

    //|-  Подключение к активаторам  -|\\
    private void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Field")) {    
            Field_To_Who(other);
        }
        if (other.gameObject.CompareTag("Bull")) {    
            Bull_To_Who(other);
        }
        if (other.gameObject.CompareTag("Core")) {    
            Core_To_Who(other);
        }
    }
    //|-  Отключение от активаторов  -|\\
    private void OnTriggerExit(Collider other) {
        if (other.gameObject.CompareTag("Field")) {    
            Field_Exit_To();
        }
    }


                            //|*=*-ВКЛЮЧЕНИЕ*-=*|\\
    public void Core_Input(GameObject boss, int chip) {
        // Each handler matches type on its own, so one number means different calls per tag; for
        // example, 1 calls Crunch_Down for a core but Bulled for a bullet.
        type = chip;
        mas = boss;
    }



                            //|-    >   ТРИГГЕР   <    -|\\
    //|-  ЯДРО  -|\\
    private void Core_To_Who(Collider shock) {
        //  ОКТО
        if (type == -1) {
            // Type -1 is handled only here; bullet and field contacts ignore it.
            mas.GetComponent<PythoHead>().Ravage();
        }
        if (type ==  1) {
            mas.GetComponent<PythoHead>().Crunch_Down();
        }
        //  РАЗРУШИТЕЛЬ
        if (type ==  2) {
            mas.GetComponent<PythoHead>().Crunch_Down();
        }
        //  ПРОБЛКОМБАЙНЕР
        if (type ==  3) {
            mas.GetComponent<Rocket>().Hit_Droid();
        }
        //  ВИРОКОН
        if (type ==  4) {
        }
    }
    //|-  ПУЛЯ  -|\\
    private void Bull_To_Who(Collider shock) {
        //  РАЗРУШИТЕЛЬ
        if (type == 1) {
            mas.GetComponent<PythoHead>().Bulled(shock);
        }
        //  ПРОБЛКОМБАЙНЕР
        if (type == 2) {
            mas.GetComponent<PythoHead>().Bulled(shock);
        }
        //  ВИРОКОН
        if (type == 3) {
            mas.GetComponent<Rocket>().Bulled(shock);
        }
        //  ОКТО
        if (type == 4) {
            mas.GetComponent<Rocket>().Bulled(shock);
        }
    }
    //|-  ПОЛЕ  -|\\
    private void Field_To_Who(Collider shock) {
        //  РАЗРУШИТЕЛЬ
        if (type == 1) {
            mas.GetComponent<PythoHead>().Close_Check();
        }
        //  ПРОБЛКОМБАЙНЕР
        if (type == 2) {
            mas.GetComponent<PythoHead>().Close_Check();
        }
        //  ВИРОКОН
        if (type == 3) {
        }
        //  ОКТО
        if (type == 4) {
        }
    }
    //|-  ПОЛЕ_ВЫХОД  -|\\
    private void Field_Exit_To() {
        //  РАЗРУШИТЕЛЬ
        if (type == 1) {
            mas.GetComponent<PythoHead>().SNK_I_Exit_Check();
        }
    }



}
