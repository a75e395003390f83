/*
 * Drives one enemy instance; chip type 3 runs it as a rocket, and types 1 and 2 hand it to
 * PythoHead. Awake caches tagged scene objects, fixed child indices and shared meshes and
 * materials from Voltron, then OnEnable runs Starti and Type_Selection. A run starts unarmed with
 * fake meshes and a 9999 threshold until Roc_On arms it. Bullets add damage through Bulled and
 * Hits_Check. Each blow either schedules RePro_Roc after recoil or ends the encounter once rapido
 * drops below zero.
 */
using UnityEngine;

public class Rocket : MonoBehaviour
{

    /// <summary>
    /// Transform of the "Volt" object. FixedUpdate turns the rocket to face it every physics step.
    /// </summary>
    Transform droido;
    float xx;
    float zz;
    Transform myt;
    int chip_type;
    /// <summary>
    /// starthits is the damage taken this run and endhits the threshold. Hits_Check blows the
    /// rocket up only when starthits is strictly greater than endhits.
    /// </summary>
    float starthits;
    float endhits;
    GameObject droid;
    GameObject tron;
    /// <summary>
    /// Speed in units per second for MoveTowards in FixedUpdate. A negative value moves the rocket
    /// away from its target point.
    /// </summary>
    float boost_speed;
    GameObject holes;
    GameObject latrin;
    int get_level;
    GameObject sight;

    GameObject bullet;

    Mesh fake_mesh;
    GameObject bleeder;
    float switch_speed;
    GameObject the_core;

    SphereCollider my_sphere;

    GameObject the_detector;
    GameObject came;
    GameObject droid_core;

    Transform piercer;
    /// <summary>
    /// Local z that piercer eases toward in FixedUpdate. More_Pierce sets it to 10, and the run
    /// setups and Roc_On reset it to 0.
    /// </summary>
    float pz;

    GameObject dashy;
    /// <summary>
    /// Set by Hit_Droid so the following blow also calls Rocket_Bleed.
    /// </summary>
    bool morefire;

    Material red;
    Material grey;
    Material blue;
    Material white;

    float drone_size;

    GameObject pro;

    GameObject snakehead_O_Crab;
    GameObject rockets;
    GameObject wheel;
    /// <summary>
    /// Delay in seconds before RePro_Roc starts the next run. Rockets_I lowers it as the threat
    /// level rises.
    /// </summary>
    float recoil;
    /// <summary>
    /// Random spawn x of the current run, later handed to Droid.Rock_Run.
    /// </summary>
    float x_start_stack;
    float dammm;
    float hurt;
    GameObject blazer;


    Mesh rR;
    Mesh rC;
    Mesh rTR;
    Mesh rTC;

    Mesh tl;
    Mesh tb;
    Mesh tr;
    Mesh tc;
    Mesh td;


    Mesh roc_Blaze;

    Mesh rock_db;
    Mesh rock_dc;

    MeshFilter roc_M_B; MeshFilter roc_M_C;
    MeshRenderer roc_C; MeshRenderer roc_B;

    /// <summary>
    /// Full speed of this rocket. Unarmed approaches use 30 to 80 percent of it, and Roc_On
    /// restores it.
    /// </summary>
    float speed_stack;

    /// <summary>
    /// Runs left before the encounter ends. Each blow subtracts one, and the rocket respawns while
    /// the result is still zero or more.
    /// </summary>
    int rapido;
    /// <summary>
    /// Real hit threshold, held here while endhits is parked at 9999 during the unarmed approach.
    /// </summary>
    float endstacks;

    int droid_hits;

