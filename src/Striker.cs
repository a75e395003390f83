/*
 * Drives one attacking object from spawn to destruction, using Unity timers and a per-physics-step
 * motion loop. OnEnable resets every child object, derives hit points, speeds and timing from the
 * threat level, and starts a self-rescheduling Flanking timer. Most methods only write target
 * fields (mpx, mpz, mry, mrz, spedo, spedor, tls, trs, tys, laz_z); FixedUpdate alone turns them
 * into motion, easing toward them each step. Trigger contacts and the public Left_Shot/Right_Shot
 * calls change those targets and add damage to starthits. Once starthits passes endhits, a timed
 * chain (shimmer, Final_Boom_I, Final_Boom_II) awards bits and hands the object back to its
 * parent's Trainer.
 */
using UnityEngine;

public class Striker : MonoBehaviour
{
    /// <summary>
    /// Awake fills these by scene tag and by child index, so the prefab's child order must match
    /// those indices or the wrong objects get reset and animated.
    /// </summary>
    GameObject body, bleeder, sonl, sonr, body_Color, fumes, left_wing, right_wing, laser, latrin, t, o, oo, ooo, holer, voltron, came, droid, bula, sight, dashy, droid_core;
    Transform trans_left, trans_right, myt, bodtra, laztra;
    CapsuleCollider mycap;
    MeshFilter mesh_bC, mesh_bB;
    MeshRenderer bo_C, bo_B, r_C, l_C;
    ParticleSystem lablee;
    /// <summary>
    /// Mesh assets copied from the Voltron component; body_DB/body_DC hold whichever damaged pair
    /// (left or right) the killing shot chose.
    /// </summary>
    Mesh body_B, body_C, wings, lazer, body_DBR, body_DCR, body_DBL, body_DCL, body_DB, body_DC, striker_bullets, striker_db, striker_dc, fake_mesh, particles;
    Material red, grey, blue, white, deepblue, particle;
    /// <summary>
    /// left flips on each enable and each Flanking call, and it picks the side. death_left records
    /// which shot side finished the object, which sets the shimmer direction and which wing
    /// explodes last. armed gates every trigger reaction.
    /// </summary>
    bool left, death_left, armed;
    int get_level;
    /// <summary>
    /// mpx/mpz are the target local position and mry/mrz the target Euler angles read by
    /// FixedUpdate. spedo is the rotation easing factor and spedor the move speed in units per
    /// second. tls/trs/tys are wing spin rates in degrees per second. starthits collects dammm per
    /// shot until it exceeds endhits.
    /// </summary>
    float tls, trs, tys, mpz, mpx, mry, mrz, spedo, endhits, starthits, flank_time, spinstac, laz_z, dammm, hurt;
    public float spedor;
    AudioSource lazerSound;

