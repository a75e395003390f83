/*
 * Drives two kinds of scene objects in Unity: ForceField turns its object each physics step to
 * face a target, and OnSight animates a weapon sight and its muzzle parts. OnSight caches sibling
 * transforms in Awake, takes meshes, materials, recoil times and a named animation routine from
 * Voltron.cyber when enabled, then lets FixedUpdate ease each part toward target fields. Other
 * methods only change those targets, the collider shape or the meshes, and delayed Invoke calls
 * move the targets back after a shot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;




public class ForceField : MonoBehaviour
{ 
  
    Transform loki ;
    Transform myt;
    void Start ()
    {
        myt= GetComponent<Transform>();
        // The first object tagged "Volt" is the initial target; if none exists this line throws
        // during Start.
        loki = GameObject.FindGameObjectWithTag("Volt").GetComponent<Transform>();
    }
    void FixedUpdate ()
    {
        // Rotates fully to face the target on every physics step, with no smoothing.
        transform.LookAt(loki);
	}
    /// <summary>
    /// Replaces the target that FixedUpdate faces from the next physics step on.
    /// </summary>
    public void Looking(Transform lolo)
    {
        loki=lolo;
    }
}
/// <summary>
/// Keeps the sight's collider, meshes and recoil pose in target fields; only FixedUpdate moves the
/// transforms toward them.
/// </summary>
public class OnSight : MonoBehaviour
{
    GameObject controller;
    GameObject ti;
    Transform myt;
    Mesh mymesh;
    float sight_key;
    CapsuleCollider my_cap;
    Transform tip;
    Transform xtip;
    float tz;
    float trz;
    float trry;
    Transform coilShots;
    float graa;
    float graasssp;
    float aim_pitch;
    float tspe;
    string casing;
    Mesh fake_mesh;
    MeshFilter mf;
    GameObject xtratip;
    float ts;
    float recoi;
    float donecoi;
    Transform glocked;
    void Awake()
    {
       controller = GameObject.FindGameObjectWithTag("Voltron");
       myt = GetComponent<Transform>();
       my_cap = GetComponent<CapsuleCollider>();
       // Relies on the parent's fourth child holding the muzzle parts, with the tip as its child 1
       // and the extra tip as its child 2; any other hierarchy breaks these lookups.
       GameObject Hunter= transform.parent.GetChild(3).gameObject;
       coilShots = Hunter.GetComponent<Transform>();
       ti = Hunter.transform.GetChild(1).gameObject;
       xtratip = Hunter.transform.GetChild(2).gameObject;    
       xtip= xtratip.GetComponent<Transform>();
       tip = ti.GetComponent<Transform>();
       fake_mesh= controller.GetComponent<Voltron>().fake_mesh;
       mf = GetComponent<MeshFilter>();
    }
    void OnEnable()
    {   sight_key =65f;
        myt.localScale = Vector3.one;
        myt.localPosition = Vector3.zero;
        myt.localRotation = Quaternion.identity;
        graasssp= 11f;
        Ginitialize();
        Normal_Cap_Sight(); 
    }
    void FixedUpdate()
    {
    // Time.deltaTime here equals the fixed timestep; at the default 0.02 s the sight covers 10% of
    // the remaining distance per step.
    myt.localPosition= Vector3.Lerp(myt.localPosition, new Vector3(0,0,sight_key), 5 * Time.deltaTime); 
         
    xtip.localPosition = Vector3.Lerp(xtip.localPosition, new Vector3(0,0, tz), tspe * Time.deltaTime);    
    xtip.localRotation= Quaternion.Lerp(xtip.localRotation, Quaternion.Euler(0,trry, trz), 11 * Time.deltaTime); 
    // Lerp clamps its factor at 1, so with graasssp 99 and a 0.02 s step (1.98) the recoil pitch
    // snaps in one step, while 9 (0.18) eases back.
    coilShots.localRotation= Quaternion.Lerp(coilShots.localRotation, Quaternion.Euler(graa,0, 0), graasssp * Time.deltaTime);  
    tip.localScale = Vector3.Lerp(tip.localScale, new Vector3(ts, ts, ts),  tspe * Time.deltaTime); //scale    
 
    }
    /// <summary>
    /// Same setup as the gunner-0 branch of Ginitialize, but it keeps recoil times and rotation
    /// targets and fires a shot at once.
    /// </summary>
    void GetSight()
    {
      tip.localScale = new Vector3(1,1, 1e-06f); //tip face size  
      ti.transform.localPosition = new Vector3(0,0,23); //tip size       
      ti.transform.localRotation = Quaternion.identity;
      ti.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //tip face
      ti.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Bullet_Tip(); //tip face
      xtip.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_XtraTip();  
      xtip.transform.localPosition = Vector3.zero ;     
      xtip.transform.localRotation = Quaternion.identity; 
      xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;   
                                      
     mymesh =controller.GetComponent<Voltron>().Sight_Mesh();      
     mf.mesh = mymesh;
     GetComponent<MeshRenderer>().material= Voltron.cyber.red; //main color 
     
     casing= Voltron.cyber.Get_Casing();     
      Shots_Fired();
    }
    /// <summary>
    /// Gunner indices 0 to 3 differ only in tip depth (23, 23, 25, 30), the extra tip's colour and
    /// start depth; indices below 1 share the gunner-1 setup.
    /// </summary>
    void Ginitialize()
    {       
      int gun = Voltron.cyber.Get_Gunner();
     
        if (gun< 1)
        {
        tip.localScale = new Vector3(1,1, 1e-06f); //tip face size  
        ti.transform.localPosition = new Vector3(0,0,23); //tip size       
        ti.transform.localRotation = Quaternion.identity;
        ti.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //tip fact
        ti.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Bullet_Tip(); //tip face
        xtip.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_XtraTip();  
        xtip.transform.localPosition = Vector3.zero ;     
        xtip.transform.localRotation = Quaternion.identity; 
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;   
                                        
        mymesh =controller.GetComponent<Voltron>().Sight_Mesh();      
        mf.mesh = mymesh;
        GetComponent<MeshRenderer>().material= Voltron.cyber.red; //main color 
        trry=0f;    
        trz=0f;
        casing= Voltron.cyber.Get_Casing();
        recoi= Voltron.cyber.G_Coil();
        // The second delay is always twice the first, so each shot's _D step runs before its _DX
        // step.
        donecoi= Voltron.cyber.G_Coil()*2;
        }
        if (gun== 1)
        {
        tip.localScale = new Vector3(1,1, 1e-06f); //tip face size  
        ti.transform.localPosition = new Vector3(0,0,23); //tip size       
        ti.transform.localRotation = Quaternion.identity;
        ti.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //tip fact
        ti.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Bullet_Tip(); //tip face
        xtip.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_XtraTip();  
        xtip.transform.localPosition = Vector3.zero ;     
        xtip.transform.localRotation = Quaternion.identity; 
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;   
                                        
        mymesh =controller.GetComponent<Voltron>().Sight_Mesh();      
        mf.mesh = mymesh;
        GetComponent<MeshRenderer>().material= Voltron.cyber.red; //main color 
        trry=0f;    
        trz=0f;
        casing= Voltron.cyber.Get_Casing();
        recoi= Voltron.cyber.G_Coil();
        donecoi= Voltron.cyber.G_Coil()*2;
        
        }
        if (gun== 2)
        {
        tip.localScale = new Vector3(1,1, 1e-06f); //tip face size  
        ti.transform.localPosition = new Vector3(0,0,25); //tip size       
        ti.transform.localRotation = Quaternion.identity;
        ti.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //tip fact
        ti.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Bullet_Tip(); //tip face
        xtip.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_XtraTip();  
        xtip.transform.localPosition = Vector3.zero ;     
        xtip.transform.localRotation = Quaternion.identity; 
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;   
                                        
        mymesh =controller.GetComponent<Voltron>().Sight_Mesh();      
        mf.mesh = mymesh;
        GetComponent<MeshRenderer>().material= Voltron.cyber.red; //main color 
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.grey; //main color 
        trry=0f;    
        trz=0f;
        casing= Voltron.cyber.Get_Casing();
        recoi= Voltron.cyber.G_Coil();
        donecoi= Voltron.cyber.G_Coil()*2;
                  
        }
        // An index above 3 matches no branch, so casing and the recoil times keep their earlier
        // values.
        if (gun== 3)
        {             
        trz=0f;
        tip.localScale = new Vector3(1,1, 1e-06f); //tip face size  
        ti.transform.localPosition = new Vector3(0,0,30); //tip size       
        ti.transform.localRotation = Quaternion.identity;
        ti.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //tip fact
        ti.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Bullet_Tip(); //tip face
        xtip.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_XtraTip();  
        xtip.transform.localPosition = new Vector3(0,0,21) ;     
        xtip.transform.localRotation = Quaternion.identity; 
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;   
                                        
        mymesh =controller.GetComponent<Voltron>().Sight_Mesh();      
        mf.mesh = mymesh;
        GetComponent<MeshRenderer>().material= Voltron.cyber.red;
        xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red; //main color 
        trry=0f;    
        trz=0f;
        casing= Voltron.cyber.Get_Casing();
        recoi= Voltron.cyber.G_Coil();
        donecoi= Voltron.cyber.G_Coil()*2;
        }
             
        // Calls the routine whose method name is stored in casing, such as G0 to G3, by
        // reflection; a name with no matching method does nothing.
        Invoke(casing, 0);
    }
    public void Elongate()
    {
        // Stretches the collider to 260 long, centred; Elongate_SNK shifts the same shape 80 units
        // forward.
        my_cap.height = 260;
        my_cap.radius= 5;
        my_cap.center = Vector3.zero;  
    }
    public void Elongate_SNK()
    {
        my_cap.height = 260;
        my_cap.radius= 5;
        my_cap.center = new Vector3(0,0,80);  
    }
     public void Normal_Cap_Sight()
    {        
        my_cap.radius= 5;
        my_cap.height = 160;
        my_cap.center = Vector3.zero;  
    }
    public void Sight_Shrink()
    {
        // Shrinks the collider to 1 unit and moves it 50 units behind the sight.
        my_cap.height = 1;
        my_cap.radius= 1;
        my_cap.center = new Vector3(0,0,-50);
    }
    public void Shots_Fired() //animations for shots fired
    {
    // Cancelling first restarts the recoil window, so rapid shots keep the gun kicked until recoi
    // seconds after the last one.
    CancelInvoke("Aimagain");       
    Invoke(casing, 0);
    // Targets a 40-degree upward kick at speed 99; Aimagain later returns to aim_pitch at speed 9.
    graa=-40f;
    graasssp = 99;
    Invoke("Aimagain", recoi);
    
    }
    public void Sight_Back() //animations for sightaiming responses
    {
    // Undoes the fake_mesh swap made by each G routine.
    mf.mesh = mymesh; //sight back to normal
    
    }
    void Aimagain()
    {
    // Applies aim_pitch only here, so Aim_Down or Straight_Up changes the barrel only after the
    // next shot's recoil ends.
    graa= aim_pitch;
    graasssp = 9f;
    
    }
    public void Aim_Down()
    {
    aim_pitch= 15;
    }
    public void Straight_Up()
    {
    aim_pitch= 0;
    }
     /// <summary>
     /// Does nothing when casing names it.
     /// </summary>
     void SG0 ()
    {
    }
    void G0 ()
    {
    xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;
    mf.mesh = fake_mesh;        
    // Each shot rolls the tip face to a random angle around its axis.
    tip.localRotation= Quaternion.Euler(0,0,Random.Range(0f,360f)); 
    tip.localScale = Vector3.one; 
    tz=21;
    ts=1;
    trry=0;
    tspe=15;
    // With recoi 0.1, G0_D flattens the tip at 0.1 s and G0_DX eases the extra tip out to 29 at
    // 0.2 s.
    Invoke("G0_DX", donecoi);
    Invoke("G0_D", recoi);    
    
    }
    void G0_D ()
    {
    tip.localScale = new Vector3(1,1, 1e-06f);
    ts= 1e-07f; 
    }     
    void G0_DX ()
    {
    tspe=9;
    tz=29;
    }
    void G1 ()
    {
    xtip.GetComponent<MeshRenderer>().material= Voltron.cyber.red;
    mf.mesh = fake_mesh;     
    tip.localRotation= Quaternion.Euler(0,0,Random.Range(0f,360f)); 
    tip.localScale = Vector3.one;
    ts=1;
    tz=0;
    tspe=15;
    Invoke("G1_DX", donecoi);
    Invoke("G1_D", recoi); 
    // Each shot adds another 120 degrees of roll to the extra tip's target; Quaternion.Euler wraps
    // the growing value, so three shots return to the same pose.
    trz-=120;
    trry=0;
    }
    void G1_D ()
    {
    tip.localScale = new Vector3(1,1, 1e-06f);     
    ts= 1e-07f;   
    }     
    void G1_DX ()
    {
    tspe=9;
    }
    void G2 ()
    {
    mf.mesh = fake_mesh;
    tip.localRotation= Quaternion.identity; 
    tip.localScale = Vector3.one;        
    tz=21;
    tspe=25;
    Invoke("G2_DX", donecoi);
    Invoke("G2_D", recoi);
    ts=1;
    trry=0;
    }
    void G2_D ()
    {
    // Only the scale target drops here, so the tip shrinks gradually through FixedUpdate instead
    // of snapping flat as in G0_D and G1_D.
    ts= 1e-07f;
    }     
    void G2_DX ()
    {
    tspe=15;
    tz=27;
    }
    void G3 ()
    {
    mf.mesh = fake_mesh;
    tip.localRotation= Quaternion.identity; 
    tip.localScale = Vector3.one;        
    tz=21;
    tspe=25;
    Invoke("G3_DX", donecoi);
    Invoke("G3_D", recoi);
    ts=1;
    // Turns the extra tip's target 120 degrees about its vertical axis per shot.
    trry+=120;
    }
    void G3_D ()
    {
    ts= 1e-07f;
    }     
    void G3_DX ()
    {
    tspe=15;
    tz=21;
    }
    public void Sight_Dead()
    {
    // Swaps all three meshes to fake_mesh; Sight_Back restores only the main one.
    ti.GetComponent<MeshFilter>().mesh = fake_mesh; //tip face
    mf.mesh = fake_mesh;
    xtip.GetComponent<MeshFilter>().mesh = fake_mesh; 
    }
    public void Glocky(Transform getit)
    {
        glocked= getit;
        // Starts polling now and every 0.3 s until GloCancelled.
        InvokeRepeating("Dot_Sight",0 , 0.3f);  
    }
    void Dot_Sight()
    {
        // Keeps the sight 70 units short of the locked object; at z 150 the key becomes 80.
        sight_key = glocked.transform.localPosition.z-70;
        // Values above 120 are set to 90 and below 40 to 30, so z 200 gives 90 and z 105 gives 30.
        if (sight_key>120)
            {sight_key= 90;}
        if (sight_key<40)
            {sight_key= 30;}
    }
    public void GloCancelled()
    {
        // The last distance stays in effect until another lock or the next enable.
        CancelInvoke("Dot_Sight");
    }
 
}
