using UnityEngine;

public class Bull : MonoBehaviour
{

    private Transform                   myt;
    private Droid                     droid; // the gun, bullets are its children 1-3
    private Transform                target; // tiper, the direct target on the body
    private Collider                    col;
    private MeshRenderer               rend;
    private AudioSource                 src; // the droid's source, DashBoard mutes it
    private GameObject                dashy;

    private float               speed = 2000f; // 40 a step, 320 away in 0.16 secs
    private float               range =  600f; // past every enemy
    private float                     flown;
    private bool                     flying;

    void Awake(){

        myt   = GetComponent<Transform>();
        droid = transform.parent.GetComponent<Droid>();
        col   = GetComponent<Collider>();
        rend  = GetComponent<MeshRenderer>();
        src   = droid.GetComponent<AudioSource>();

        dashy = GameObject.FindGameObjectWithTag("MotherBoard").transform.GetChild(0).gameObject;

        CapsuleCollider cap = GetComponent<CapsuleCollider>(); // long along Z, covers the step just flown
        cap.isTrigger = true;
        cap.direction = 2;
        cap.height    = speed * 0.02f;
        cap.center    = new Vector3(0, 0, -speed * 0.01f);

    }

    public void DirectHit(Transform tip){ // from Droid, may come before Awake

        target = tip;

    }

    void OnEnable(){ // one activation is one shot

        CancelInvoke();

        if (target == null) // not armed by the droid yet
            return;

        col.enabled  = true;  // hits turn these off
        rend.enabled = true;

        myt.position = target.parent.position; // out of the chest plate
        myt.rotation = target.parent.rotation; // along the aim, through the sight
        flown  = 0;
        flying = true;

        droid.Shot_Delay();                     // gun cools down
        Invoke("Reload", droid.Coiling());

        src.clip = Voltron.cyber.Get_Gunsound(); // gun can change in the store
        src.Play();

    }

    void Reload(){

        droid.Shot_Replay();

    }

    void FixedUpdate(){

        if (flying){

            myt.Translate(new Vector3(0, 0, speed) * Time.deltaTime);
            flown += speed * Time.deltaTime;

            if (flown > range){ // missed, land like a hit

                col.enabled  = false;
                rend.enabled = false;
                flying = false;
            }
        }

    }

    public void Blkt(){ // eaten or blocked

        flying = false;

    }

    public void Bull_Wack(){ // bounced off armour

        flying = false;

    }

    public void Bull_Glock(){ // on a lock or shield, combo +1

        if (flying)
            dashy.GetComponent<DashBoard>().Glockeed();

        flying = false;

    }
}