    private void Awake()
    {
        // FindGameObjectWithTag returns the first active object with that tag. Every tag used here
        // must exist in the scene, or the GetComponent calls below fail.
        droid = GameObject.FindGameObjectWithTag("Volt");
        tron = GameObject.FindGameObjectWithTag("Voltron");
        holes = GameObject.FindGameObjectWithTag("Hole");

        sight = GameObject.FindGameObjectWithTag("Field");
        came = GameObject.FindGameObjectWithTag("MainCamera");
        droid_core = GameObject.FindGameObjectWithTag("Core");

        // The layout is fixed: the object must have a parent and at least six children in this
        // order: head, rockets, wheel, bleeder, detector, core.
        latrin = this.gameObject.transform.parent.gameObject;
        droido = droid.GetComponent<Transform>();
        myt = this.gameObject.GetComponent<Transform>();
        fake_mesh = tron.GetComponent<Voltron>().fake_mesh;
        bleeder = myt.GetChild(3).gameObject;
        the_core = myt.GetChild(5).gameObject;
        the_detector = myt.GetChild(4).gameObject;
        my_sphere = the_core.GetComponent<SphereCollider>();
        snakehead_O_Crab = myt.GetChild(0).gameObject;
        rockets = myt.GetChild(1).gameObject;
        wheel = myt.GetChild(2).gameObject;

        red = tron.GetComponent<Voltron>().red;
        grey = tron.GetComponent<Voltron>().grey;
        blue = tron.GetComponent<Voltron>().blue;
        white = tron.GetComponent<Voltron>().white;

        // Projectile object taken from the parent's fifth child (index 4).
        pro = latrin.transform.GetChild(4).gameObject;

        snakehead_O_Crab = myt.GetChild(0).gameObject;
        GameObject hazer = rockets.transform.GetChild(0).gameObject;
        blazer = rockets.transform.GetChild(1).gameObject;
        roc_M_B = rockets.GetComponent<MeshFilter>();
        roc_M_C = hazer.GetComponent<MeshFilter>();
        roc_B = rockets.GetComponent<MeshRenderer>();
        roc_C = hazer.GetComponent<MeshRenderer>();
        roc_Blaze = tron.GetComponent<Voltron>().roc_Blaze;

        tl = tron.GetComponent<Voltron>().roc_tl; tc = tron.GetComponent<Voltron>().roc_tc;
        tb = tron.GetComponent<Voltron>().roc_tb; tr = tron.GetComponent<Voltron>().roc_tr;
        td = tron.GetComponent<Voltron>().roc_td;

        rock_db = tron.GetComponent<Voltron>().rock_db;
        rock_dc = tron.GetComponent<Voltron>().rock_dc;

        piercer = rockets.GetComponent<Transform>();


        dashy = GameObject.FindGameObjectWithTag("MotherBoard").transform.GetChild(0).gameObject;


    }


    private void OnEnable()
    {
        // Clears Invokes still pending from an earlier life, such as RePro_Roc, so they cannot
        // fire into the new setup.
        CancelInvoke();
        Starti();
    }

