/*
 * Runs a spinning enemy that carries three blades on a rotating hub, moves toward and away from
 * the Droid object, and trades hits with it. Awake caches scene objects by tag and its own parts
 * by fixed child index. OnEnable calls Starti, which resets transforms, materials and random
 * meshes; Octovels then derives health, spin and speed from the threat level and starts the
 * repeating Octo_Po check. FixedUpdate applies shared motion fields (cer, stick, octstrasides,
 * ocspe and the blade angles) that the hit handlers rewrite. Bullet contacts go to Octo_Glock and
 * core contacts to Sli, both gated by one flag; DieOcto pays out bits and calls the parent
 * Trainer.
 */
using System;
using UnityEngine;

public class Octo : MonoBehaviour
{
    private Transform myt;
    private Transform mas;

    /// <summary>
    /// Spin rate of the blade hub in degrees per second around Y. It is zeroed while a block stalls
    /// the hub and restored from cerstack afterwards.
    /// </summary>
    public float cer;

    private GameObject o;
    private GameObject oo;
    private GameObject ooo;
    /// <summary>
    /// Last spin rate, with its sign, kept so Octo_Orbit and Its_Over_Droid can restore cer after a
    /// stall and RevCirc can negate it.
    /// </summary>
    private float cerstack;
    private GameObject holer;

    private int protec;

    private GameObject sight;
    /// <summary>
    /// Gates both hit paths. Starti sets it; the droid's death in Sli or this enemy's death in
    /// DieOcto clears it, after which bullet, core and block events do nothing.
    /// </summary>
    private bool fucktriggerCirco;

    private GameObject dashy;
    /// <summary>
    /// Starting health, copied from octoink in Octovels. DieOcto uses it for the bit reward and the
    /// ratio (crackk - whip) / crackk.
    /// </summary>
    private float crackk;
    /// <summary>
    /// Sum of dammm over each Octo_SwordBlocks call in this life; Starti resets it to 0.
    /// </summary>
    private float whip;
    /// <summary>
    /// Threat level capped at 10. Octovels scales every difficulty value by get_level / 10f, which
    /// is 0 to 1 for levels 0 to 10.
    /// </summary>
    private int get_level;

    private Mesh shd;
    private Mesh lz;
    private Mesh bu;

    private Mesh frontMesh;
    private Mesh backMesh;
    private Mesh lipMesh;

    private Mesh droid_k_B;
    private Mesh droid_k_C;

    private Mesh right_blow;
    private Mesh left_blow;

    private Mesh particles;

    private GameObject t;
    /// <summary>
    /// Target local z for the move in FixedUpdate: 0 closes in, 200 backs off after a hit, 150
    /// after the droid dies.
    /// </summary>
    private float stick;
    private GameObject latrin;

    private GameObject voltron;

    private GameObject lazer;
    private Transform laztra;

    private GameObject came;

    private GameObject droid;
    private Transform droidform;
    private GameObject bula;
    private CapsuleCollider mycap;
    private GameObject droid_core;

    private Transform head;
    private float hx;
    private float hz;
    private GameObject headtrauma;

    private MeshRenderer mimes;
    private MeshRenderer lazMat;
    private MeshFilter lazMesh;

    private Material red;
    private Material grey;
    private Material blue;
    private Material white;
    private Material deepblue;

    private Transform front;

    private AudioSource lazerSound;
    private AudioClip o_laser;
    private AudioClip c_laser;

    private ParticleSystem lablee;
    private ParticleSystemRenderer lablee_M;

    private GameObject fumes;
    private MeshFilter ciblow;

    /// <summary>
    /// Damage passed to the droid in Sli, derived from the threat level in Starti.
    /// </summary>
    private float hurt;

    private Mesh fakemesh;
    private bool octlong;
    private GameObject ringo;

    private Transform otra;
    private Transform ootra;
    private Transform oootra;
    /// <summary>
    /// Target yaw in degrees for each of the three blades. FixedUpdate eases toward them and
    /// SwordShuffle rerolls them.
    /// </summary>
    private float oy;
    private float oyy;
    private float oyyy;
    /// <summary>
    /// Half-width of the random spread around each blade's base angle; Octovels shrinks it as the
    /// level rises.
    /// </summary>
    private float osqueeze;

    /// <summary>
    /// Per-second rotation of the front piece; fy also turns the laser around Y.
    /// </summary>
    private float fx;
    private float fy;
    private float fz;

    private MeshRenderer fromat;