    AudioClip gatling;
    /// <summary>
    /// Runs once per instance; every tagged object must already exist here or the lookups below
    /// fail with null references.
    /// </summary>
    void Awake()
    {
        holer = GameObject.FindGameObjectWithTag("Hole");
        voltron = GameObject.FindGameObjectWithTag("Voltron");
        droid = GameObject.FindGameObjectWithTag("Volt");
        sight = GameObject.FindGameObjectWithTag("Field");
        came = GameObject.FindGameObjectWithTag("MainCamera");
        droid_core = GameObject.FindGameObjectWithTag("Core");
        grey = voltron.GetComponent<Voltron>().grey;
        blue = voltron.GetComponent<Voltron>().blue;
        white = voltron.GetComponent<Voltron>().white;
        red = voltron.GetComponent<Voltron>().red;

        mycap = GetComponent<CapsuleCollider>();
        myt = GetComponent<Transform>();
        body_B = voltron.GetComponent<Voltron>().striker_body_B;
        body_C = voltron.GetComponent<Voltron>().striker_body_C;
        wings = voltron.GetComponent<Voltron>().striker_wings;
        lazer = voltron.GetComponent<Voltron>().striker_lazer;
        body_DBR = voltron.GetComponent<Voltron>().striker_body_DBR;
        body_DCR = voltron.GetComponent<Voltron>().striker_body_DCR;
        body_DBL = voltron.GetComponent<Voltron>().striker_body_DBL;
        body_DCL = voltron.GetComponent<Voltron>().striker_body_DCL;
        // The parent object; Final_Boom_II calls Resurection on its Trainer to hand this object
        // back.
        latrin = transform.parent.gameObject;
        // Child layout this relies on: 0 holds o/oo/ooo, 1 is the body with bleeder, wings and
        // laser, 2 is the spinning colour part, and 3 is the smoke emitter.
        body = myt.GetChild(1).gameObject;
        bodtra = body.GetComponent<Transform>();
        mesh_bB = body.GetComponent<MeshFilter>();
        bo_B = body.GetComponent<MeshRenderer>();
        bleeder = body.transform.GetChild(0).gameObject;
        left_wing = body.transform.GetChild(1).gameObject;
        l_C = left_wing.GetComponent<MeshRenderer>();
        trans_left = left_wing.GetComponent<Transform>();
        sonl = left_wing.transform.GetChild(0).gameObject;
        right_wing = body.transform.GetChild(2).gameObject;
        r_C = right_wing.GetComponent<MeshRenderer>();
        trans_right = right_wing.GetComponent<Transform>();
        sonr = right_wing.transform.GetChild(0).gameObject;
        laser = body.transform.GetChild(3).gameObject;
        bo_C = laser.GetComponent<MeshRenderer>();
        mesh_bC = laser.GetComponent<MeshFilter>();
        body_Color = myt.GetChild(2).gameObject;
        laztra = body_Color.GetComponent<Transform>();
        fumes = myt.GetChild(3).gameObject;
        t = myt.GetChild(0).gameObject;
        o = t.transform.GetChild(0).gameObject;
        oo = t.transform.GetChild(1).gameObject;
        ooo = t.transform.GetChild(2).gameObject;
        fake_mesh = voltron.GetComponent<Voltron>().fake_mesh;
        lablee = bleeder.GetComponent<ParticleSystem>();
        deepblue = Voltron.cyber.deep_blue;
        striker_bullets = voltron.GetComponent<Voltron>().striker_bullets;
        lazerSound = laser.GetComponent<AudioSource>();
        gatling = voltron.GetComponent<Voltron>().gatling;
        particles = voltron.GetComponent<Voltron>().particles;
        striker_db = voltron.GetComponent<Voltron>().striker_db;
        striker_dc = voltron.GetComponent<Voltron>().striker_dc;
        // First child of the MotherBoard-tagged object; its DashBoard receives the kill reward in
        // Final_Boom_II.
        dashy = GameObject.FindGameObjectWithTag("MotherBoard").transform.GetChild(0).gameObject;
        particles = voltron.GetComponent<Voltron>().particles;
    }
    void OnEnable()
    {
        // Clears every timer left from a previous life, including a pending Final_Boom_II or
        // repeating shimmer, before the new setup starts its own.
        CancelInvoke();
        Starti();
    }
    void Starti()
    {
        if(Voltron.cyber.Log() == false)
        {
            // When Voltron.cyber.Log() reports false, the object switches itself straight off and
            // none of the reset below runs.
            gameObject.SetActive(false);
        }
        else{
        CancelInvoke("Flanking");
        CancelInvoke("Left_Shimmer");
        CancelInvoke("Right_Shimmer");
        // Restores everything the death sequence changes: hidden wings, fake_mesh swaps, shimmer
        // rotations and the disabled collider.
        myt.localScale = new Vector3(3, 3, 3);
        myt.localRotation = Quaternion.identity;
        o.SetActive(true);
        oo.SetActive(true);
        ooo.SetActive(false);
        t.transform.localPosition = Vector3.zero;
        t.transform.localScale = Vector3.one;
        t.transform.localRotation = Quaternion.identity;
        o.transform.localPosition = new Vector3(-15, 0, 0);
        o.transform.localScale = Vector3.one;
        o.transform.localRotation = Quaternion.identity;
        o.GetComponent<MeshFilter>().mesh = fake_mesh;
        o.GetComponent<Locked>().Locked_Cap_Off();
        oo.transform.localPosition = new Vector3(15, 0, 0);
        oo.transform.localScale = Vector3.one;
        oo.transform.localRotation = Quaternion.identity;
        oo.GetComponent<MeshFilter>().mesh = fake_mesh;
        oo.GetComponent<Locked>().Locked_Cap_Off();
        body.transform.localPosition = Vector3.zero;
        body.transform.localScale = Vector3.one;
        body.transform.localRotation = Quaternion.identity;
        body.GetComponent<MeshRenderer>().material = grey;
        body.SetActive(true);
        bleeder.SetActive(false);
        sonl.SetActive(false);
        trans_left.localPosition = new Vector3(15, 0, 0);
        trans_left.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        trans_left.localRotation = Quaternion.identity;
        left_wing.SetActive(true);
        sonr.SetActive(false);
        trans_right.localPosition = new Vector3(-15, 0, 0);
        trans_right.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        trans_right.localRotation = Quaternion.identity;
        right_wing.SetActive(true);
        laser.GetComponent<MeshRenderer>().material = blue;
        laser.transform.localPosition = Vector3.zero;
        laser.transform.localScale = Vector3.one;
        laser.transform.localRotation = Quaternion.identity;
        laser.SetActive(true);
        body_Color.transform.localPosition = Vector3.zero;
        body_Color.transform.localScale = Vector3.one;
        body_Color.transform.localRotation = Quaternion.identity;
        body_Color.GetComponent<MeshRenderer>().material = blue;
        body_Color.GetComponent<MeshFilter>().mesh = lazer;
        body_Color.SetActive(true);
        fumes.SetActive(false);
        // Toggled rather than reset, so consecutive spawns alternate sides: if left was false it
        // becomes true, and Strike_Form places the object at an x between -60 and -30.
        left = !left;
        armed = true;

        mry = 0;
        mrz = 0;
        mry = 0;
        mpx = 0;
        laz_z = 0;
        mpz = 200f;
        spedo = 5f;
        tls = -600;
        trs = 600;
        // Damage added to starthits by each Left_Shot or Right_Shot; it is read once per spawn.
        dammm = Voltron.cyber.Damages();
        mycap.enabled = true;
        // A long thin capsule pushed back along local -z, matching the laser set up by Laser_On;
        // as a trigger it only reports overlaps.
        mycap.center = new Vector3(0, 0, -45);
        mycap.radius = 1;
        mycap.height = 55;
        mycap.isTrigger = true;

        endhits = 60f;
        starthits = 0f;
        get_level = voltron.GetComponent<Voltron>().threatlevel;
        hurt = 8;
        // Uses the static cyber threat level, while get_level above reads the component's field.
        // hurt = 8 + 8 * (1 + max(0, threat - 10) / 20): threat 10 gives 16, threat 30 gives 24.
        float athreat = Voltron.cyber.threatlevel - 10;
        if(athreat < 0){athreat = 0;}
        hurt = hurt + hurt * (1+athreat/20);

        // Only an upper clamp; Strike_Stats uses get_level / 10f, so level 10 is the strongest
        // setting.
        if(get_level > 9){get_level = 10;}
        flank_time = 2f;
        droid.GetComponent<Droid>().Vecko(0, 0, 50f);
        
        droid_core.GetComponent<Core>().Striker_Core();
        sight.GetComponent<OnSight>().Sight_Shrink();
        
        Strike_Form();
        }
    }
    void Strike_Form()
    {
        mesh_bB.mesh = body_B;
        mesh_bC.mesh = body_C;
        right_wing.GetComponent<MeshFilter>().mesh = wings;
        left_wing.GetComponent<MeshFilter>().mesh = wings;
        right_wing.GetComponent<MeshRenderer>().material = red;
        left_wing.GetComponent<MeshRenderer>().material = red;

        // Spawns at z 300 on the side picked by left. Strike_Ready then replaces mpx with ±60, so
        // this x is only the starting point before FixedUpdate moves the object toward (±60, 0,
        // 150).
        float mpaux = 0;
        if (left)
        {
            mpaux = Random.Range(-60f, -30f);
        }
        else
        {
            mpaux = Random.Range(30f, 60f);
        }
        mpx = mpaux;
        myt.localPosition = new Vector3(mpaux, 0, 300);

        mpz = 150;
        laztra.localScale = Vector3.one;
        laztra.localPosition = Vector3.zero;
        laztra.localRotation = Quaternion.identity;
        Strike_Stats();
    }
    void Strike_Stats()
    {
        float ls = 900;
        spedor = 175;
        // ra is shared by the hit-point and speed formulas below, so one roll raises both
        // together.
        float ra = Random.Range(0f, 1f);
        float rb = Random.Range(0f, 0.2f);
        
        float somerand = get_level / 10f;
        somerand *= 5;
        somerand += ra;
        // endhits = 60 + (level/2 + ra) * 20. Level 10 gives 160 to 180 and level 0 gives 60 to
        // 80.
        endhits = 60 + (somerand * 20);


        somerand = get_level / 10f;
        somerand *= 0.7f;
        somerand += rb;
        // ls = 900 * (1 + level * 0.07 + rb). At level 10 that is 1530 to 1710. flank_time drops
        // to 1.1 to 1.3 seconds from 2.
        ls += ls * somerand;
        tls = -ls;
        trs = ls;
        spinstac = ls;
        flank_time -= somerand;

        somerand = get_level/10f;
        somerand *= 60f;
        somerand += ra;
        // spedor = 175 + level * 6 + ra, so level 10 gives about 235 units per second. spinstac
        // ends up equal to this value and feeds the droid speed and the wing spin rates from here
        // on.
        spedor += somerand;
        spinstac = spedor;
        droid.GetComponent<Droid>().Striker_Spedor(spinstac);

        // Strike_Ready starts the laser and the one-second timers before Glocky is given this
        // transform.
        Strike_Ready();
        sight.GetComponent<OnSight>().Glocky(myt);
    }
    void Strike_Ready()
    {

        if (left)
        {
            mpx = -60;
        }
        else
        {
            mpx = 60;
        }
        // Both fire after one second. Flanking flips left first, so a start at mpx -60 makes the
        // first flank go to the right (x 80).
        Invoke("Wings_On", 1f);
        Invoke("Flanking", 1f);
        Laser_On();
    }
    void Wings_On()
    {
        oo.GetComponent<Locked>().Striker_Right_Form();
        o.GetComponent<Locked>().Striker_Left_Form();
    }

