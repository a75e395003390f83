/*
 * Runs one enemy spawn slot and its introductory centre-droid display, using the shared
 * Voltron.cyber state. Awake caches two child holders and several tagged scene objects, and
 * registers fieldstalk with Voltron shortly afterwards. Play_Drop and Resurection schedule Backkkk
 * after a delay that shrinks as the threat level rises. Backkkk then asks Voltron for a chip type
 * and activates exactly one enemy behaviour on either the circo or the drone_Chips child.
 * MotherGone cancels any pending spawn and, one second later, All_Begone hides everything. The
 * Starter_Droid methods set the droid's meshes to grey, and Ony turns its tiles red one at a time.
 * Those methods cache child references that Floored_Up, Floored_Down, Center_Done, ArmSet and
 * Starter_Droid_Menu rely on, so one of Starter_Droid or Starter_Droid_Tuto must run before any of
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Trainer : MonoBehaviour
{
	/// <summary>
	/// Transform handed to Voltron.TargetCircuit after Awake.
	/// </summary>
	public Transform fieldstalk;
	/// <summary>
	/// Child 0 holds the Circo, Striker, Viro and Octo behaviours.
	/// </summary>
	private GameObject volto;
	private GameObject circo;
	/// <summary>
	/// Child 1 holds the PythoHead and Rocket behaviours.
	/// </summary>
	private GameObject drone_Chips;
	/// <summary>
	/// Enemy type picked in Backkkk: below 1 Circo, 1 or 2 PythoHead, 3 Rocket, 4 Striker, 5 Viro,
	/// above 5 Octo.
	/// </summary>
	public int the_type;
	private GameObject droid;
	private GameObject mother;
	private GameObject holer;
	private GameObject sight;
	
	/// <summary>
	/// Snake segments received through Snake_It_Up and hidden by All_Begone.
	/// </summary>
	private GameObject bod;
	private GameObject bodi;
	private GameObject bodii;
	private GameObject bodiii;
	private GameObject bodiiii;
	private GameObject neck;
	private GameObject tail;
	/// <summary>
	/// Becomes true once Snake_It_Up has stored the segments, and no shown code sets it back to
	/// false.
	/// </summary>
	private bool snaked;
	private GameObject came;
	private GameObject dashy;
	/// <summary>
	/// Highest threat level seen so far in this run. It is -1 before the first spawn, so the first
	/// spawn with any non-negative threat counts as a rise.
	/// </summary>
	private int dango;
	/// <summary>
	/// Danger count passed to DashBoard.Dangerous. It starts from LevoStarter and goes up by one
	/// for each rise in threat.
	/// </summary>
	private int predango;
	private GameObject theflooor;
	private GameObject centerfloor;
	private GameObject centerDroid;
	private GameObject arm_B;
	private GameObject arm_C;
	/// <summary>
	/// Number of Ony ticks so far: values 1 to 9 light the tiles and 10 lights the arm.
	/// </summary>
	private int lit_tiles;
	
	/// <summary>
	/// Tiles of the centre droid, which are its children 1 to 9. Ony reaches them again by child
	/// index.
	/// </summary>
	private GameObject t1;
	private GameObject t2;
	private GameObject t3;
	private GameObject t4;
	private GameObject t5;
	private GameObject t6;
	private GameObject t7;
	private GameObject t8;
	private GameObject t9;
	
	
    void Awake()
    {
	    // The child order is fixed: 0 is circo and 1 is drone_Chips. The Starter_Droid methods use
	    // children 6, 7 and 8.
	    circo = transform.GetChild(0).gameObject;
	    drone_Chips = transform.GetChild(1).gameObject;
	    volto = GameObject.FindGameObjectWithTag("Voltron");
	    droid = GameObject.FindGameObjectWithTag("Volt");
	    mother = GameObject.FindGameObjectWithTag("MotherBoard");
	    holer = GameObject.FindGameObjectWithTag("Hole");
	    came = GameObject.FindGameObjectWithTag("MainCamera");
	    sight = GameObject.FindGameObjectWithTag("Field");
	    
	    dashy = mother.transform.GetChild(0).gameObject;

	    // The delay lets other objects finish their own Awake before Voltron receives the target.
	    Invoke("SendFiel",.1f);
	    
	    circo.SetActive(false);
	    drone_Chips.SetActive(false);
	    snaked = false;
	    lit_tiles = 0;
	    dango = -1;
    }
    
    void SendFiel()
    {
	    volto.GetComponent<Voltron>().TargetCircuit(fieldstalk);
    }

    /// <summary>
    /// Example: a first spawn at threat 4 raises dango from -1 to 4 and adds 2 s, so the delay is
    /// 3.5 - 0.4 * 2 + 2 = 4.7 s. A later spawn at the same threat takes 2.7 s.
    /// </summary>
    public void Resurection(int which_one)
    {
	    
	    sight.GetComponent<OnSight>().Aim_Down();
	    circo.SetActive(false);
	    drone_Chips.SetActive(false);
	    // Range with integer bounds returns 0 to 7. This value only feeds Enemy_Shuffle, because
	    // Backkkk then replaces it with Chip_Return.
	    the_type = Random.Range(0,8);
	    float oppstop = 0f;
	    int threat = Voltron.cyber.threatlevel;
	    
	    // A higher threat adds 2 s to the delay. This is also the only place where predango grows
	    // and the dashboard danger display updates.
	    if (threat > dango)
	    {
		    predango++;
		    dango = threat;
		    oppstop += 2f;
		    dashy.GetComponent<DashBoard>().Dangerous(predango);
	    }
	    
	    // Threat is capped at 10 only for timing, which keeps the base delay between 3.5 s at
	    // threat 0 and 1.5 s at threat 10. The uncapped value is already stored in dango.
	    if (threat > 9)
	    {
		    threat = 10;
	    }
	    // Dividing by 10f forces float division, so threat 7 gives 3.5 - 1.4 = 2.1 s rather than a
	    // truncated result.
	    float opp_time = 3.5f - threat / 10f * 2f;
	    
	    opp_time += oppstop;
	    
	    Invoke("Backkkk",opp_time);
	    
	    droid.GetComponent<Droid>().Rack_Set();
	    dashy.GetComponent<DashBoard>().Imp_Reset();
    }

    /// <summary>
    /// Resetting dango makes the first spawn count as a rise in threat, which adds the extra 2 s.
    /// Center_Done hides the centre droid one second later, well before that spawn appears.
    /// </summary>
    public void Play_Drop()
    {
	    dango = -1;
	    predango = Voltron.cyber.LevoStarter();
	    Resurection(0);
	    Invoke("Center_Done", 1f);
    }

    public void Floored_Up()
    {
	    theflooor.SetActive(true);
    }
    
    public void Floored_Down()
    {
	    theflooor.SetActive(false);
    }

    /// <summary>
    /// In each branch the behaviour flags are set before SetActive(true), so only the chosen script
    /// is enabled when the holder becomes active. The two holders are mutually exclusive: one is
    /// always deactivated before the other is shown.
    /// </summary>
    void Backkkk()
    {
	    sight.GetComponent<OnSight>().Straight_Up();
	    dashy.GetComponent<DashBoard>().Imp_Drop();
	    Voltron.cyber.Enemy_Shuffle(the_type);
	    // The type actually used comes from Voltron after the shuffle, not from the random value
	    // set in Resurection.
	    the_type = Voltron.cyber.Chip_Return();

	    if (the_type < 1)
	    {
		    drone_Chips.SetActive(false);
		    circo.GetComponent<Circo>().enabled = true;
		    circo.GetComponent<Striker>().enabled = false;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = false;
		    circo.SetActive(true);
	    }
	    
	    if (the_type == 1)
	    {
		    circo.SetActive(false);
		    drone_Chips.GetComponent<PythoHead>().enabled = true;
		    drone_Chips.GetComponent<Rocket>().enabled = false;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = false;
		    drone_Chips.SetActive(true);
	    }
	    
	    if (the_type == 2)
	    {
		    circo.SetActive(false);
		    drone_Chips.GetComponent<PythoHead>().enabled = true;
		    drone_Chips.GetComponent<Rocket>().enabled = false;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = false;
		    drone_Chips.SetActive(true);
	    }
	    
	    if (the_type == 3)
	    {
		    circo.SetActive(false);
		    drone_Chips.GetComponent<PythoHead>().enabled = false;
		    drone_Chips.GetComponent<Rocket>().enabled = true;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = false;
		    drone_Chips.SetActive(true);
	    }
	    
	    if (the_type == 4)
	    {
		    drone_Chips.SetActive(false);
		    circo.GetComponent<Circo>().enabled = false;
		    circo.GetComponent<Striker>().enabled = true;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = false;
		    circo.SetActive(true);
	    }
	    
	    if (the_type == 5)
	    {
		    drone_Chips.SetActive(false);
		    circo.GetComponent<Circo>().enabled = false;
		    circo.GetComponent<Striker>().enabled = false;
		    circo.GetComponent<Viro>().enabled = true;
		    circo.GetComponent<Octo>().enabled = false;
		    circo.SetActive(true);
	    }
	    
	    if (the_type > 5)
	    {
		    drone_Chips.SetActive(false);
		    circo.GetComponent<Circo>().enabled = false;
		    circo.GetComponent<Striker>().enabled = false;
		    circo.GetComponent<Viro>().enabled = false;
		    circo.GetComponent<Octo>().enabled = true;
		    circo.SetActive(true);
	    }

	    
    }

    /// <summary>
    /// Cancelling Backkkk stops a spawn that is already scheduled from appearing after shutdown.
    /// the_type is refreshed here so that All_Begone, one second later, shuts down the enemy that
    /// is actually active.
    /// </summary>
    public void MotherGone()
    {
	    dango = -1;
	    predango = 0;
	    CancelInvoke("Backkkk");
	    the_type = Voltron.cyber.Chip_Return();
	    mother.GetComponent<MotherBoard>().System_Off();
	    Invoke("All_Begone",1f);
    }

    void All_Begone()
    {
	    // PythoHead types get Shut_Up_Now before their holder is deactivated.
	    if (the_type == 1)
	    {
		    drone_Chips.GetComponent<PythoHead>().Shut_Up_Now();
	    }
	    
	    if (the_type == 2)
	    {
		    drone_Chips.GetComponent<PythoHead>().Shut_Up_Now();
	    }
	    
	    circo.SetActive(false);
	    drone_Chips.SetActive(false);
	    droid.SetActive(false);
	    holer.GetComponent<Holes>().Holes_Out();

	    // The snake segments are hidden either when Snake_It_Up has supplied them or when the type
	    // is 5.
	    if (snaked)
	    {
		    neck.SetActive(false);
		    bod.SetActive(false);
		    bodi.SetActive(false);
		    bodii.SetActive(false);
		    bodiii.SetActive(false);
		    bodiiii.SetActive(false);
		    tail.SetActive(false);
	    }
	    
	    if (the_type == 5)
	    {
		    neck.SetActive(false);
		    bod.SetActive(false);
		    bodi.SetActive(false);
		    bodii.SetActive(false);
		    bodiii.SetActive(false);
		    bodiiii.SetActive(false);
		    tail.SetActive(false);
	    }
	    
	    came.GetComponent<RoboCam>().Icy();
    }

    /// <summary>
    /// Stores the seven segment objects in order, from neck through five body parts to tail, so
    /// that All_Begone can hide them later.
    /// </summary>
    public void Snake_It_Up(GameObject snake_neck, GameObject snake_body1,GameObject snake_body2, GameObject snake_body3, GameObject snake_body4, GameObject snake_body5, GameObject snake_tail)
    {
	    neck = snake_neck;
	    bod = snake_body1;
	    bodi = snake_body2;
	    bodii = snake_body3;
	    bodiii = snake_body4;
	    bodiiii = snake_body5;
	    tail = snake_tail;
	    snaked = true;
    }

    /// <summary>
    /// Arsenal runs first, before the arm meshes are read from Voltron.cyber. The whole droid
    /// starts grey and visible and the floor starts hidden, then Ony begins after 0.5 s. Since
    /// lit_tiles is not reset here, the red sweep starts from tile 1 only while the counter is
    /// still at its Awake value of 0.
    /// </summary>
    public void Starter_Droid()
    {
	    Voltron.cyber.Arsenal();
	    
	    theflooor = transform.GetChild(6).gameObject;
	    theflooor.SetActive(false);
	    
	    centerDroid = transform.GetChild(7).gameObject;
	    centerfloor = transform.GetChild(8).gameObject;
	    arm_B = centerDroid.transform.GetChild(0).gameObject;
	    arm_C = arm_B.transform.GetChild(0).gameObject;
	    
	    centerDroid.SetActive(true);
	    centerfloor.SetActive(true);

	    centerDroid.GetComponent<MeshFilter>().mesh = Voltron.cyber.center_bland;
	    centerDroid.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    centerDroid.GetComponent<MeshRenderer>().enabled = true;

	    arm_B.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_B();
	    arm_B.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    arm_B.GetComponent<MeshRenderer>().enabled = true;

	    arm_C.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_C();
	    arm_C.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    arm_C.GetComponent<MeshRenderer>().enabled = true;

	    
	    t1 = centerDroid.transform.GetChild(1).gameObject;
	    t1.GetComponent<MeshFilter>().mesh = Voltron.cyber.t1;
	    t1.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t1.GetComponent<MeshRenderer>().enabled = true;

	    t2 = centerDroid.transform.GetChild(2).gameObject;
	    t2.GetComponent<MeshFilter>().mesh = Voltron.cyber.t2;
	    t2.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t2.GetComponent<MeshRenderer>().enabled = true;

	    t3 = centerDroid.transform.GetChild(3).gameObject;
	    t3.GetComponent<MeshFilter>().mesh = Voltron.cyber.t3;
	    t3.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t3.GetComponent<MeshRenderer>().enabled = true;

	    t4 = centerDroid.transform.GetChild(4).gameObject;
	    t4.GetComponent<MeshFilter>().mesh = Voltron.cyber.t4;
	    t4.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t4.GetComponent<MeshRenderer>().enabled = true;

	    t5 = centerDroid.transform.GetChild(5).gameObject;
	    t5.GetComponent<MeshFilter>().mesh = Voltron.cyber.t5;
	    t5.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t5.GetComponent<MeshRenderer>().enabled = true;

	    t6 = centerDroid.transform.GetChild(6).gameObject;
	    t6.GetComponent<MeshFilter>().mesh = Voltron.cyber.t6;
	    t6.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t6.GetComponent<MeshRenderer>().enabled = true;

	    t7 = centerDroid.transform.GetChild(7).gameObject;
	    t7.GetComponent<MeshFilter>().mesh = Voltron.cyber.t7;
	    t7.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t7.GetComponent<MeshRenderer>().enabled = true;

	    t8 = centerDroid.transform.GetChild(8).gameObject;
	    t8.GetComponent<MeshFilter>().mesh = Voltron.cyber.t8;
	    t8.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t8.GetComponent<MeshRenderer>().enabled = true;

	    t9 = centerDroid.transform.GetChild(9).gameObject;
	    t9.GetComponent<MeshFilter>().mesh = Voltron.cyber.t9;
	    t9.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t9.GetComponent<MeshRenderer>().enabled = true;

	    
	    InvokeRepeating("Ony", .5f,.15f);
    }

    /// <summary>
    /// The ticks come every 0.15 s after a 0.5 s start delay. Tiles 1 to 9 turn red at 0.5 s to 1.7
    /// s, and the arm at 1.85 s, after which the repeat is cancelled.
    /// </summary>
    void Ony()
    {
	    lit_tiles++;

	    if (lit_tiles < 10)
	    {
		    // lit_tiles doubles as the child index, because children 1 to 9 of centerDroid are the
		    // tiles; child 0 is arm_B.
		    centerDroid.transform.GetChild(lit_tiles).gameObject.GetComponent<MeshRenderer>().material = Voltron.cyber.red;
	    }
	    
	    if (lit_tiles > 9)
	    {
		    arm_C.GetComponent<MeshRenderer>().material = Voltron.cyber.red;
		    CancelInvoke("Ony");
	    }
    }

    void Center_Done()
    {
	    centerDroid.SetActive(false);
	    centerfloor.SetActive(false);
	    theflooor.SetActive(true);
    }
    
    /// <summary>
    /// Swaps in the current arm meshes, with arm_C red to match the end state of Ony's sweep.
    /// </summary>
    public void ArmSet()
    {
	    
	    arm_B.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_B();
	    arm_B.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;

	    arm_C.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_C();
	    arm_C.GetComponent<MeshRenderer>().material = Voltron.cyber.red;
    }

    /// <summary>
    /// Replays the intro on references cached earlier: lit_tiles is reset and every tile is greyed
    /// again so that Ony can repaint them in order.
    /// </summary>
    public void Starter_Droid_Menu()
    {
	    Voltron.cyber.Arsenal();
	    lit_tiles = 0;
	    theflooor.SetActive(false);
	    
	    centerDroid.SetActive(true);
	    centerfloor.SetActive(true);
	    

	    centerDroid.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    
	    arm_B.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_B();
	    arm_B.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    
	    arm_C.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_C();
	    arm_C.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    
	    t1.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t2.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t3.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t4.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t5.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t6.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t7.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t8.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t9.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    
	    InvokeRepeating("Ony", .5f,.15f);
    }

    /// <summary>
    /// Does the same mesh setup as Starter_Droid, but the floor is shown, the centre droid stays
    /// hidden, Arsenal is not called and no Ony sweep runs.
    /// </summary>
    public void Starter_Droid_Tuto()
    {
	    theflooor = transform.GetChild(6).gameObject;
	    theflooor.SetActive(true);
	    
	    centerDroid = transform.GetChild(7).gameObject;
	    centerfloor = transform.GetChild(8).gameObject;
	    arm_B = centerDroid.transform.GetChild(0).gameObject;
	    arm_C = arm_B.transform.GetChild(0).gameObject;
	    
	    centerDroid.SetActive(false);
	    centerfloor.SetActive(false);

	    centerDroid.GetComponent<MeshFilter>().mesh = Voltron.cyber.center_bland;
	    centerDroid.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    centerDroid.GetComponent<MeshRenderer>().enabled = true;

	    arm_B.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_B();
	    arm_B.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    arm_B.GetComponent<MeshRenderer>().enabled = true;

	    arm_C.GetComponent<MeshFilter>().mesh = Voltron.cyber.Get_Arm_C();
	    arm_C.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    arm_C.GetComponent<MeshRenderer>().enabled = true;

	    
	    t1 = centerDroid.transform.GetChild(1).gameObject;
	    t1.GetComponent<MeshFilter>().mesh = Voltron.cyber.t1;
	    t1.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t1.GetComponent<MeshRenderer>().enabled = true;

	    t2 = centerDroid.transform.GetChild(2).gameObject;
	    t2.GetComponent<MeshFilter>().mesh = Voltron.cyber.t2;
	    t2.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t2.GetComponent<MeshRenderer>().enabled = true;

	    t3 = centerDroid.transform.GetChild(3).gameObject;
	    t3.GetComponent<MeshFilter>().mesh = Voltron.cyber.t3;
	    t3.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t3.GetComponent<MeshRenderer>().enabled = true;

	    t4 = centerDroid.transform.GetChild(4).gameObject;
	    t4.GetComponent<MeshFilter>().mesh = Voltron.cyber.t4;
	    t4.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t4.GetComponent<MeshRenderer>().enabled = true;

	    t5 = centerDroid.transform.GetChild(5).gameObject;
	    t5.GetComponent<MeshFilter>().mesh = Voltron.cyber.t5;
	    t5.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t5.GetComponent<MeshRenderer>().enabled = true;

	    t6 = centerDroid.transform.GetChild(6).gameObject;
	    t6.GetComponent<MeshFilter>().mesh = Voltron.cyber.t6;
	    t6.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t6.GetComponent<MeshRenderer>().enabled = true;

	    t7 = centerDroid.transform.GetChild(7).gameObject;
	    t7.GetComponent<MeshFilter>().mesh = Voltron.cyber.t7;
	    t7.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t7.GetComponent<MeshRenderer>().enabled = true;

	    t8 = centerDroid.transform.GetChild(8).gameObject;
	    t8.GetComponent<MeshFilter>().mesh = Voltron.cyber.t8;
	    t8.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t8.GetComponent<MeshRenderer>().enabled = true;

	    t9 = centerDroid.transform.GetChild(9).gameObject;
	    t9.GetComponent<MeshFilter>().mesh = Voltron.cyber.t9;
	    t9.GetComponent<MeshRenderer>().material = Voltron.cyber.grey;
	    t9.GetComponent<MeshRenderer>().enabled = true;
    }

    /// <summary>
    /// Schedules the first spawn two seconds later without resetting dango or predango as Play_Drop
    /// does.
    /// </summary>
    public void Tutor_Trainer()
    {
	    Invoke("BringBBBBac",2f);
    }
    
    void BringBBBBac()
    {
	    Resurection(0);
    }
}