    /// <summary>
    /// Direction sign, set to 1 in Awake and flipped by Octovels and RevCirc. It sets the signs of
    /// fx, fy and fz and the side Sli strafes toward.
    /// </summary>
    private float revo;
    private float laspeda;
    /// <summary>
    /// Damage value from Voltron.cyber.Damages(), subtracted from octoink per bullet and added to
    /// whip and ocspe per block.
    /// </summary>
    private float dammm;
    private float zoro;
    /// <summary>
    /// Current health, lowered by dammm on each bullet; below 1 the enemy dies.
    /// </summary>
    private float octoink;
    /// <summary>
    /// Move speed in units per second used by FixedUpdate. Hits triple it, and blocks raise it
    /// until Octo_Orbit restores speedstack.
    /// </summary>
    private float ocspe;
    private float speedstack;
    /// <summary>
    /// Set while a block has stalled the spin. Sli then charges straight in, with no strafe and no
    /// push.
    /// </summary>
    private bool cerstop;

    /// <summary>
    /// Target local x for the move, ±35 during a strafe after a core hit, otherwise 0.
    /// </summary>
    private float octstrasides;
    private float octpusha;

    /// <summary>
    /// Set while the laser clip is playing so Chogi cannot restart it within 0.8 seconds.
    /// </summary>
    private bool wooosh;
    /// <summary>
    /// Repeat period of Octo_Po in seconds, from 2 at level 0 down to 1 at level 10.
    /// </summary>
    private float retano;

    public Octo()
    {
    }


    /// <summary>
    /// Caches references once per object. The child indices assume a fixed hierarchy: child 0 is
    /// the blade hub holding three blades, child 1 the head, child 2 the ring, child 3 the fumes.
    /// </summary>
    void Awake()
    {
        came = GameObject.FindGameObjectWithTag("MainCamera");
        holer = GameObject.FindGameObjectWithTag("Hole");
        voltron = GameObject.FindGameObjectWithTag("Voltron");
        droid = GameObject.FindGameObjectWithTag("Volt");
        sight = GameObject.FindGameObjectWithTag("Field");
        droid_core = GameObject.FindGameObjectWithTag("Core");

        // The blade hub doubles as mas, which FixedUpdate spins. Its first three children are the
        // blades that Starti and Octo_Mesh reset.
        t = transform.GetChild(0).gameObject;

        o = t.transform.GetChild(0).gameObject;
        oo = t.transform.GetChild(1).gameObject;
        ooo = t.transform.GetChild(2).gameObject;

        otra = o.GetComponent<Transform>();
        ootra = oo.GetComponent<Transform>();
        oootra = ooo.GetComponent<Transform>();

        GameObject head_obj = transform.GetChild(1).gameObject;
        head = head_obj.GetComponent<Transform>();

        // Head children by index: 0 the particle emitter, 1 the front piece (its child 0 the
        // ball), 2 the back piece (its child 0 the lip), 3 the laser.
        headtrauma = head_obj.transform.GetChild(0).gameObject;

        GameObject front_obj = head_obj.transform.GetChild(1).gameObject;
        front = front_obj.GetComponent<Transform>();

        GameObject ball_obj = front_obj.transform.GetChild(0).gameObject;
        ball_obj.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().circo_ball;


        ringo = transform.GetChild(2).gameObject;

        lazer = head_obj.transform.GetChild(3).gameObject;
        lazerSound = lazer.GetComponent<AudioSource>();

        myt = GetComponent<Transform>();
        // The parent must carry a Trainer component, since DieOcto calls Resurection on it.
        latrin = transform.parent.gameObject;
        mas = t.GetComponent<Transform>();
        laztra = lazer.GetComponent<Transform>();

        droidform = droid.GetComponent<Transform>();
        mycap = GetComponent<CapsuleCollider>();

        red = voltron.GetComponent<Voltron>().red;
        grey = voltron.GetComponent<Voltron>().grey;
        blue = voltron.GetComponent<Voltron>().blue;

        mimes = head_obj.GetComponent<MeshRenderer>();

        lablee = headtrauma.GetComponent<ParticleSystem>();
        lablee_M = headtrauma.GetComponent<ParticleSystemRenderer>();

        c_laser = Voltron.cyber.c_laser;
        o_laser = Voltron.cyber.o_laser;

        fumes = myt.GetChild(3).gameObject;

        lz = Voltron.cyber.cli;
        bu = Voltron.cyber.Get_Bullet();

        lazMat = lazer.GetComponent<MeshRenderer>();
        lazMesh = lazer.GetComponent<MeshFilter>();

        droid_k_B = voltron.GetComponent<Voltron>().csdb;
        droid_k_C = voltron.GetComponent<Voltron>().csdc;
        particles = voltron.GetComponent<Voltron>().particles;
        right_blow = voltron.GetComponent<Voltron>().right_blow;
        left_blow = voltron.GetComponent<Voltron>().left_blow;

        ciblow = front_obj.GetComponent<MeshFilter>();
        dashy = GameObject.FindGameObjectWithTag("MotherBoard").transform.GetChild(0).gameObject;

        fakemesh = voltron.GetComponent<Voltron>().fake_mesh;

        white = voltron.GetComponent<Voltron>().white;
        deepblue = voltron.GetComponent<Voltron>().deep_blue;

        // Only set here, so the sign keeps alternating across enables because Octovels flips it on
        // each one.
        revo = 1.0f;
    }