    void Starti()
    {
        if (!Voltron.cyber.Log())
        {
            this.gameObject.SetActive(false);
            return;
        }
        CancelInvoke("Ravaging");
        CancelInvoke("Ravage");
        CancelInvoke("Bite_Region");



        zz = 180f;
        xx = 0;

        starthits = 0; endhits = 20f;

        this.gameObject.transform.localPosition = new Vector3(0f, 0f, UnityEngine.Random.Range(250f, 300f));

        
        myt.localScale = Vector3.one;


        my_sphere.radius = 1f;

        boost_speed = 3;
        dammm = Voltron.cyber.Damages();

        get_level = tron.GetComponent<Voltron>().threatlevel;

        hurt = 30f;

        // With threatlevel 30, dif is 20 and hurt becomes 30 + 30*2 = 90. At threatlevel 10 or
        // below, dif is clamped to 0 and hurt becomes 60.
        float dif = Voltron.cyber.threatlevel - 10;
        if (dif < 0f)
        {
            dif = 0;
        }
        hurt = hurt + hurt * (1f + (dif / 20f));

        // Capping the level at 10 keeps the speed factor in Rockets_I at 0.65 or below and keeps
        // recoil positive.
        if (get_level > 9)
        {
            get_level = 10;
        }

        snakehead_O_Crab.SetActive(false);
        rockets.SetActive(false);
        wheel.SetActive(false);
        bleeder.SetActive(false);

        droid.GetComponent<Droid>().TargSet(myt);


        pro.SetActive(false);
        my_sphere.enabled = true;

        droid.GetComponent<Droid>().Coil_Set(0.1f);
        droid.GetComponent<Droid>().Normal_Aim();

        rapido = 1;
        droid_hits = 0;

        // The type comes from the parent's Trainer, so the parent must carry one.
        chip_type = latrin.GetComponent<Trainer>().the_type;

        Type_Selection();
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so speeds are in units per
    /// second.
    /// </summary>
    private void FixedUpdate()
    {
        myt.LookAt(droido);
        myt.localPosition = Vector3.MoveTowards(myt.localPosition, (new Vector3(xx, 0f, zz)), (boost_speed * Time.deltaTime));
        // Lerp at rate 3 eases piercer toward pz instead of snapping it.
        piercer.localPosition = Vector3.Lerp(piercer.localPosition, (new Vector3(0f, 0f, pz)), (3f * Time.deltaTime));
    }

    /// <summary>
    /// Types 1 and 2 disable this component and enable PythoHead. Type 3 keeps this component and
    /// sets up a rocket. Any other value changes neither component.
    /// </summary>
    private void Type_Selection()
    {

        if (chip_type == 1)
        {
            this.GetComponent<PythoHead>().enabled = true;
            GetComponent<Rocket>().enabled = false;
        }
        if (chip_type == 2)
        {
            this.GetComponent<PythoHead>().enabled = true;
            GetComponent<Rocket>().enabled = false;
        }
        if (chip_type == 3)//rockets
        {
            GetComponent<PythoHead>().enabled = false;
            this.GetComponent<Rocket>().enabled = true;
            Rockets_I();
        }
        if (chip_type == 4)
        {

        }





    }



    ////////////rockets  ////rockets //////rockets /////rockets




    private void Rockets_I()
    {
        // Registers this object with the core and detector children using mode 3.
        the_core.GetComponent<DroneCore>().Core_Input(this.gameObject, 3);
        the_detector.GetComponent<DroneDetector>().Detect_Input(this.gameObject, 3);

        rockets.SetActive(true);
        my_sphere.radius = 2f;
        my_sphere.center = Vector3.zero;


        blazer.transform.localPosition = new Vector3(0f, 0f, -11f);
        // Range(0,6) gives 0 to 5. Values 0 and 2 pick set I, 1 and 3 pick set II, and 4 and 5
        // pick set III bodies with set II tail meshes, so each set has a one-in-three chance.
        int variant = UnityEngine.Random.Range(0, 6);
        if (variant < 1)
        {
            rC = tron.GetComponent<Voltron>().roc_I_C;
            rR = tron.GetComponent<Voltron>().roc_I_R;
            rTC = tron.GetComponent<Voltron>().roc_I_TC;
            rTR = tron.GetComponent<Voltron>().roc_I_TR;
        }
        if (variant == 1)
        {
            rC = tron.GetComponent<Voltron>().roc_II_C;
            rR = tron.GetComponent<Voltron>().roc_II_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }
        if (variant == 2)
        {
            rC = tron.GetComponent<Voltron>().roc_I_C;
            rR = tron.GetComponent<Voltron>().roc_I_R;
            rTC = tron.GetComponent<Voltron>().roc_I_TC;
            rTR = tron.GetComponent<Voltron>().roc_I_TR;
        }
        if (variant == 3)
        {
            rC = tron.GetComponent<Voltron>().roc_II_C;
            rR = tron.GetComponent<Voltron>().roc_II_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }
        if (variant > 3)
        {
            rC = tron.GetComponent<Voltron>().roc_III_C;
            rR = tron.GetComponent<Voltron>().roc_III_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }


        endhits = 20f;
        // Int Range excludes the maximum, so rapido is 1 or 2, which allows two or three blows.
        rapido = 1 + UnityEngine.Random.Range(0, 2);

        recoil = 0.69f;
        // At get_level 10, the factor is 0.65, so recoil becomes 0.69 - 0.65 = 0.04. The factor
        // plus zamz plus one gives 1.65 to 1.85, so boost_speed is 247.5 to 277.5. At level 0,
        // recoil is 0.69 and speed is 150 to 180.
        float zamz = UnityEngine.Random.Range(0f, 0.2f);
        float speed_factor = get_level / 10f;
        speed_factor = get_level / 10f;
        speed_factor *= 0.65f;
        recoil = recoil - speed_factor;
        speed_factor += zamz;

        speed_factor++;


        boost_speed = 150f * speed_factor;
        speed_stack = boost_speed;

        drone_size = 2.5f;


        
        x_start_stack = UnityEngine.Random.Range(-60f, 60f);



        // The rocket spawns far out at z 230 to 240. With xx and zz both 0, it heads for the local
        // origin.
        myt.localPosition = new Vector3(x_start_stack, 0f, UnityEngine.Random.Range(230f, 240f));
        zz = 0f;

        // Fake meshes stay on until Roc_On swaps in the chosen rR and rC.
        roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh; roc_C.material = blue; roc_B.material = red;

        rockets.GetComponent<Zomb>().Ready_Zomb();
        rockets.GetComponent<Zomb>().Zombo(1f, 1f, 0f, 0f, UnityEngine.Random.Range(-1333f, -611f), 0f, 0f, 1f);

        myt.localScale = new Vector3(drone_size, drone_size, drone_size);
        blazer.transform.localScale = new Vector3(drone_size, drone_size, drone_size);


        blazer.SetActive(false);
        my_sphere.enabled = true;
        // Parking endhits at 9999 keeps bullets from destroying the rocket before Roc_On restores
        // endstacks.
        endstacks = endhits;
        endhits = 9999f;

        boost_speed = speed_stack * UnityEngine.Random.Range(0.3f,0.8f);
        droid.GetComponent<Droid>().Sighted(0.00001f, 4f);
        sight.GetComponent<OnSight>().Glocky(myt);

        pro.SetActive(true);
        pro.GetComponent<Projectile>().Roc_New(this.gameObject, myt,rC,rR);
        pz = 0f;

        morefire = false;

    }

    /// <summary>
    /// Arms the rocket: restores the real threshold plus 0 or 1, restores full speed, shows the
    /// real meshes and re-enables the collider.
    /// </summary>
    public void Roc_On()
    {
        dashy.GetComponent<DashBoard>().Imp_Drop();
        my_sphere.enabled = true;
        endhits = endstacks;
        boost_speed = speed_stack;
        blazer.SetActive(false);
        blazer.transform.localPosition = new Vector3(0f, 0f, 8f);
        holes.GetComponent<Holes>().Doom(12, myt);
        blazer.transform.localPosition = new Vector3(0f, 0f, -11f);
        blazer.SetActive(true);
        droid.GetComponent<Droid>().Sighted(5f, 1f);
        endhits += UnityEngine.Random.Range(0, 2);

        roc_M_B.mesh = rR; roc_M_C.mesh = rC; roc_C.material = blue; roc_B.material = red;
        droid.GetComponent<Droid>().Rock_Run(x_start_stack, speed_stack);
        droid_core.GetComponent<Core>().Rocket_Core();

        pz = 0f;
        morefire = false;
    }



    public void Roc_Out()
    {
        holes.GetComponent<Holes>().Doom(11, myt);
    }

    /// <summary>
    /// Sets up the next run the same way as Rockets_I with a fresh random mesh set. The collider
    /// stays disabled until Roc_On, and morefire is also cleared there.
    /// </summary>
    void Roc_Bac()
    {

        blazer.transform.localPosition = new Vector3(0f, 0f, -11f);
        int variant = UnityEngine.Random.Range(0, 6);
        if (variant < 1)
        {
            rC = tron.GetComponent<Voltron>().roc_I_C;
            rR = tron.GetComponent<Voltron>().roc_I_R;
            rTC = tron.GetComponent<Voltron>().roc_I_TC;
            rTR = tron.GetComponent<Voltron>().roc_I_TR;
        }
        if (variant == 1)
        {
            rC = tron.GetComponent<Voltron>().roc_II_C;
            rR = tron.GetComponent<Voltron>().roc_II_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }
        if (variant == 2)
        {
            rC = tron.GetComponent<Voltron>().roc_I_C;
            rR = tron.GetComponent<Voltron>().roc_I_R;
            rTC = tron.GetComponent<Voltron>().roc_I_TC;
            rTR = tron.GetComponent<Voltron>().roc_I_TR;
        }
        if (variant == 3)
        {
            rC = tron.GetComponent<Voltron>().roc_II_C;
            rR = tron.GetComponent<Voltron>().roc_II_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }
        if (variant > 3)
        {
            rC = tron.GetComponent<Voltron>().roc_III_C;
            rR = tron.GetComponent<Voltron>().roc_III_R;
            rTC = tron.GetComponent<Voltron>().roc_II_TC;
            rTR = tron.GetComponent<Voltron>().roc_II_TR;
        }



        my_sphere.enabled = false;
        starthits = 0f;
        boost_speed = speed_stack;


        
        x_start_stack = UnityEngine.Random.Range(-60f, 60f);



        myt.localPosition = new Vector3(x_start_stack, 0f, UnityEngine.Random.Range(230f, 240f));
        zz = 0f;

        roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh; roc_C.material = blue; roc_B.material = red;
        xx = 0f;
        rockets.GetComponent<Zomb>().Ready_Zomb();
        rockets.GetComponent<Zomb>().Zombo(1f, 1f, 0f, 0f, UnityEngine.Random.Range(-1333f, -611f), 0f, 0f, 1f);

        blazer.SetActive(false);
        droid.GetComponent<Droid>().Sighted(0.00001f, 6f);

        endhits = 9999f;
        
        boost_speed = speed_stack * UnityEngine.Random.Range(0.3f, 0.8f);
        
        pro.SetActive(true);

        pro.GetComponent<Projectile>().Roc_New(this.gameObject, myt, rC, rR);
        pz = 0f;


    }

    void RePro_Roc()
    {
        Roc_Bac();
    }

    /// <summary>
    /// Alternative approach using the tr and tc meshes and Roc_I_Before. It travels at full speed
    /// with the collider disabled.
    /// </summary>
    void Trapper()
    {
        myt.localPosition = new Vector3(UnityEngine.Random.Range(-60, 60f), 0f, UnityEngine.Random.Range(230f, 240f));
        zz = 0;
        xx = 0;
        rockets.GetComponent<Zomb>().Ready_Zomb();
        rockets.GetComponent<Zomb>().Zombo(1f, 1f, 0f, 0f, UnityEngine.Random.Range(-333f, -111f), 0f, 0f, 1f);
        blazer.SetActive(true);
        droid.GetComponent<Droid>().Sighted(5f, 1f);
        my_sphere.enabled = false;
        pro.SetActive(true);
        pro.GetComponent<Projectile>().Roc_I_Before(this.gameObject,myt,tb,tl,drone_size);


        roc_M_B.mesh = tr; roc_M_C.mesh = tc; roc_C.material = blue; roc_B.material = grey;

        boost_speed = speed_stack;
    }

    public void Razer()
    {
        came.GetComponent<RoboCam>().Slammed();
        droid.GetComponent<Droid>().Rekt();
    }

    void Rockets_II()
    {

    }








    public void Pro_Down()
    {
        pro.SetActive(false);

    }
    /// <summary>
    /// Decrements rapido, then sets a negative speed so the rocket backs away from its target at 75
    /// to 120 units per second until LongWait_Trap stops it.
    /// </summary>
    public void Trapper_I_Blow()
    {
        rapido--;
        droid.GetComponent<Droid>().BloomBack(myt.localPosition.z);
        droid.GetComponent<Droid>().Coil_Set(0.1f);
        blazer.SetActive(false);
        roc_M_B.mesh = td; roc_B.material = grey; roc_M_C.mesh = fake_mesh;
        my_sphere.enabled = false;
        pro.SetActive(false);

        Invoke("LongWait_Trap", UnityEngine.Random.Range(0.3f, 0.5f));

        boost_speed = UnityEngine.Random.Range(-120f, -75f);

    }

    void LongWait_Trap()
    {
        droid.GetComponent<Droid>().BloomBack(myt.localPosition.z);
        droid.GetComponent<Droid>().Coil_Set(0.1f);
        blazer.SetActive(false);
        roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh;
        my_sphere.enabled = false;

        boost_speed = 0f;
        starthits = 0f;

        // When no runs remain, the encounter ends with 50 points and Resurection(0); otherwise the
        // next run starts after recoil.
        if (rapido < 0)
        {
            CancelInvoke();
            tron.GetComponent<Voltron>().Pointer(50);
            dashy.GetComponent<DashBoard>().BitUp(50);
            latrin.GetComponent<Trainer>().Resurection(0);
            droid.GetComponent<Droid>().Vecko(0f, 0f, 50f);
        }
        if (rapido >= 0)
        {
            Invoke("RePro_Roc", recoil);
        }
    }


    /// <summary>
    /// Called from Drops_For_Who when bullet damage passes the threshold.
    /// </summary>
    public void Rocket_I_Blow()
    {
        dashy.GetComponent<DashBoard>().Imp_Reset();
        rapido--;
        droid.GetComponent<Droid>().BloomBack(myt.localPosition.z);


        holes.GetComponent<Holes>().Doom(10, myt);

        droid.GetComponent<Droid>().Coil_Set(0.1f);

        blazer.SetActive(false);
        roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh;
        my_sphere.enabled = false;

        if (morefire)
        {
            droid.GetComponent<Droid>().Rocket_Bleed();
        }
        // With speed_stack 280 and endhits 20, bits = 0.5 + 0.5 + 1 = 2.0, which rounds to 2.
        // Faster rockets and higher thresholds pay more.
        float bits = 1f * (speed_stack / 280f);
        bits += 1f * (endhits / 40f);
        bits++;

        dashy.GetComponent<DashBoard>().BitUp(Mathf.RoundToInt(bits));

        Voltron.cyber.Rocket_ShotDowns();

        starthits = 0f;

        if (rapido < 0)
        {

            // The float ratio falls by a quarter for each droid hit, so 0 hits give 1 and 2 hits
            // give 0.5.
            dashy.GetComponent<DashBoard>().Gloc_Pair((4f - droid_hits) / 4f);
            sight.GetComponent<OnSight>().GloCancelled();
            Voltron.cyber.Rocket_IsDead();
            CancelInvoke();
            tron.GetComponent<Voltron>().Pointer(50);
            latrin.GetComponent<Trainer>().Resurection(3);
            droid.GetComponent<Droid>().Vecko(0f, 0f, 50f);
        }
        if (rapido >= 0)
        {
            Invoke("RePro_Roc", recoil);
        }

    }



    /// <summary>
    /// Runs 0.5 s after a droid hit that was not fatal. Hit_Droid already raised rapido by one, so
    /// this decrement leaves the count unchanged and the hit does not use up a run.
    /// </summary>
    public void Rocket_I_DeadBlow_Dead()
    {
        rapido--;
        droid.GetComponent<Droid>().BloomBack(myt.localPosition.z);
        holes.GetComponent<Holes>().Doom(10, myt);
        droid.GetComponent<Droid>().Coil_Set(0.1f);
        blazer.SetActive(false);
        roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh;
        my_sphere.enabled = false;
        if (morefire)
        {
            droid.GetComponent<Droid>().Rocket_Bleed();
        }

        if (rapido >= 0)
        {
            Invoke("RePro_Roc", recoil);
        }


    }


    public void Bulled(Collider bulo)
    {
        // Turning off the bullet's collider and renderer keeps one bullet from counting twice.
        holes.GetComponent<Holes>().Doom(5, bulo.transform);
        bullet = bulo.gameObject;
        bulo.enabled = false;
        bulo.gameObject.GetComponent<MeshRenderer>().enabled = false;
        bulo.GetComponent<Bull>().Bull_Glock();
        Hits_Check();

    }



    /// <summary>
    /// Stops the rocket and sets its target z to 2 before asking the droid whether the hit was
    /// fatal.
    /// </summary>
    public void Hit_Droid()
    {
        morefire = true;
        boost_speed = 0f;
        droid_hits++;
        rapido++;
        bool dead = droid.GetComponent<Droid>().Rocket_Rekt(hurt);
        dashy.GetComponent<DashBoard>().Chokeed();
        zz = 2f;

        if (!dead)
        {
            blazer.SetActive(false);
            Invoke("Rocket_I_DeadBlow_Dead", 0.5f);
            // The pierce at 0.25 s comes before the blow at 0.5 s. The 0.51 s gun jam lasts until
            // the blow has happened.
            Invoke("More_Pierce", 0.25f);
            droid.GetComponent<Droid>().GunJam(0.51f);
        }
        if (dead)
        {
            sight.GetComponent<OnSight>().GloCancelled();
            droid.GetComponent<Droid>().Rekt_Mesh(rock_db,rock_dc);
            holes.GetComponent<Holes>().Doom(10, myt);
            droid.GetComponent<Droid>().Coil_Set(0.1f);
            blazer.SetActive(false);
            roc_M_B.mesh = fake_mesh; roc_M_C.mesh = fake_mesh;
            my_sphere.enabled = false;
            holes.GetComponent<Holes>().Doom(10, myt);
            tron.GetComponent<Voltron>().Rocket_Killed_Droid();
            // A fatal hit deactivates the rocket here instead of scheduling another run.
            this.gameObject.SetActive(false);
        }

    }

    void More_Pierce()
    {
        pz = 10f;
        droid.GetComponent<Droid>().Rocket_Bleed();
    }


    void Hits_Check()
    {
        // For example, with dammm 5 and endhits 20, the fourth bullet reaches 20, which is not
        // enough, and the fifth reaches 25 and blows it up.
        starthits += dammm;

        if (starthits > endhits)
        {
            Drops_For_Who();
        }
    }



    void Drops_For_Who()
    {
        Rocket_I_Blow();
    }






}