    /// <summary>
    /// Time.deltaTime here returns the fixed step. With spedo 5 and a 0.02 s step, rotation covers
    /// 10% of the remaining angle each step. With spedor 175, position moves at most 3.5 units per
    /// step, so the tiny speeds set on death freeze it in place.
    /// </summary>
    void FixedUpdate()
    {
        myt.localRotation = Quaternion.Lerp(myt.localRotation, Quaternion.Euler(0, mry, mrz), spedo * Time.deltaTime);
        myt.localPosition = Vector3.MoveTowards(myt.localPosition, new Vector3(mpx, 0, mpz), spedor * Time.deltaTime);
        // Wings spin each step at tls/trs degrees per second about local z and tys about local y.
        // Shots and Striking_* change these rates rather than the angles.
        trans_left.Rotate(new Vector3(0, tys, tls) * Time.deltaTime);
        trans_right.Rotate(new Vector3(0, tys, trs) * Time.deltaTime);
        laztra.Rotate(new Vector3(0, 0, laz_z) * Time.deltaTime);
    }

    /// <summary>
    /// Each flank schedules the next one, so this chain runs until a CancelInvoke stops it.
    /// </summary>
    void Flanking()
    {
        left = !left;
        if (left)
        {
            Left_Flank();
        }
        else { Right_Flank(); }
        sight.GetComponent<OnSight>().Elongate();
    }
    void Laser_On()
    {
        bleeder.SetActive(false);
        mycap.enabled = true;
        // Spins the colour part at 666 degrees per second and restores the long rear capsule that
        // Laser_Off shrank.
        laz_z = 666;
        mycap.enabled = true;
        mycap.center = new Vector3(0, 0, -45);
        mycap.radius = 1;
        mycap.height = 55;
        bo_C.material = blue;
        Lazer_Particle();
        Gatlon();

        trans_left.localRotation = Quaternion.identity;
        // Clears wing angles left over from shots before the new spin rate applies. With spinstac
        // 175, tys becomes 1050 degrees per second.
        trans_right.localRotation = Quaternion.identity;

        tys = spinstac * 6;

        droid.GetComponent<Droid>().Striker_Spedor(spinstac);
    }
    void Laser_Off()
    {
        Gatloff();
        laz_z = 0;
        mycap.enabled = true;
        // Height 1 is below twice the radius 9, so Unity treats the capsule as a sphere of radius
        // 9 at the centre while the laser is down.
        mycap.center = Vector3.zero;
        mycap.radius = 9;
        mycap.height = 1;
        bleeder.SetActive(false);


    }
    void Laser_Dead()
    {
        laz_z = 0;
        // The collider is disabled, so no further trigger events reach this object.
        mycap.enabled = false;
        mycap.center = Vector3.zero;
        mycap.radius = 0.1f;
        mycap.height = 1;
    }
    void Left_Flank()
    {
        left = true;
        mpx = -80;
        droid.GetComponent<Droid>().Striker_I_Left_D();
        mpz = 130f;
        // The next flank comes flank_time seconds later, give or take 0.2 s. With flank_time 1.2
        // that is 1.0 to 1.4 s.
        Invoke("Flanking", Random.Range(-0.2f + flank_time, 0.2f + flank_time));
    }
    void Right_Flank()
    {
        left = false;
        mpx = 80;
        droid.GetComponent<Droid>().Striker_I_Right_D();
        mpz = 130f;
        Invoke("Flanking", Random.Range(-0.2f + flank_time, 0.2f + flank_time));
    }
    public void Lazer_Particle()
    {
        // The particle module accessors are structs, but setting their properties writes straight
        // through to the system, which is why the locals are never assigned back.
        var psmain = lablee.main;
        var psMesh = bleeder.GetComponent<ParticleSystemRenderer>();
        var rotation_over_life = lablee.rotationOverLifetime;
        rotation_over_life.enabled = false;
        // Local space makes the emitted bullets follow the object as it moves and turns.
        psmain.simulationSpace = ParticleSystemSimulationSpace.Local;
        psMesh.mesh = striker_bullets;
        psMesh.material = blue;

        psmain.startSize = new ParticleSystem.MinMaxCurve(0.5f, 2.0f);
        psmain.startRotationX = 0.0f;
        psmain.startRotationY = 0.0f;
        psmain.startRotationZ = 0.0f;

        var emission = lablee.emission;
        emission.rateOverTime = 111;
        psmain.maxParticles = 111;

        psmain.startSpeed = 1333;

        var cone = lablee.shape;
        // A 1-degree cone at speed 1333 makes a tight stream. Rotating the emitter 180 degrees
        // about y fires it along local -z, the same axis as the rear capsule.
        cone.angle = 1;
        cone.arc = 360;
        cone.radius = 9;

        bleeder.transform.localPosition = new Vector3(0, 0, -9);
        bleeder.transform.localRotation = Quaternion.Euler(0, 180, 0);
        bleeder.SetActive(true);
    }
    void Gatlon()
    {
        // Looping keeps the gatling clip going until Laser_Off calls Gatloff.
        lazerSound.loop = true;
        lazerSound.clip = gatling;
        lazerSound.volume = 1f;
        lazerSound.pitch = 1f;
        lazerSound.Play();
    }
    void Gatloff()
    {

        lazerSound.Stop();
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Bull"))
        {
            bula = other.gameObject;
            // Disabling the bullet's collider first stops the same bullet from triggering again.
            // Both tag checks run independently.
            other.enabled = false;
            EnterBull();
        }
        if (other.gameObject.CompareTag("Core"))
        {
            EnterCore();
        }
    }
    void EnterBull()
    {
        if (armed)
        {
            // Cancelling the pending Lighto first means rapid hits restart the 0.1 s blue flash
            // instead of ending it early.
            CancelInvoke("Lighto");
            bula.gameObject.GetComponent<MeshRenderer>().enabled = false;
            bula.GetComponent<Bull>().Bull_Wack();
            holer.GetComponent<Holes>().Doom(13, bula.transform);
            Laser_On();
            bo_B.material = blue;
            Invoke("Lighto", 0.1f);
        }
    }
    void Lighto() { bo_B.material = grey; }
    void EnterCore()
    {
        if (armed)
        {
            NextCore();
        }
    }