    /// <summary>
    /// Each re-enable resets the enemy through Starti, so pooled objects can be reused without
    /// running Awake again.
    /// </summary>
    void OnEnable()
    {
        this.Starti();
    }

    /// <summary>
    /// Resets every part to a known state, then calls Octovels last because it reads get_level,
    /// which is computed here.
    /// </summary>
    void Starti()
    {
        // When Voltron.cyber.Log() is false the object switches itself off and the rest of the
        // reset is skipped.
        if (!Voltron.cyber.Log())
        {
            this.gameObject.SetActive(false);
            return;
        }

        octlong = false;

        headtrauma.SetActive(false);

        myt.localScale = Vector3.one;
        myt.localRotation = Quaternion.identity;

        mas.localPosition = Vector3.zero;
        mas.localScale = Vector3.one;
        mas.localRotation = Quaternion.identity;

        o.transform.localPosition = Vector3.zero;
        o.transform.localScale = Vector3.one;
        o.transform.localRotation = Quaternion.identity;
        // The blades are set red here, but Octo_Mesh below sets them blue again.
        o.GetComponent<MeshRenderer>().material = red;
        o.GetComponent<Locked>().enabled = true;

        oo.transform.localPosition = Vector3.zero;
        oo.transform.localScale = Vector3.one;
        oo.transform.localRotation = Quaternion.identity;
        oo.GetComponent<MeshRenderer>().material = red;
        oo.GetComponent<Locked>().enabled = true;

        ooo.transform.localPosition = Vector3.zero;
        ooo.transform.localScale = Vector3.one;
        ooo.transform.localRotation = Quaternion.identity;
        ooo.GetComponent<MeshRenderer>().material = red;
        ooo.GetComponent<Locked>().enabled = true;

        // octlong was cleared above, so this call always takes the short-blade branch.
        this.Octo_Mesh();

        GameObject head_obj = transform.GetChild(1).gameObject;
        head.localPosition = Vector3.zero;
        head.localScale = Vector3.one;
        head.localRotation = Quaternion.identity;
        head_obj.GetComponent<MeshFilter>().mesh = Voltron.cyber.octo_ring;
        mimes.material = red;
        head_obj.SetActive(true);

        headtrauma.transform.localPosition = Vector3.zero;
        headtrauma.transform.localScale = Vector3.one;
        headtrauma.transform.localRotation = Quaternion.identity;

        GameObject front_obj = head_obj.transform.GetChild(1).gameObject;
        front_obj.SetActive(true);
        front_obj.transform.localPosition = Vector3.zero;
        front_obj.transform.localScale = Vector3.one;
        front_obj.transform.localRotation = Quaternion.identity;
        front_obj.GetComponent<MeshRenderer>().material = red;
        fromat = front_obj.GetComponent<MeshRenderer>();

        GameObject ball_obj = front_obj.transform.GetChild(0).gameObject;
        ball_obj.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().circo_ball;
        ball_obj.GetComponent<MeshRenderer>().material = blue;
        ball_obj.transform.localPosition = new Vector3(0f, 0f, 12f);
        ball_obj.transform.localScale = Vector3.one;
        ball_obj.transform.localRotation = Quaternion.identity;
        ball_obj.SetActive(false);

        GameObject back_obj = head_obj.transform.GetChild(2).gameObject;
        back_obj.SetActive(false);
        back_obj.transform.localPosition = Vector3.zero;
        back_obj.transform.localScale = Vector3.one;
        back_obj.transform.localRotation = Quaternion.identity;

        GameObject lip_obj = back_obj.transform.GetChild(0).gameObject;
        lip_obj.SetActive(false);
        lip_obj.transform.localPosition = Vector3.zero;
        lip_obj.transform.localScale = Vector3.one;
        lip_obj.transform.localRotation = Quaternion.identity;

        laztra.localPosition = Vector3.zero;
        laztra.localScale = Vector3.one;
        laztra.localRotation = Quaternion.identity;


        // Spawns at a random x between -20 and 20 and a random z between 280 and 320; Octovels
        // then sets stick to 0 so it moves in.
        myt.localPosition = new Vector3(UnityEngine.Random.Range(-20f, 20f), 0f, UnityEngine.Random.Range(320f, 280f));
        crackk = 0f;
        whip = 0f;

        Fumuo();

        ringo.GetComponent<MeshRenderer>().material = red;
        ringo.SetActive(false);
        lazer.SetActive(true);

        stick = 200f;
        laztra.localScale = Vector3.one;

        fucktriggerCirco = true;
        // The height is below twice the radius, so Unity treats the trigger as a sphere of radius
        // 18.
        mycap.radius = 18;
        mycap.center = Vector3.zero;
        mycap.height = 5f;
        mycap.enabled = true;
        mycap.isTrigger = true;

        get_level = Voltron.cyber.threatlevel;

        hurt = 10;

        // Worked example: threat level 30 gives lvl = 20 and hurt = 10 + 10 * (1 + 20 / 20) = 30.
        // Any level at or below 10 gives hurt = 20.
        float lvl = Voltron.cyber.threatlevel - 10;
        if (lvl < 0)
        {
            lvl = 0;
        }

        this.hurt = this.hurt + this.hurt * (1 + lvl / 20);

        // Caps the level at 10 so the fractions in Octovels stay at most 1.
        if (get_level > 9)
        {
            get_level = 10;
        }

        CancelInvoke("Shimmer");

        hz = 0;
        hx = 0;

        // Registers this transform with the droid and the sight, and resets their aim, sight and
        // core modes before combat starts.
        droid.GetComponent<Droid>().TargSet(myt);
        sight.GetComponent<OnSight>().Normal_Cap_Sight();
        sight.GetComponent<OnSight>().Glocky(myt);
        droid.GetComponent<Droid>().Normal_Aim();

        droid_core.GetComponent<Core>().Normal_Core();

        headtrauma.SetActive(false);
        lazMat.material = red;
        lazMesh.mesh = Voltron.cyber.octo_ring2;

        this.Octovels();
    }

