/*
 * Acts as a reshapeable trigger shield on an enemy: a form method sizes the capsule and sets id,
 * and id then chooses what a bullet entry, core entry or field exit does on the grandparent object
 * (Circo, Striker, Viro or Octo). Every bullet is switched off on contact; for ids 0 and 3 it also
 * adds the damage factor to damage_taken, and passing killshio deactivates the shield. Hits call
 * Holes.Doom on the object tagged Hole and swap materials taken from Voltron.cyber. Enabling
 * resets accumulated damage, so each activation starts fresh.
 */
using UnityEngine;

public class Locked : MonoBehaviour
{

    GameObject holer;
    GameObject targ;

    Transform myt;

    /// <summary>
    /// Sum of dammm over hits since the last enable, compared with killshio by strict greater-than.
    /// </summary>
    float damage_taken;

    GameObject masa;

    CapsuleCollider my_cap;
        /// <summary>
        /// Kill threshold, hits times 20 from IntForce; if IntForce was never called it is 0, so
        /// the first positive hit destroys the shield.
        /// </summary>
        float killshio;
        GameObject voltron;
        /// <summary>
        /// Chooses behaviour in the dispatch methods (0 GLOCK, 1 and 2 strikers, 3 VIROCLEFT, 4
        /// VIROCSNITCH, 5 OCTOSHIELD); only the form methods set it, and it starts at 0.
        /// </summary>
        int id;

        Material blue;
        Material grey;
        Material deepblue;
        Material red;
        MeshRenderer mesh_renderer;

        float dammm;

    //Переход в экран
    private void Awake() {
        holer = GameObject.FindGameObjectWithTag("Hole");
        myt = GetComponent<Transform>();
        voltron = GameObject.FindGameObjectWithTag("Voltron");
        // Every callback goes to the grandparent, so this component must sit two levels below the
        // owning enemy.
        masa = transform.parent.parent.gameObject;
        my_cap = GetComponent<CapsuleCollider>();
        mesh_renderer = GetComponent<MeshRenderer>();
        deepblue = Voltron.cyber.deep_blue;
        red = Voltron.cyber.red;
        blue = Voltron.cyber.blue;
        grey = Voltron.cyber.grey;
    }

    //Встать в строй
    void OnEnable()
    {
            Starti();
    }
    
    //Встать в строй ЕЩЕ
    private void Starti() {
            //Накопленный урон
            damage_taken = 0;

            //Капсулу включает форма врага (Circo_Form, Striker_*_Form, Viro_Shield...)
            my_cap.isTrigger = true;

            //Фактор урона
            dammm = Voltron.cyber.Damages();
    }

    void OnTriggerEnter(Collider other) {
            //ПАТРОН
        if (other.gameObject.CompareTag("Bull")) {
                //Выключение патрона
                other.enabled = false;
                other.gameObject.GetComponent<MeshRenderer>().enabled = false;
            // targ keeps the bullet so the later Doom calls get its transform and Circo.ShieldLoss
            // receives it.
            targ = other.gameObject;
                other.GetComponent<Bull>().Bull_Glock();
                Enter_ID_Bull();
        }
            //ЯДРО
        if (other.gameObject.CompareTag("Core")) {
            Enter_ID_Core();
        }
    }

    private void OnTriggerExit(Collider other) {
        //ПОЛЕ
        if (other.gameObject.CompareTag("Field")) {
            targ = other.gameObject;
            Exit_ID_Field();
        }
    }

    //Стычка с патроном
        void Enter_ID_Bull() {
                //GLOCK
            if (id == 0) {
                Glock();
            }
                //LEFT_STRIKER
            if (id == 1) {
                // Striker parts accumulate no damage; each hit is only reported to Striker and
                // passed to Doom(5) at the bullet.
                masa.GetComponent<Striker>().Left_Shot();
                holer.GetComponent<Holes>().Doom(5,targ.transform);
            }
                //RIGHT_STRIKER
            if (id == 2) {
                masa.GetComponent<Striker>().Right_Shot();
                holer.GetComponent<Holes>().Doom(5,targ.transform);
            }
                //VIROCLEFT
            if (id == 3) {
                //КОЛЛАПС ЩИТА\\
                //ПОВРЕЖДЕНИЯ//
                damage_taken += dammm;
                Vocky();
            }
                //VIROCSNITCH
            if (id == 4) {
                masa.GetComponent<Viro>().Vulio_Snitch();
            }
                //OCTOSHIELD
            if (id == 5) {
                //СИНЯЯ ПОДСВЕТКА\\
                Octo_Blocks();
                // The Octo shield blocks without accumulating damage: it flashes blue, notifies
                // Octo and calls Doom(2) at the bullet.
                masa.GetComponent<Octo>().Octo_SwordBlocks();
                holer.GetComponent<Holes>().Doom(2,targ.transform);
            }
        }

    //Вывод с поля
        void Exit_ID_Field() {
                //GLOCK
            if (id == 0) {
                GotHim();
            }
                //LEFT_STRIKER
            if (id == 1) {
                masa.GetComponent<Striker>().Striking_Left();
            }
                //RIGHT_STRIKER
            if (id == 2) {
                masa.GetComponent<Striker>().Striking_Right();
            }
                //VIROCLEFT
            if (id == 3) {
                masa.GetComponent<Viro>().Dito();
            }
                //VIROCSNITCH
            if (id == 4) {
            }
                //OKTOSHIELD
            if (id == 5) {
                masa.GetComponent<Octo>().Chogi();
            }
        }

        void Enter_ID_Core() {
                //OCTOSHIELD
            if (id == 5) {
            masa.GetComponent<Octo>().Slize();
            }
        }