    void NextCore()
    {
        // Striker_Rekt applies hurt and reports whether the target is finished. Either way the
        // camera gets Stroked afterwards.
        bool isdead = droid.GetComponent<Droid>().Striker_Rekt(hurt);
        if (isdead)
        {
            // Stops the flanking chain and every other timer. The near-zero speeds keep
            // FixedUpdate running but leave position and rotation effectively frozen.
            CancelInvoke();
            sight.GetComponent<OnSight>().GloCancelled();
            spedo = 0.0000001f;
            spedor = 0.00000001f;
            droid.GetComponent<Droid>().Rekt_Mesh(striker_db, striker_dc);
            voltron.GetComponent<Voltron>().Striker_Killed_Droid();
            Laser_Dead();
            armed = false;
        }
        else
        {
            Laser_On();
            // A lower easing factor than the default 5 makes the object turn more slowly after a
            // non-fatal hit.
            spedo = 3;
        }
        came.GetComponent<RoboCam>().Stroked();
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag("Field"))
        {
            ExitField();
        }
    }
    void ExitField()
    {
        // Leaving the Field trigger relaunches the laser and levels the roll target back to zero.
        if (armed)
        {
            Laser_On();
            mrz = 0;
        }
    }
    public void Left_Shot()
    {
        // Each shot slows the droid to 82% of spinstac, drops the laser to the sphere collider,
        // and kicks the yaw target by 65 degrees.
        droid.GetComponent<Droid>().Striker_Spedor(spinstac * 0.82f);
        Laser_Off();
        starthits += dammm;
        mry += 65;
        trs = -spinstac * 0.2f;
        spedo = 5;
        spedor += Random.Range(0f, 5f);
        mpz += Random.Range(5f, 15f);
        trans_left.localRotation = Quaternion.identity;
        trans_right.localRotation = Quaternion.identity;

        tys = -666; 

        bo_C.material = grey;
        CancelInvoke("Color_Bac");
        // The right wing flashes deepblue, and Color_Bac puts both wings back to red 0.1 s later.
        r_C.material = deepblue;
        droid.GetComponent<Droid>().Striker_I_Left_S();
        Invoke("Color_Bac", 0.1f);
        // Any pushed-back target above 149 is pinned to 150, the starting depth, so repeated hits
        // never drive it further back.
        if (mpz > 149) { mpz = 150f; }
        // Example: with dammm 20 and endhits 70, the first three shots (20, 40, 60) only trigger
        // smoke, and the fourth (80) triggers destruction.
        if (starthits <= endhits) { FumuoL(); }
        if (starthits > endhits)
        {
            CancelInvoke("Flanking");
            CancelInvoke("Left_Shimmer");
            CancelInvoke("Right_Shimmer");
            // Destruction path: the right wing explodes and disappears, the body switches to its
            // damaged left-side meshes, the camera shakes for exactly the random wait before
            // Final_Boom_I, and the shimmer starts.
            Laser_Dead();
            
            spedor = 0.00001f;
            death_left = true;
            body_DB = body_DBL;
            body_DC = body_DCL;
            trs = 0f;
            right_wing.transform.localRotation = Quaternion.identity;
            holer.GetComponent<Holes>().Doom(14, right_wing.transform);
            right_wing.SetActive(false);
            o.SetActive(false);
            oo.SetActive(false);
            mesh_bB.mesh = body_DB;
            mesh_bC.mesh = body_DC;
            bleeder.SetActive(false);
            Strike_Left_Shot_Bleed();
            float wait = Random.Range(0.5f, 1.5f);

            Invoke("Final_Boom_I", wait);
            came.GetComponent<RoboCam>().Shook(3, 5, wait);

            droid.GetComponent<Droid>().Striker_I_Left_S();
            bo_C.material = blue;
            Strike_Shimmer();
        }
    }
    void Color_Bac()
    {
        l_C.material = red;
        r_C.material = red;
    }
    public void Right_Shot()
    {
        droid.GetComponent<Droid>().Striker_Spedor(spinstac * 0.82f);
        CancelInvoke("Color_Bac");
        l_C.material = deepblue;
        Invoke("Color_Bac", 0.1f);
        spedor += Random.Range(0f, 5f);
        Laser_Off();
        starthits += dammm;
        mry -= 65;
        trans_left.localRotation = Quaternion.identity;
        trans_right.localRotation = Quaternion.identity;
        tys = -666;
        spedo = 5;
        bo_C.material = grey;
        mpz += Random.Range(5f, 15f);
        droid.GetComponent<Droid>().Striker_I_Right_S();
        if (mpz > 149) { mpz = 150f; }
        tls = spinstac * 0.2f;
        if (starthits <= endhits) { FumuoR(); }
        if (starthits > endhits)
        {
            CancelInvoke("Flanking");
            CancelInvoke("Left_Shimmer");
            CancelInvoke("Right_Shimmer");
            // laz_z is already 0 from Laser_Off above, so only the collider needs switching off
            // here.
            mycap.enabled = false;
            death_left = false;
            tls = 0;
            spedor = 0.00001f;
            left_wing.transform.localRotation = Quaternion.identity;
            // Mirror of Left_Shot: the left wing, at local x 15, is the one removed.
            holer.GetComponent<Holes>().Doom(14, left_wing.transform);
            left_wing.SetActive(false);
            body_DB = body_DBR;
            body_DC = body_DCR;
            o.SetActive(false);
            oo.SetActive(false);
            mesh_bB.mesh = body_DB;
            mesh_bC.mesh = body_DC;
            float wait = Random.Range(0.5f, 1.5f);
            Invoke("Final_Boom_I", wait);
            came.GetComponent<RoboCam>().Shook(3, 5, wait);
            bleeder.SetActive(false);
            Strike_Right_Shot_Bleed();
            droid.GetComponent<Droid>().Striker_I_Right_S();
            bo_C.material = blue;
            Strike_Shimmer();
        }
    }
    void Final_Boom_I()
    {
        // First blast at the body, then both body meshes become fake_mesh so the object vanishes
        // visually before the second blast 0.05 to 0.1 s later.
        mycap.enabled = false;
        myt.localRotation = Quaternion.identity;
        holer.GetComponent<Holes>().Doom(1, myt);
        mesh_bC.mesh = fake_mesh;
        mesh_bB.mesh = fake_mesh;
        Invoke("Final_Boom_II", Random.Range(0.05f, 0.1f));
    }
    void Final_Boom_II()
    {
        // This CancelInvoke ends the repeating shimmer. The wing that still exists (the opposite
        // of the removed one) hosts the final explosion.
        CancelInvoke();
        armed = false;
        right_wing.transform.localRotation = Quaternion.identity;
        left_wing.transform.localRotation = Quaternion.identity;
        myt.localRotation = Quaternion.identity;
        if (!death_left)
        {
            holer.GetComponent<Holes>().Doom(3, right_wing.transform);
        }
        else
        {
            holer.GetComponent<Holes>().Doom(3, left_wing.transform);
        }

        // bits = 8 + level/2 + endhits / (20 * Racker()). With level 10, endhits 170 and Racker()
        // 1, that is 8 + 5 + 8.5 = 21.5, which RoundToInt turns into 22.
        float bits = 8 + (5 * (get_level / 10f));
        bits += 1 * (endhits / (20 * droid.GetComponent<Droid>().Racker()));
        dashy.GetComponent<DashBoard>().Gloc_Pair(endhits / (20 * droid.GetComponent<Droid>().Racker()));
        dashy.GetComponent<DashBoard>().BitUp(Mathf.RoundToInt(bits));

        Voltron.cyber.Striker_IsDead();

        sight.GetComponent<OnSight>().GloCancelled();
        mycap.enabled = false;
        voltron.GetComponent<Voltron>().Pointer(50);
        droid.GetComponent<Droid>().BloomBack(myt.transform.localPosition.z);
        // Returns control of this object to the parent's Trainer, passing 4.
        latrin.GetComponent<Trainer>().Resurection(4);
        mesh_bC.mesh = fake_mesh;
        mesh_bB.mesh = fake_mesh;
    }

    void Strike_Shimmer()
    {
        // The interval is rolled once per death and then reused by InvokeRepeating. A high easing
        // factor of 9 makes the ever-growing mry/mrz targets read as a fast wobbling spin.
        spedo = 9;
        if (death_left)
        {
            InvokeRepeating("Left_Shimmer", 0, Random.Range(0.05f, 0.15f));
        }
        else { InvokeRepeating("Right_Shimmer", 0, Random.Range(0.05f, 0.15f)); }
    }
    void Left_Shimmer()
    {
        // The targets only grow, so the object keeps rotating until Final_Boom_II cancels this.
        mrz += Random.Range(10f, 20f);
        mry += Random.Range(5f, 10f);
    }
    void Right_Shimmer()
    {
        mrz -= Random.Range(10f, 20f);
        mry -= Random.Range(5f, 10f);
    }
    public void Strike_Right_Shot_Bleed()
    {
        var psmain = lablee.main;
        // World space leaves the debris behind as the object moves, unlike the local-space bullet
        // stream.
        psmain.simulationSpace = ParticleSystemSimulationSpace.World;
        var psMesh = bleeder.GetComponent<ParticleSystemRenderer>();
        var rotation_over_life = lablee.rotationOverLifetime;
        rotation_over_life.enabled = true;
        psMesh.mesh = particles;
        psMesh.material = blue;

        psmain.startSize = new ParticleSystem.MinMaxCurve(88, 122);
        psmain.startRotationX = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationY = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationZ = new ParticleSystem.MinMaxCurve(0.0f, 360f);

        var emission = lablee.emission;
        emission.rateOverTime = 111;
        psmain.maxParticles = 122;
        psmain.startSpeed = 333;
        var cone = lablee.shape;
        cone.angle = 25;
        cone.arc = 360;
        cone.radius = 5;

        // Placed at x 5 facing +x, the side of the removed left wing (left wing sits at x 15). The
        // left-shot variant below uses -5 and -x for the right wing.
        bleeder.transform.localPosition = new Vector3(5f, 0, 0);
        bleeder.transform.localRotation = Quaternion.Euler(0, 90, 0);
        bleeder.SetActive(true);
    }
    public void Strike_Left_Shot_Bleed()
    {
        var psmain = lablee.main;
        psmain.simulationSpace = ParticleSystemSimulationSpace.World;
        var psMesh = bleeder.GetComponent<ParticleSystemRenderer>();
        var rotation_over_life = lablee.rotationOverLifetime;
        rotation_over_life.enabled = true;
        psMesh.mesh = particles;
        psMesh.material = blue;

        psmain.startSize = new ParticleSystem.MinMaxCurve(88, 122);
        psmain.startRotationX = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationY = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationZ = new ParticleSystem.MinMaxCurve(0.0f, 360f);

        var emission = lablee.emission;
        emission.rateOverTime = 111;
        psmain.maxParticles = 122;
        psmain.startSpeed = 333;
        var cone = lablee.shape;
        cone.angle = 25;
        cone.arc = 360;
        cone.radius = 5;

        bleeder.transform.localPosition = new Vector3(-5f, 0, 0);
        bleeder.transform.localRotation = Quaternion.Euler(0, -90, 0);
        bleeder.SetActive(true);
    }
    public void Striking_Left()
    {
        // Public hooks that set a fixed yaw target and spin one wing at five times spinstac,
        // overriding the rate set by Laser_On or a shot.
        mry = 10;
        tls = spinstac * 5;

    }
    public void Striking_Right()
    {
        mry = -10;
        trs = -spinstac * 5;
    }
    void FumuoL()
    {
        // Deactivated and stopped before being reconfigured, so each shot replays the one-shot
        // smoke burst from the start.
        fumes.SetActive(false);
        var vfx = fumes.GetComponent<ParticleSystem>();
        var psMesh = fumes.GetComponent<ParticleSystemRenderer>();
        vfx.Stop();
        var psmain = vfx.main;
        psmain.loop = false;
        var rotation_over_life = vfx.rotationOverLifetime;
        rotation_over_life.enabled = true;
        var size_over_life = vfx.sizeOverLifetime;

        psmain.startSize = new ParticleSystem.MinMaxCurve(58, 92);
        psmain.startRotationX = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationY = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationZ = new ParticleSystem.MinMaxCurve(0.0f, 360f);

        var emission = vfx.emission;
        emission.rateOverTime = 111;
        size_over_life.enabled = true;
        psmain.maxParticles = 122;
        psmain.startSpeed = 333;
        var cone = vfx.shape;
        cone.angle = 35;
        cone.arc = 360;
        cone.radius = 5;
        psMesh.mesh = particles;
        psMesh.material = red;
        // x -15 is where the right wing sits, the same wing Left_Shot flashes. FumuoR uses x 15,
        // the left wing.
        fumes.transform.localPosition = new Vector3(-15, 0, 3);
        fumes.transform.localRotation = Quaternion.identity;
        vfx.Play();
        fumes.SetActive(true);
    }
    void FumuoR()
    {
        fumes.SetActive(false);
        var vfx = fumes.GetComponent<ParticleSystem>();
        var psMesh = fumes.GetComponent<ParticleSystemRenderer>();
        vfx.Stop();
        var psmain = vfx.main;
        psmain.loop = false;
        var rotation_over_life = vfx.rotationOverLifetime;
        rotation_over_life.enabled = true;
        var size_over_life = vfx.sizeOverLifetime;

        psmain.startSize = new ParticleSystem.MinMaxCurve(58, 92);
        psmain.startRotationX = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationY = new ParticleSystem.MinMaxCurve(0.0f, 360f);
        psmain.startRotationZ = new ParticleSystem.MinMaxCurve(0.0f, 360f);

        var emission = vfx.emission;
        emission.rateOverTime = 111;
        size_over_life.enabled = true;
        psmain.maxParticles = 122;
        psmain.startSpeed = 333;
        var cone = vfx.shape;
        cone.angle = 35;
        cone.arc = 360;
        cone.radius = 5;
        psMesh.mesh = particles;
        psMesh.material = red;
        fumes.transform.localPosition = new Vector3(15, 0, 3);
        fumes.transform.localRotation = Quaternion.identity;
        vfx.Play();
        fumes.SetActive(true);
    }
}