    /// <summary>
    /// Rolls the front mesh (values 0 and 1 give octo_1, 2 and 5 give octo_2, 3 and 4 give octo_3),
    /// then gives all three blades the same random blade mesh, matching form and blue material, and
    /// shows them.
    /// </summary>
    void Octo_Mesh()
    {
        // The integer Range excludes 6, so values run 0 to 5 and the > 5 branch never applies.
        int lox = UnityEngine.Random.Range(0, 6);
        if (lox < 1) { ciblow.mesh = Voltron.cyber.octo_1; }
        if (lox == 1) { ciblow.mesh = Voltron.cyber.octo_1; }
        if (lox == 2) { ciblow.mesh = Voltron.cyber.octo_2; }
        if (lox == 3) { ciblow.mesh = Voltron.cyber.octo_3; }
        if (lox == 4) { ciblow.mesh = Voltron.cyber.octo_3; }
        if (lox == 5) { ciblow.mesh = Voltron.cyber.octo_2; }
        if (lox > 5) { ciblow.mesh = Voltron.cyber.octo_2; }

        Mesh laluz = Voltron.cyber.octo_d1;

        if (this.octlong)
        {
            laluz = this.Octo_SwordMesh_L();
            o.GetComponent<Locked>().Octo_Form_L();
            oo.GetComponent<Locked>().Octo_Form_L();
            ooo.GetComponent<Locked>().Octo_Form_L();
            o.GetComponent<MeshRenderer>().material = blue;
            oo.GetComponent<MeshRenderer>().material = blue;
            ooo.GetComponent<MeshRenderer>().material = blue;
            o.GetComponent<MeshFilter>().mesh = laluz;
            oo.GetComponent<MeshFilter>().mesh = laluz;
            ooo.GetComponent<MeshFilter>().mesh = laluz;
        }
        else
        {
            laluz = this.Octo_SwordMesh_S();
            o.GetComponent<Locked>().Octo_Form_S();
            oo.GetComponent<Locked>().Octo_Form_S();
            ooo.GetComponent<Locked>().Octo_Form_S();
            o.GetComponent<MeshRenderer>().material = blue;
            oo.GetComponent<MeshRenderer>().material = blue;
            ooo.GetComponent<MeshRenderer>().material = blue;
            o.GetComponent<MeshFilter>().mesh = laluz;
            oo.GetComponent<MeshFilter>().mesh = laluz;
            ooo.GetComponent<MeshFilter>().mesh = laluz;
        }

        o.SetActive(true);
        oo.SetActive(true);
        ooo.SetActive(true);
    }

    /// <summary>
    /// Picks one of three long blade meshes with equal odds: 0–1 gives d1, 2–3 gives d2, 4–5 gives
    /// d3.
    /// </summary>
    Mesh Octo_SwordMesh_L()
    {
        Mesh babadic = Voltron.cyber.octo_d1;

        int ladapta = UnityEngine.Random.Range(0, 6);
        if (ladapta < 1) { babadic = Voltron.cyber.octo_d1; }
        if (ladapta == 1) { babadic = Voltron.cyber.octo_d1; }
        if (ladapta == 2) { babadic = Voltron.cyber.octo_d2; }
        if (ladapta == 3) { babadic = Voltron.cyber.octo_d2; }
        if (ladapta == 4) { babadic = Voltron.cyber.octo_d3; }
        if (ladapta == 5) { babadic = Voltron.cyber.octo_d3; }
        if (ladapta > 5) { babadic = Voltron.cyber.octo_d3; }

        return babadic;
    }