    private void Glock() {
        damage_taken += dammm;//Урон
        masa.GetComponent<Circo>().Hitted(); //Урон при получении
        my_cap.enabled = true; //Замок вперёд
        Backy(); //Проверка страйка
    }

    private void GotHim() {
        masa.GetComponent<Circo>().GotCer(); //Попадание в прицел
    }

	//Проверка на выжившего
    void Backy() {
        // Cancelling a pending Red_Gain restarts the flash, so rapid hits keep the deep blue
        // material until 0.05 s after the last one.
        CancelInvoke("Red_Gain");
            // Worked example: IntForce(3) gives killshio 60; with dammm 20 the third hit reaches
            // exactly 60 and survives, and the fourth reaches 80 and destroys the ring.
            if (damage_taken > killshio) {

            holer.GetComponent<Holes>().Doom(3,myt);
            // After deactivation the capsule is left disabled and non-trigger; OnEnable restores
            // isTrigger, but switching it back on is left to a form method.
            gameObject.SetActive(false); //Круг уничтожен
            my_cap.enabled = false; //Круг уничтожен
            masa.GetComponent<Circo>().ShieldLoss(targ); //Круг уничтожен
                voltron.GetComponent<Voltron>().Pointer(25);
            my_cap.enabled = false;
            my_cap.isTrigger = false;
        } else {
                my_cap.enabled = true; //Круг жив
                masa.GetComponent<Circo>().CircUp();
                holer.GetComponent<Holes>().Doom(0,myt);
                mesh_renderer.material = deepblue;
                Invoke("Red_Gain",.05f);
        }
    }



    //ФАКТОР УРОНА
    public void IntForce(int i) {
        // Example: i = 4 gives killshio 80; enabling does not reset it, so it persists across
        // reactivations until set again.
        killshio = i*20f;
    }





                //|-ФОРМА_ЗАМКА-|\\
    //╔*═══-GLOCK-═══*╗*═══-LEFT-═══*╗*═══-RIGHT-═══*╗*═══-VIROCONE-═══*╗
    //╙*-------------*╜*-------------*╜*--------------*╜*----------------*╜


    //Круг
    public void Circo_Form() {
        // Form methods that fetch the capsule again work even if called before Awake; the Viro
        // methods use the cached field and need Awake to have run.
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = Vector3.zero;
            my_cap.height = 1f;
            my_cap.radius = 7f;

        id = 0;
    }

    //Обычный
    public void Locked_Cap_Off() {
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = false;
            my_cap.isTrigger = false;
            my_cap.center = Vector3.zero;
            my_cap.height = 1f;
            my_cap.radius = 1f;
    }


    public void Striker_Left_Form() {
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = new Vector3(0f,0f,-1f);
            my_cap.height = 11f;
            my_cap.radius = 1.25f;

        id = 1;
    }

    public void Striker_Right_Form() {
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = new Vector3(0f,0f,-1f);
            my_cap.height = 11f;
            my_cap.radius = 1.25f;

        id = 2;
    }



    public void Viro_Shield(int hits) {
        id = 3;
            IntForce(hits);
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = new Vector3(0f,0f,10f);
            my_cap.height = 1f;
            my_cap.radius = 7f;
    }

    public void Viro_Snitch() {
        id = 4;
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = Vector3.zero;
            my_cap.height = 1f;
            my_cap.radius = 9f;
    }

    public void Viro_Chill() {
        id = 3;
            // Keeps id 3 but disables the capsule, so the shield stays inert until Viro_Reto or
            // Viro_Shield restores the radius-7 trigger 10 units ahead.
            my_cap.enabled = false;
            my_cap.isTrigger = false;
            my_cap.center = new Vector3(0f,0f,10f);
            my_cap.height = 1f;
            my_cap.radius = 0.1f;
    }

    public void Viro_Reto() {
        id = 3;
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = new Vector3(0f,0f,10f);
            my_cap.height = 1f;
            my_cap.radius = 7f;
    }



    //ЗОНА_БЛОКА_ПРОВОЛА
    public void Lock_Less() {
    }



    //Красная подсветка
    void Red_Gain() {
        mesh_renderer.material = red;
    }

    //Проверка на апокалипсис
    void Vocky() {
        CancelInvoke("Red_Gain");
            // Same threshold test as Backy, but a survivor leaves the capsule and owner untouched
            // and only flashes; a kill notifies Viro.Vrecckt instead of Circo.
            if (damage_taken > killshio) {
            holer.GetComponent<Holes>().Doom(3,myt);
            gameObject.SetActive(false); //Круг уничтожен
            my_cap.enabled = false;
            my_cap.isTrigger = false;
            masa.GetComponent<Viro>().Vrecckt();
        } else {
            holer.GetComponent<Holes>().Doom(0,myt);
                mesh_renderer.material = deepblue;
                Invoke("Red_Gain",.05f);
        }
    }



    public void Octo_Form_L() {
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = Vector3.zero;
            // The long form is a 150-unit capsule centred on the object; the short form is 70
            // units long, shifted 50 forward on local z, with radius 9.
            my_cap.height = 150f;
            my_cap.radius = 3f;

        id = 5;
    }

    public void Octo_Form_S() {
        my_cap = GetComponent<CapsuleCollider>();
            my_cap.enabled = true;
            my_cap.isTrigger = true;
            my_cap.center = new Vector3(0f,0f,50f);
            my_cap.height = 70f;
            my_cap.radius = 9f;

        id = 5;
    }


    private void Octo_Blocks() {
                mesh_renderer.material = deepblue;
                Invoke("Blue_Gain",.05f);
    }

    //Синяя подсветка
    void Blue_Gain() {
        mesh_renderer.material = blue;
    }



}