    /// <summary>
    /// Picks one of three short blade meshes with equal odds, using the same 0–1, 2–3, 4–5 split.
    /// </summary>
    Mesh Octo_SwordMesh_S()
    {
        Mesh babadica = Voltron.cyber.octo_s1;

        int laladapta = UnityEngine.Random.Range(0, 6);
        if (laladapta < 1) { babadica = Voltron.cyber.octo_s1; }
        if (laladapta == 1) { babadica = Voltron.cyber.octo_s1; }
        if (laladapta == 2) { babadica = Voltron.cyber.octo_s2; }
        if (laladapta == 3) { babadica = Voltron.cyber.octo_s2; }
        if (laladapta == 4) { babadica = Voltron.cyber.octo_s3; }
        if (laladapta == 5) { babadica = Voltron.cyber.octo_s3; }
        if (laladapta > 5) { babadica = Voltron.cyber.octo_s3; }

        return babadica;
    }

    /// <summary>
    /// Picks one of three ring meshes for the flame particles with equal odds. The initial value is
    /// replaced in every case.
    /// </summary>
    Mesh Octo_Rings()
    {
        Mesh babadicaa = Voltron.cyber.octo_d1;

        int laladaptaa = UnityEngine.Random.Range(0, 6);
        if (laladaptaa < 1) { babadicaa = Voltron.cyber.octo_r1; }
        if (laladaptaa == 1) { babadicaa = Voltron.cyber.octo_r1; }
        if (laladaptaa == 2) { babadicaa = Voltron.cyber.octo_r2; }
        if (laladaptaa == 3) { babadicaa = Voltron.cyber.octo_r2; }
        if (laladaptaa == 4) { babadicaa = Voltron.cyber.octo_r3; }
        if (laladaptaa == 5) { babadicaa = Voltron.cyber.octo_r3; }
        if (laladaptaa > 5) { babadicaa = Voltron.cyber.octo_r3; }

        return babadicaa;
    }



    /// <summary>
    /// Applies the motion state that the other methods set; no decisions are made here.
    /// </summary>
    void FixedUpdate()
    {
        mas.Rotate(new Vector3(0, cer, 0) * Time.deltaTime);

        // Moves at most ocspe * dt per step toward (octstrasides, 0, stick), so changing stick or
        // octstrasides steers the enemy without teleporting it.
        this.myt.localPosition = Vector3.MoveTowards(this.myt.localPosition, new Vector3(octstrasides, 0, stick), ocspe * Time.deltaTime);
        this.front.Rotate(new Vector3(fx, fy, fz) * Time.deltaTime);
        this.laztra.Rotate(new Vector3(0, fy, 0) * Time.deltaTime);

        // Each blade covers a fixed share of the remaining angle per step (5 * dt), so blades slow
        // as they near their targets.
        this.otra.localRotation = Quaternion.Lerp(otra.localRotation, Quaternion.Euler(new Vector3(0, oy, 0)), 5 * Time.deltaTime);
        this.ootra.localRotation = Quaternion.Lerp(ootra.localRotation, Quaternion.Euler(new Vector3(0, oyy, 0)), 5 * Time.deltaTime);
        this.oootra.localRotation = Quaternion.Lerp(oootra.localRotation, Quaternion.Euler(new Vector3(0, oyyy, 0)), 5 * Time.deltaTime);
    }

    /// <summary>
    /// Derives one life's difficulty from g = get_level / 10f. Worked example at g = 0.5: octoink =
    /// crackk = 105, cer = 220, osqueeze = 180, ocspe = 120, retano = 1.5.
    /// </summary>
    void Octovels()
    {
        this.wooosh = false;

        this.ocspe = 80f;
        float octsh = 5 * (get_level / 10f);
        this.zoro = 15 + octsh;

        this.dammm = Voltron.cyber.Damages();

        octsh = 3 * (get_level / 10f);
        // Health runs from 40 at level 0 to 170 at level 10.
        this.octoink = 40 + (130 * (get_level / 10f));
        crackk = octoink;

        float cyro = 240 * (get_level / 10f);
        this.laspeda = 1f;

        // Higher levels narrow the blade spread (300 down to 60) and speed the spin (100 up to
        // 340).
        this.osqueeze = 300 - cyro;

        this.cer = 100f + cyro;
        cerstack = cer;

        lazerSound.loop = false;

        // Flips the direction each time a life starts, so consecutive spawns spin opposite ways.
        this.revo = this.revo * -1;

        octsh = 80 * (get_level / 10f);
        this.ocspe = this.ocspe + octsh;
        this.speedstack = ocspe;

        this.SwordShuffle();
        this.Octo_Flames();

        octpusha = cerstack;

        this.droid.GetComponent<Droid>().Octo_Ling(octpusha);

        stick = 0;
        this.cerstop = false;
        octstrasides = 0;

        retano = 2 - 1 * (get_level / 10f);

        // Starts the periodic check at once; it only acts once the enemy has backed off past z
        // 180.
        InvokeRepeating("Octo_Po", 0, retano);
    }

    /// <summary>
    /// Rerolls blade angles around 0, 120 and 240 degrees within ±osqueeze. With osqueeze 60 the
    /// first blade lands between -60 and 61. It also rerolls the front spin, where fx and fz take
    /// the opposite sign to revo and fy the same sign, each 300 to 500 times laspeda.
    /// </summary>
    void SwordShuffle()
    {
        this.oy = UnityEngine.Random.Range(0 - osqueeze, osqueeze + 1);
        this.oyy = UnityEngine.Random.Range(120 - osqueeze, 120 + osqueeze + 1);
        this.oyyy = UnityEngine.Random.Range(240 - osqueeze, 240 + osqueeze + 1);

        this.fz = this.revo * -1 * (UnityEngine.Random.Range(300f, 500f)) * this.laspeda;
        this.fy = this.revo * (UnityEngine.Random.Range(300f, 500f)) * this.laspeda;
        this.fx = this.revo * -1 * (UnityEngine.Random.Range(300f, 500f)) * this.laspeda;
    }

    public void CircUp()
    {
        // Values 0, 1, 5 and 6 reverse the spin, so 4 of the 7 outcomes reverse it.
        int lam = UnityEngine.Random.Range(0, 7);

        if (lam < 2) { this.RevCirc(); }
        if (lam > 4) { this.RevCirc(); }
    }

    /// <summary>
    /// Negates the saved rate rather than the current one, so a spin stalled at 0 by a block still
    /// resumes, reversed.
    /// </summary>
    void RevCirc()
    {
        this.revo = this.revo * -1;
        cer = -cerstack;
        cerstack = cer;
        this.cerstop = false;
    }

    /// <summary>
    /// Starts a new approach only once the enemy has backed past z 180; until then each tick does
    /// nothing.
    /// </summary>
    void Octo_Po()
    {
        if (myt.localPosition.z > 180)
        {
            this.Octo_Orbit();
        }
    }

    /// <summary>
    /// Called on a block. It stalls the hub, adds dammm to whip and to the speed, and schedules
    /// Octo_Orbit in 0.2 seconds. A pending Octo_Orbit is cancelled first, so rapid blocks keep
    /// pushing the resume back.
    /// </summary>
    public void Octo_SwordBlocks()
    {
        if (this.fucktriggerCirco)
        {
            CancelInvoke("Octo_Orbit");
            this.dashy.GetComponent<DashBoard>().Chokeed();
            this.whip = this.whip + this.dammm;
            cer = 0;
            cerstop = true;
            ocspe = ocspe + this.dammm;
            Invoke("Octo_Orbit", 0.2f);
        }

    }

    /// <summary>
    /// Resets speed, spin and target to the approach state and spawns effect 19 from Holes at this
    /// transform.
    /// </summary>
    void Octo_Orbit()
    {
        ocspe = this.speedstack;
        cer = cerstack;
        stick = 0;
        cerstop = false;
        octstrasides = 0;
        Octo_Boost();
    }

    /// <summary>
    /// Entry for a core hit; does nothing once the hit gate is cleared.
    /// </summary>
    public void Slize()
    {
        if (this.fucktriggerCirco)
        {
            this.Sli();
        }
    }

    /// <summary>
    /// Core strike: backs off to z 200 at triple speed, strafes to the side opposite revo unless
    /// stalled, and damages the droid with push direction -revo (or 0 when stalled).
    /// </summary>
    void Sli()
    {
        CancelInvoke("Octo_Po");

        bool droid_dead = false;

        float push_dir = 1f;
        // Worked example: with speedstack 120 the enemy retreats at 360 until Octo_Orbit restores
        // 120.
        this.ocspe = speedstack * 3;

        push_dir = this.revo;

        if (this.revo > 0)
        {
            this.octstrasides = -35;
        }

        if (this.revo < 0)
        {
            this.octstrasides = 35;
        }

        if (this.cerstop)
        {
            this.octstrasides = 0;
            push_dir = 0f;
        }

        this.stick = 200;
        // Delays the next check by 1 second so the retreat can start before Octo_Po can fire
        // again.
        InvokeRepeating("Octo_Po", 1, retano);

        droid_dead = this.droid.GetComponent<Droid>().Octo_Rekt(hurt, -push_dir);

        came.GetComponent<RoboCam>().Shook(5f, 6f, 0.3f);

        // If the droid survives, its speed is restored once retano + 1 seconds have passed.
        if (!droid_dead)
        {
            Invoke("Droid_Return_Speed", this.retano + 1f);
        }
        if (droid_dead)
        {
            // Cancels every pending invoke on this behaviour, including the Octo_Po just
            // scheduled, then ends the fight and clears the hit gate.
            CancelInvoke();

            this.sight.GetComponent<OnSight>().GloCancelled();

            this.droid.GetComponent<Droid>().Rekt_Mesh(this.droid_k_B, this.droid_k_C);
            this.voltron.GetComponent<Voltron>().Octo_Killed_Droid();

            Invoke("Its_Over_Droid", 0.05f);
            this.fucktriggerCirco = false;
        }
    }

    /// <summary>
    /// Bullet strike: lowers health by dammm, backs off at triple speed, flashes, and restarts
    /// Octo_Po. It then either reshuffles and maybe reverses the spin, or spawns effect 3 and
    /// schedules DieOcto in 0.1 seconds.
    /// </summary>
    void Octo_Glock()
    {
        this.stick = 200;
        // Worked example: octoink 105 and dammm 20 leave 85, so the enemy survives and reshuffles.
        this.octoink = this.octoink - dammm;

        bula.GetComponent<Bull>().Bull_Glock();

        this.ocspe = speedstack * 3;

        CancelInvoke("Octo_Po");
        // Restarting with no delay resets the repeat phase. The first tick usually sees z below
        // 180 and does nothing.
        InvokeRepeating("Octo_Po", 0, retano);
        Invoke("Droid_Return_Speed", this.retano);
        this.droid.GetComponent<Droid>().Octo_Chill();
        this.Clapo();

        if (octoink > 1)
        {
            this.SwordShuffle();
            this.CircUp();

            this.holer.GetComponent<Holes>().Doom(0, bula.transform);
        }

        if (octoink < 1)
        {
            this.holer.GetComponent<Holes>().Doom(3, bula.transform);
            Invoke("DieOcto", 0.1f);
        }
    }

    /// <summary>
    /// Turns the laser, head and front deep blue; Retano sets them back to red 0.05 seconds later.
    /// </summary>
    void Clapo()
    {
        this.lazMat.material = this.deepblue;
        this.mimes.material = this.deepblue;

        this.fromat.material = this.deepblue;

        Invoke("Retano", 0.05f);
    }

    void Retano()
    {
        this.lazMat.material = this.red;
        this.mimes.material = this.red;
        this.fromat.material = this.red;
    }

    /// <summary>
    /// Pays out and hands control back to the Trainer. All pending invokes are cancelled first so
    /// no queued approach or speed reset runs after death.
    /// </summary>
    void DieOcto()
    {
        CancelInvoke();
        CancelInvoke("Octo_Po");

        float reward = 5f;
        // Worked example at g = 0.5, crackk 105: reward = 5 + 2.5 + 3 * 1.5 = 12, rounded to 12
        // bits.
        reward = reward + 5 * (get_level / 10f);

        reward = reward + 3 * (crackk / 70f);

        int bits = Mathf.RoundToInt(reward);

        // Passes the share of starting health not blocked away, for example (105 - 21) / 105 =
        // 0.8.
        this.dashy.GetComponent<DashBoard>().Gloc_Pair((crackk - whip) / crackk);
        this.dashy.GetComponent<DashBoard>().BitUp(bits);

        this.sight.GetComponent<OnSight>().GloCancelled();

        fucktriggerCirco = false;

        Voltron.cyber.Octo_IsDead();

        this.holer.GetComponent<Holes>().Doom(18, myt);

        this.latrin.GetComponent<Trainer>().Resurection(0);

        this.voltron.GetComponent<Voltron>().Pointer(10);

        this.droid.GetComponent<Droid>().BloomBack(myt.localPosition.z);
        this.droid.GetComponent<Droid>().Vecko(0f, 0f, 40f);
    }

    /// <summary>
    /// Collisions with tags other than Bull and Core are ignored.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Bull"))
        {
            // The bullet's collider and renderer are switched off at once so it cannot trigger a
            // second hit before Bull_Glock handles it.
            other.enabled = false;

            bula = other.gameObject;
            bula.GetComponent<MeshRenderer>().enabled = false;

            this.EnterBull();
        }

        if (other.gameObject.CompareTag("Core"))
        {
            this.EnterCore();
        }
    }

    /// <summary>
    /// Runs the bullet strike only while the hit gate is set.
    /// </summary>
    void EnterBull()
    {
        if (this.fucktriggerCirco)
        {
            CancelInvoke("RevCirc");
            this.Octo_Glock();
        }
    }

    /// <summary>
    /// Runs the core strike through Slize, which checks the hit gate again.
    /// </summary>
    void EnterCore()
    {
        if (this.fucktriggerCirco)
        {
            CancelInvoke("RevCirc");
            this.Slize();
        }
    }

    /// <summary>
    /// After the droid dies, the enemy resumes spinning and drifts to z 150; clearing Octo_Po keeps
    /// it from approaching again.
    /// </summary>
    void Its_Over_Droid()
    {
        CancelInvoke("Octo_Po");
        cer = cerstack;
        stick = 150;
        cerstop = false;
    }

    /// <summary>
    /// Sets small random head offsets in the range -5 to 5.
    /// </summary>
    void Shimmer()
    {
        this.hx = UnityEngine.Random.Range(-5f, 5f);
        this.hz = UnityEngine.Random.Range(-5f, 5f);
    }

    /// <summary>
    /// Plays the open-laser clip at half volume. While wooosh is set, further calls in the next 0.8
    /// seconds are ignored.
    /// </summary>
    public void Chogi()
    {
        if (!this.wooosh)
        {
            this.lazerSound.clip = this.o_laser;
            lazerSound.volume = 0.5f;
            lazerSound.pitch = 1f;

            this.lazerSound.Play();
            this.wooosh = true;
            Invoke("Woshu", 0.8f);
        }
    }

    void Woshu()
    {
        this.wooosh = false;
    }

    /// <summary>
    /// Restores the droid's speed with the value saved in Octovels and ends any strafe.
    /// </summary>
    void Droid_Return_Speed()
    {
        this.droid.GetComponent<Droid>().Octo_Ling(octpusha);
        this.octstrasides = 0;
    }

    void Octo_Boost()
    {
        this.holer.GetComponent<Holes>().Doom(19, myt);
    }

    /// <summary>
    /// Turns the head emitter into a large, fast blue burst in local space, offset 90 units along
    /// x. The emitter is switched off during setup and back on afterwards.
    /// </summary>
    void Octo_Bleed()
    {
        this.headtrauma.SetActive(false);

        var main = lablee.main;

        main.simulationSpace = ParticleSystemSimulationSpace.Local;

        var rotation = lablee.rotationOverLifetime;
        rotation.enabled = true;

        main.startRotation3D = true;

        main.startSize = new ParticleSystem.MinMaxCurve(33f, 66f);
        main.startRotationX = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationY = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationZ = new ParticleSystem.MinMaxCurve(0f, 360f);

        var emission = lablee.emission;
        emission.rateOverTime = 111f;

        main.maxParticles = 222;

        main.startSpeed = 444f;

        var shape = lablee.shape;
        shape.angle = 90f;
        shape.arc = 360f;
        shape.radius = 3f;

        this.lablee_M.mesh = particles;
        this.lablee_M.material = blue;

        this.headtrauma.transform.localPosition = new Vector3(90f, 0f, 0f);
        this.headtrauma.transform.localRotation = Quaternion.identity;

        this.headtrauma.SetActive(true);
    }


    /// <summary>
    /// Turns the head emitter into up to 9 small, still red rings in world space at the head's
    /// origin. Octovels calls it at the start of each life.
    /// </summary>
    void Octo_Flames()
    {
        this.headtrauma.SetActive(false);

        var main = lablee.main;

        main.simulationSpace = ParticleSystemSimulationSpace.World;

        var rotation = lablee.rotationOverLifetime;
        rotation.enabled = true;

        main.startRotation3D = true;

        main.startSize = new ParticleSystem.MinMaxCurve(0.53f, 1.2f);
        main.startRotationX = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationY = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationZ = new ParticleSystem.MinMaxCurve(0f, 360f);

        var emission = lablee.emission;
        emission.rateOverTime = 111f;

        var size_over_life = lablee.sizeOverLifetime;
        size_over_life.enabled = false;

        main.maxParticles = 9;

        main.startSpeed = 0f;

        var shape = lablee.shape;
        shape.angle = 90f;
        shape.arc = 360f;
        shape.radius = 0.0001f;

        this.lablee_M.mesh = this.Octo_Rings();
        this.lablee_M.material = red;

        this.headtrauma.transform.localPosition = Vector3.zero;
        this.headtrauma.transform.localRotation = Quaternion.identity;

        this.headtrauma.SetActive(true);
    }

    /// <summary>
    /// Sets up the looping white fumes 40 units below the body, rotated 90 degrees about X. The
    /// system is stopped and hidden while its modules change, then played and shown again.
    /// </summary>
    void Fumuo()
    {
        fumes.SetActive(false);

        ParticleSystem fumes_system = fumes.GetComponent<ParticleSystem>();
        ParticleSystemRenderer fumes_renderer = fumes.GetComponent<ParticleSystemRenderer>();

        fumes_system.Stop();


        var main = fumes_system.main;

        main.loop = true;

        var rotation = fumes_system.rotationOverLifetime;
        rotation.enabled = true;

        main.startRotation3D = true;

        main.startSize = new ParticleSystem.MinMaxCurve(133f, 222f);
        main.startRotationX = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationY = new ParticleSystem.MinMaxCurve(0f, 360f);
        main.startRotationZ = new ParticleSystem.MinMaxCurve(0f, 360f);

        var emission = fumes_system.emission;
        emission.rateOverTime = 111f;

        main.maxParticles = 111;

        main.startSpeed = new ParticleSystem.MinMaxCurve (0f, 44f);

        var shape = fumes_system.shape;
        shape.angle = 90f;
        shape.arc = 360f;
        shape.radius = 20f;

        fumes_renderer.mesh = this.particles;
        fumes_renderer.material = this.white;


        fumes.transform.localPosition = new Vector3(0f, -40f, 0f);
        fumes.transform.localRotation = Quaternion.Euler(90f, 0f, 0f);

        fumes_system.Play();
        fumes.SetActive(true);
    }
}
