/*
 * Drives one spawn of a creature built from a segmented snake body, a head with a laser, lip and
 * back gun, a ring and three shield pieces. Each enable that passes the Log check resets every
 * part in Starti and starts a timed chain: LegVation after 0.5 s, Vation_I 0.5 s later, then
 * Virvels 0.5 s after that, which picks random turn steps and calls Vation_II to start the spin.
 * The steps only set speed and target fields, and FixedUpdate turns them into motion by rotating
 * or easing transforms each physics step. Outside calls (Dito, Vulio_Snitch, Vrecckt) and core
 * trigger hits change those same fields, and Vrecckt leads through Vrecckt_I to DieViro, which
 * pays the reward and hides the body segments.
 */
using UnityEngine;

public class Viro : MonoBehaviour {

	 private GameObject circa,holer,sight;
	 private bool fucktriggerCirco;
	 private GameObject dashy;
	 /// <summary>
	 /// crackk becomes turn steps plus one in Virvels and whip counts Vulio_Snitch calls; DieViro
	 /// uses both for the reward and the Gloc_Pair ratio.
	 /// </summary>
	 private int crackk,whip;

	 private Transform myt,trainer_neck,mas;
	 public float cer;//View SPEED
	 private GameObject o,oo,ooo;
	 /// <summary>
	 /// Holds the mas spin speed from Vation_II so SpeeeReeto can restore it after Killing_Droid
	 /// changes cer.
	 /// </summary>
	 private float cerstack;
	 public int get_level;

	 //Visuals
	 private Mesh lz,rin, droid_k_B,droid_k_C,particles;
	 private GameObject t;
	 private GameObject latrin,voltron,lazer;
	 private Transform laztra;
	 /// <summary>
	 /// Target scale for the laser, eased toward in FixedUpdate: near zero after Starti, so the
	 /// laser is effectively invisible, and 1 from Vation_II on.
	 /// </summary>
	 private float fry;

	 private GameObject came;
	 private GameObject droid;
	 private Transform droidform;
	 private GameObject bula;
	 private CapsuleCollider mycap;
	 private GameObject droid_core;
	 private Transform ringstand;

	 //Virvel, Ringstand Layout
	 public float headspin;
	 private GameObject headtrauma;

	 //virvel twins
	 private MeshRenderer lazMat;
	 private MeshFilter lazMesh;
	 private MeshFilter rinMesh;
	 private MeshRenderer rinMat;

	 private Material red,grey,blue,white;
	 private AudioSource lazerSound;
	 private AudioClip v_charge,v_laser;

	 private ParticleSystem lablee;
	 private ParticleSystemRenderer lablee_M;
	 private GameObject fumes;
	 private MeshFilter ciblow;

	 //Snakevirvel
	 private GameObject legs,boC,boD;
	 private Transform legtra,bod_tra,boc_tra;

	 /// <summary>
	 /// Target uniform scale for the tail segment: almost zero from Starti until LegVation sets 1.
	 /// </summary>
	 private float legsout;
	 /// <summary>
	 /// Counts enables in a cycle of 1, 2, then reset to 0, so diri alternates -1, +1, -1 across
	 /// successive spawns.
	 /// </summary>
	 private int whicty;


	 /// <summary>
	 /// Target local yaw in degrees for this body, approached in FixedUpdate at nec_speed degrees
	 /// per second.
	 /// </summary>
	 public float necko;
	 private float nec_speed;


	 private Transform viclops,bleneck,bigneck;
	 /// <summary>
	 /// Target head pitch in degrees: 125 after Starti and 0 from Vation_I on; FixedUpdate eases
	 /// viclops toward it.
	 /// </summary>
	 private float ooneck;

	 public float bigspin;
	 private Transform liptrans,gunTrans;

	 private GameObject bacca;
	 private GameObject fro;
	 private float lip_float,gun_float;

	 /// <summary>
	 /// Yaw added to necko by each Dito or Vulio_Snitch call: 180 / turn steps, carrying diri's
	 /// sign, e.g. 3 steps with diri -1 gives -60.
	 /// </summary>
	 public float mrovers;
	 public float vasters = 3;

	 /// <summary>
	 /// rinsca is the target x/z scale of the ring; bigstack keeps the bigspin value from Vation_II
	 /// for SpeeeReeto.
	 /// </summary>
	 private float hurt,rinsca,bigstack;
	 /// <summary>
	 /// Direction sign, +1 or -1, multiplied into the spins and turns; Killing_Droid flips it on
	 /// each core hit.
	 /// </summary>
	 private int diri;

	 void Awake()
	 {

	 // Objects are found by tag and children by index, so the prefab's order must hold: this
	 // object's child 0 has the three shield pieces, 1 the head, 2 the ring, 3 the fumes; the
	 // head's children are the eye particles, lip, back gun and laser.
	 came = GameObject.FindGameObjectWithTag ("MainCamera");
	 holer = GameObject.FindGameObjectWithTag ("Hole");
	 voltron = GameObject.FindGameObjectWithTag ("Voltron");

	 droid = GameObject.FindGameObjectWithTag ("Volt");
	 sight = GameObject.FindGameObjectWithTag ("Field");
	 droid_core = GameObject.FindGameObjectWithTag ("Core");


	 t = transform.GetChild (0).gameObject;
	 o = t.transform.GetChild (0).gameObject;
	 oo = t.transform.GetChild (1).gameObject;
	 ooo = t.transform.GetChild (2).gameObject;


	 GameObject head_obj = transform.GetChild (1).gameObject;
	 headtrauma = head_obj.transform.GetChild (0).gameObject;
	 viclops = head_obj.transform;


	 GameObject ring_obj = transform.GetChild (2).gameObject;
	 ringstand = ring_obj.GetComponent<Transform> ();
	 rinMat = ring_obj.GetComponent<MeshRenderer> ();
	 rinMesh = ring_obj.GetComponent<MeshFilter> ();

	 lazer = head_obj.transform.GetChild (3).gameObject;
	 lazerSound = lazer.GetComponent<AudioSource> ();

	 myt = GetComponent<Transform> ();
	 latrin = transform.parent.gameObject;
	 mas = t.GetComponent<Transform> ();
	 laztra = lazer.GetComponent<Transform> ();
	 droidform = droid.GetComponent<Transform> ();

	 mycap = GetComponent<CapsuleCollider> ();
	 red = voltron.GetComponent<Voltron> ().red;
	 grey = voltron.GetComponent<Voltron> ().grey;
	 blue = voltron.GetComponent<Voltron> ().blue;

	 lablee = headtrauma.GetComponent<ParticleSystem> ();
	 lablee_M = headtrauma.GetComponent<ParticleSystemRenderer> ();
	 v_laser = Voltron.cyber.v_laser;
	 v_charge = Voltron.cyber.v_charge;
	 fumes = myt.GetChild (3).gameObject;
	 lz = Voltron.cyber.viro_liza;

	 lazMat = lazer.GetComponent<MeshRenderer> ();
	 lazMesh = lazer.GetComponent<MeshFilter> ();
	 droid_k_B = voltron.GetComponent<Voltron> ().fake_mesh;
	 droid_k_C = voltron.GetComponent<Voltron> ().fake_mesh;
	 particles = voltron.GetComponent<Voltron> ().particles;
	 ciblow= head_obj.GetComponent<MeshFilter> ();

	 dashy = GameObject.FindGameObjectWithTag ("MotherBoard").transform.GetChild (0).gameObject;
	 white = voltron.GetComponent<Voltron> ().white;
	}




	void OnEnable ()
	{
	
		Starti ();

	}


	void Starti () {
			// When Log returns false the object switches itself off and nothing below runs, so
			// fields keep their values from the previous spawn.
			if (!Voltron.cyber.Log ()) {
				gameObject.SetActive (false);
				return;
			}


			// Walks the body chain tail first: each segment's component is enabled before its
			// Get_Sling is asked for the next segment, then all seven are disabled again once the
			// chain is collected.
			legs = voltron.GetComponent<Voltron> ().python_tail; 
			legs.GetComponent<PythoTail> ().enabled = true;

			boD = legs.GetComponent<PythoTail> ().Get_Sling_Tail ();
			boD.GetComponent<PythoBody> ().enabled = true;
			boC = boD.GetComponent<PythoBody> ().Get_Sling ();
			boC.GetComponent<PythoBody> ().enabled = true;


			GameObject one = boC.GetComponent<PythoBody> ().Get_Sling ();
			one.GetComponent<PythoBody> ().enabled = true;
			GameObject two = one.GetComponent<PythoBody> ().Get_Sling ();
			two.GetComponent<PythoBody> ().enabled = true;
			GameObject three = two.GetComponent<PythoBody> ().Get_Sling ();
			three.GetComponent<PythoBody> ().enabled = true;
			GameObject four = three.GetComponent<PythoBody> ().Get_Sling ();

			GameObject pointer = four.transform.GetChild (0).gameObject;
			bigneck = four.transform;
			bleneck = pointer.transform;


			// The front segment is placed at this body's raised position before the body is
			// dropped 75 units below it further down.
			this.transform.localPosition = new Vector3 (0, 0, 120);
			four.transform.position = transform.position;

			pointer.SetActive (false);

			bleneck.localPosition = new Vector3 (0, 0, 120);


			legs.GetComponent<PythoTail> ().enabled = false;
			boD.GetComponent<PythoBody> ().enabled = false;
			boC.GetComponent<PythoBody> ().enabled = false;
			one.GetComponent<PythoBody> ().enabled = false;
			two.GetComponent<PythoBody> ().enabled = false;
			three.GetComponent<PythoBody> ().enabled = false;
			four.GetComponent<PythoBody> ().enabled = false;

			// The seven segments go to the parent Trainer front first, in the order four down to
			// legs.
			latrin.GetComponent<Trainer> ().Snake_It_Up (four, three, two, one, boD, boC, legs);


			// The three visible segments start with the placeholder mesh; LegVation swaps in their
			// real meshes.
			legs.GetComponent<MeshFilter> ().mesh = Voltron.cyber.fake_mesh;
			boD.GetComponent<MeshFilter> ().mesh = Voltron.cyber.fake_mesh;
			boC.GetComponent<MeshFilter> ().mesh = Voltron.cyber.fake_mesh;

			legs.GetComponent<MeshRenderer> ().material = Voltron.cyber.solid;
			boD.GetComponent<MeshRenderer> ().material = Voltron.cyber.solid;
			boC.GetComponent<MeshRenderer> ().material = Voltron.cyber.blue;


			legs.transform.localScale = Vector3.one;
			boD.transform.localScale = Vector3.one;
			boC.transform.localScale = Vector3.one;
			one.transform.localScale = Vector3.one;
			two.transform.localScale = Vector3.one;
			three.transform.localScale = Vector3.one;
			four.transform.localScale = Vector3.one;


			legtra = legs.transform;
			bod_tra = boD.transform;
			boc_tra = boC.transform;

			legs.SetActive (true);
			boC.SetActive (true);
			boD.SetActive (true);

			necko = 0;
			// A near-zero target keeps the tail invisible while FixedUpdate eases toward it.
			legsout = 0.0000001f;

			// After the increment whicty is 1 or 2: 1 gives diri -1, and 2 gives diri 1 and resets
			// the count.
			whicty++;

			if(whicty<1)
			{
				diri = 1;
			}

			if(whicty==1)
			{
				diri = -1;
			}

			if(whicty>1)
			{
				diri = 1;
			whicty = 0;
			}

			//Body Starta
			headtrauma.SetActive (false);
			// Starts 75 units low; FixedUpdate eases the local position back to (0, 0, 120), so
			// the body rises into place.
			myt.localScale = Vector3.one;
			myt.localRotation = Quaternion.Euler (0, necko, 0);
			myt.localPosition = new Vector3 (0, -75, 120);

			// Ring Starta
			ringstand.transform.localScale = Vector3.one;
			ringstand.transform.localPosition = Vector3.zero;
			ringstand.transform.localRotation = Quaternion.identity;
			GameObject sirnoir = transform.GetChild (2).gameObject;
			sirnoir.SetActive (true);
		    //begin
			rinsca = 1;
			rinMat.material = Voltron.cyber.solid;
			rinMesh.mesh = Voltron.cyber.viro_D;


			mas.localPosition = Vector3.zero;
			mas.localScale = Vector3.one;
			mas.localRotation = Quaternion.identity;
			o.transform.localPosition = new Vector3 (0, 0, 15);
			o.transform.localScale = Vector3.one;
			o.transform.localRotation = Quaternion.identity;

			o.GetComponent<MeshRenderer> ().material = grey;
			o.GetComponent<Locked> ().enabled = true;
			o.GetComponent<MeshFilter> ().mesh = Voltron.cyber.viro_shied;

			oo.transform.localPosition = Vector3.zero;
			oo.transform.localScale = Vector3.one;
			oo.transform.localRotation = Quaternion.identity;
	
			oo.GetComponent<MeshRenderer> ().material = grey;
			oo.GetComponent<Locked> ().enabled = true;
			oo.GetComponent<MeshFilter> ().mesh = Voltron.cyber.fake_mesh;

			ooo.transform.localPosition = Vector3.zero;
			ooo.transform.localScale = Vector3.one;
			ooo.transform.localRotation = Quaternion.identity;

			ooo.GetComponent<MeshRenderer> ().material = red;
			ooo.GetComponent<Locked> ().enabled = true;

			o.SetActive (true);
			oo.SetActive (true);
			ooo.SetActive (false);

			o.GetComponent<Locked> ().Viro_Shield (9);
			oo.GetComponent<Locked> ().Viro_Snitch ();

			trainer_neck = transform.parent.transform;

			GameObject head_obj = transform.GetChild (1).gameObject;
			head_obj.SetActive (true);
		
			head_obj.GetComponent<MeshRenderer> ().material = grey;


			ciblow.mesh = voltron.GetComponent<Voltron> ().viro_snitch;
			headtrauma.transform.localPosition = Vector3.zero;
			headtrauma.transform.localScale = Vector3.one;
			headtrauma.transform.localRotation = Quaternion.identity;

			fro = head_obj.transform.GetChild (1).gameObject;
			fro.transform.localPosition = Vector3.zero;
			fro.transform.localScale = Vector3.one;
			fro.transform.localRotation = Quaternion.identity;
			fro.GetComponent<MeshFilter> ().mesh = voltron.GetComponent<Voltron> ().viro_lip;
			fro.GetComponent<MeshRenderer> ().material = grey;
			fro.SetActive (true);
			liptrans = fro.transform;
			GameObject gun = fro.transform.GetChild (0).gameObject;
			gun.GetComponent<MeshFilter> ().mesh = voltron.GetComponent<Voltron> ().viro_gun;
			gun.GetComponent<MeshRenderer> ().material = grey;
			gun.transform.localPosition = Vector3.zero;
			gun.transform.localScale = Vector3.one;
			gun.transform.localRotation = Quaternion.identity;
			gun.SetActive (false);

			bacca = head_obj.transform.GetChild (2).gameObject;
			bacca.transform.localPosition = Vector3.zero;
			bacca.transform.localScale = Vector3.one;
			bacca.transform.localRotation = Quaternion.identity;
			bacca.GetComponent<MeshFilter> ().mesh = voltron.GetComponent<Voltron> ().viro_gun;
			bacca.GetComponent<MeshRenderer> ().material = grey;
			bacca.SetActive (true);
			gunTrans = bacca.transform;
			GameObject backgun = bacca.transform.GetChild (0).gameObject;
			backgun.SetActive (false);
			backgun.transform.localPosition = Vector3.zero;
			backgun.transform.localScale = Vector3.one;
			backgun.transform.localRotation = Quaternion.identity;
			////Lazer Start!
			laztra.localPosition = Vector3.zero;
			laztra.localScale = Vector3.one;
			laztra.localRotation = Quaternion.identity;


			lazer.GetComponent<MeshRenderer> ().material = blue;
			gun.GetComponent<MeshRenderer> ().material = blue;


			// Counters feed DieViro; crackk stays 0 until Virvels runs.
			crackk = 0;
			whip = 0;
			ooneck = 125;
			Fumuo (0);
			cer = 0;
			o.SetActive (true);
			oo.SetActive (true);
			ooo.SetActive (false);

			headspin = 0;
			lazer.SetActive (true);
			fry = 0.0001f;
			// Arms EnterCore; the flag is cleared when the droid dies, in Vrecckt and in DieViro.
			fucktriggerCirco = true;
			// The capsule is a trigger, so contacts with the Core arrive in OnTriggerEnter rather
			// than as collisions.
			mycap.radius = 4.5f;
			mycap.center = new Vector3 (0, 0, 100);
			mycap.height = 200;
			mycap.enabled = true;
			mycap.isTrigger = true;
			get_level = Voltron.cyber.threatlevel;

			hurt = 30;

			// hurt = 30 + 30 * (1 + sup / 20), where sup is the threat level above 10; level 14
			// gives sup 4 and hurt 30 + 36 = 66, and any level up to 10 gives 60.
			float sup = Voltron.cyber.threatlevel - 10;
			if(sup<0) {sup = 0;}
			hurt += hurt * (1 + sup / 20);

			// get_level is capped at 10 after hurt is computed from the raw threat level, so
			// Virvels' ratio never exceeds 1 while hurt keeps growing.
			if (get_level > 9) {
				get_level = 10;
			}

			lazer.GetComponent<MeshFilter> ().mesh = lz;


			droid.GetComponent<Droid> ().TargSet (myt);
			sight.GetComponent<OnSight> ().Normal_Cap_Sight ();

			sight.GetComponent<OnSight> ().Glocky (myt);
			droid.GetComponent<Droid> ().Normal_Aim ();
			droid_core.GetComponent<Core> ().Normal_Core ();



			headtrauma.SetActive (false);
			// Starts the timed chain LegVation, Vation_I, Virvels, each step 0.5 s after the
			// previous.
			Invoke ("LegVation", 0.5f);

			// Lines up the front segment and the three visible segments with the body at its
			// lowered start.
			bigneck.position = myt.position;
			bigneck.rotation = myt.rotation;
			bod_tra.position = bigneck.position;
			boc_tra.position = bigneck.position;
			legtra.position = bigneck.position;
	
			holer.GetComponent<Holes> ().Doom (15, myt);
			// With every speed zero, FixedUpdate keeps the parts still until Vation_II sets them.
			gun_float = 0;
			lip_float = 0;
			cer = 0;
			bigspin = 0;
			nec_speed = 0;

			came.GetComponent<RoboCam> ().Shook (2, 6f, 0.1F);
		
	}

	void FixedUpdate ()
	{
		// The visible segments are pinned to the front segment every step, so only bigneck's
		// motion moves them.
		bod_tra.position = bigneck.position;
		boc_tra.position = bigneck.position;
		legtra.position = bigneck.position;
		// Lerp with factor k * deltaTime moves a fixed share of the remaining gap each step,
		// giving an exponential ease; the same pattern is used for the head, laser, ring and body
		// position.
		legtra.localScale = Vector3.Lerp (legtra.localScale, new Vector3 (legsout, legsout, legsout), 15f * Time.deltaTime);
		viclops.localRotation = Quaternion.Lerp (viclops.localRotation, Quaternion.Euler (ooneck, 0, 0), 9f * Time.deltaTime);

		// cer and bigspin are degrees per second around local y; Vation_II sets them opposite, so
		// the shield holder counter-rotates against the front segment.
		mas.Rotate (new Vector3 (0, cer, 0) * Time.deltaTime);
		bigneck.Rotate (new Vector3 (0, bigspin, 0) * Time.deltaTime);

		// The parent follows the front segment's child point and faces the segment, which carries
		// this body along with the snake.
		trainer_neck.position = bleneck.position;

		trainer_neck.LookAt (bigneck);

		// RotateTowards moves at most nec_speed degrees per second toward yaw necko; with
		// nec_speed 0, as after Starti, the yaw does not change.
		myt.localRotation = Quaternion.RotateTowards (myt.localRotation, Quaternion.Euler (0, necko, 0), nec_speed * Time.deltaTime);

		myt.localPosition = Vector3.Lerp (myt.localPosition, new Vector3 (0, 0, 120), 3 * Time.deltaTime);

		laztra.localScale = Vector3.Lerp (laztra.localScale, new Vector3 (fry, fry, fry), 15f * Time.deltaTime);


		ringstand.transform.Rotate (new Vector3 (0, headspin, 0) * Time.deltaTime);
		laztra.Rotate (new Vector3 (0, 0, headspin) * Time.deltaTime);
		gunTrans.Rotate (new Vector3 (0, 0, gun_float) * Time.deltaTime);
		liptrans.Rotate (new Vector3 (0, 0, lip_float) * Time.deltaTime);
		// Only x and z follow rinsca; y is held at 1.
		ringstand.localScale = Vector3.Lerp (ringstand.localScale, new Vector3 (rinsca, 1, rinsca), 9f * Time.deltaTime);

	}

	void Virvels ()
	{
		// get_level 5 gives ratto 0.5: head spin 600, fume speed 45, big spin 300, neck speed 75
		// and shake 0.25.
		float ratto = (get_level / 10f);

		float heady = 2 + 2 * ratto;
		float head_spin = 400 + 400 * ratto;
		float fume_speed = 30 + 30 * ratto;
		float big_spin = 200 + 200 * ratto;
		float neck_speed = 50 + 50 * ratto;
		float shaka = 0.5f * ratto;

		// The integer Range excludes its maximum, giving 2 to 5 steps, so crackk is 3 to 6 and the
		// turn step 180 / steps is 90, 60, 45 or 36 degrees.
		int turn_steps = UnityEngine.Random.Range (2, 6);

		o.GetComponent<Locked> ().Viro_Shield (turn_steps-1);
	
		crackk = 1 + turn_steps;
		float mover = 180f / turn_steps;
		mrovers = mover;
		mrovers *= diri;
		Vation_II (head_spin, fume_speed, big_spin, neck_speed, shaka);
		vasters = turn_steps - 1;
	}

	void LegVation ()
	{
		legsout = 1;
 
		o.GetComponent<MeshRenderer> ().material = red;
		oo.GetComponent<MeshRenderer> ().material = grey;
		legs.GetComponent<MeshFilter> ().mesh = Voltron.cyber.viro_legs;

		boD.GetComponent<MeshFilter> ().mesh = Voltron.cyber.viro_D;
		boC.GetComponent<MeshFilter> ().mesh = Voltron.cyber.viro_C;
			
		holer.GetComponent<Holes> ().Doom (15, myt);
		bod_tra.position = bigneck.position;
		boc_tra.position = bigneck.position;
		legtra.position = bigneck.position;
		legtra.rotation = ringstand.transform.rotation;
		bod_tra.rotation = ringstand.transform.rotation;
		boc_tra.rotation = ringstand.transform.rotation;

		//Before
		ringstand.transform.localScale = new Vector3 (0.0000001f, 0.0000001f, 0.00000001f);

		// Range gives 2, 3 or 4, and the checks keep it there, selecting mesh Viro_R2, Viro_R3 or
		// Viro_R4.
		int rinnum = UnityEngine.Random.Range (2,5);
		if(rinnum<3)
		{
			rinnum = 2;
		}
		if(rinnum>3)
		{
			rinnum = 4;
		}

		rinMat.material = Voltron.cyber.white;
		rinMesh.mesh = Voltron.cyber.Cash_Mesh("Viro_R" + rinnum);

		// Plays the charge sound once before Vation_II switches the source to the looping laser
		// clip.
		lazerSound.loop = false;
		lazerSound.clip = v_charge;
		lazerSound.volume = 0.35f;
		lazerSound.pitch = 1;
		lazerSound.Play ();


		Invoke ("Vation_I", 0.5f);

	}

	void Vation_I ()
	{
		ooneck = 0;
		Invoke ("Virvels", 0.5f);
	}

	void Vation_II (float headspi, float fumo, float bigo, float nespedo, float shooko)
	{
		fry = 1;
		droid.GetComponent<Droid> ().Viro_Circ (get_level / 10f, diri);
		// Spin speeds are multiplied by diri, so alternate spawns turn the opposite way.
		headspin = headspi * diri;

		Eye_Particle (headtrauma);
		Fumuo (fumo);

		came.GetComponent<RoboCam> ().Slammed ();
		came.GetComponent<RoboCam> ().Shook (3 + shooko, 3f + shooko, 0.5f + shooko);
	
		bacca.GetComponent<MeshRenderer> ().material = blue;
		fro.GetComponent<MeshRenderer> ().material = blue;

		// cer takes bigo with the opposite sign to bigspin; both are kept in cerstack and bigstack
		// below.
		cer = -bigo * diri;
		bigspin = bigo * diri;
		nec_speed = nespedo;
		lazerSound.loop = true;
		lazerSound.clip = v_laser;
		lazerSound.volume = 0.35f;
		lazerSound.pitch = 1;
		lazerSound.Play ();

		// headspin * diri equals headspi because diri squared is 1, so from the 0 set in Starti
		// the lip spins at -headspi and the gun at +headspi.
		lip_float -= headspin * diri;
		gun_float = headspin * diri;

		cerstack = cer;
		bigstack = bigspin;
		rinsca = 1.5f;
	}

	/// <summary>
	/// Plays the laser clip once, not looping, at full volume, unlike the quieter looping setup in
	/// Vation_II.
	/// </summary>
	void Lazer_Norm ()
	{
		lazerSound.loop = false;
		lazerSound.clip = v_laser;
		lazerSound.volume = 1f;
		lazerSound.pitch = 1;
		lazerSound.Play ();
	}

	void DieViro ()
	{
		// Stops any pending chain step, Fry_Back or SpeeeReeto before the reward is paid.
		CancelInvoke ();

		// Reward = 2 + 5 * level / 10 + crackk / 7; level 10 and crackk 6 give 7.857, rounded to 8
		// bits.
		float reward = 2;
		reward += 5 * (get_level / 10f);
		reward += 1 * (crackk / 7f);

		int bits = Mathf.RoundToInt (reward);

		// Passes the share of turn steps not matched by Vulio_Snitch calls: crackk 4 with whip 1
		// gives 0.75.
		dashy.GetComponent<DashBoard> ().Gloc_Pair (1f*(crackk - whip) / crackk);
		dashy.GetComponent<DashBoard> ().BitUp (bits);
			
		sight.GetComponent<OnSight> ().GloCancelled ();
		fucktriggerCirco = false;
		Voltron.cyber.Viro_IsDead ();
		holer.GetComponent<Holes> ().Doom (16, myt);
		latrin.GetComponent<Trainer> ().Resurection (5);
		voltron.GetComponent<Voltron> ().Pointer (10);
		droid.GetComponent<Droid> ().BloomBack (110);
		droid.GetComponent<Droid> ().Vecko (0, 0, 40);
			
		legs.SetActive (false);
		boC.SetActive (false);
		boD.SetActive (false);
	}



	/// <summary>
	/// Public entry that advances the target yaw by one turn step; FixedUpdate then turns toward it
	/// at nec_speed.
	/// </summary>
	public void Dito ()
	{
		necko += mrovers;
	}

	public void Vrecckt ()
	{
		// Drops every pending Invoke, including the spawn chain, so only the two-stage death
		// sequence remains.
		CancelInvoke ();
		Invoke ("Vrecckt_I", 0.15f);
		// Disabling the capsule stops further core triggers.
		mycap.enabled = false;
		mycap.isTrigger = false;
		fucktriggerCirco = false;
		dashy.GetComponent<DashBoard> ().Imp_Reset ();
	}

	public void Vrecckt_I ()
	{
		CancelInvoke ();
		Invoke ("DieViro", 0.15f);
		holer.GetComponent<Holes> ().Doom (17, myt);
		// Hides the head and everything under it, including the laser and eye particles.
		GameObject meng = transform.GetChild (1).gameObject;
		meng.SetActive (false);
	}

	public void Vulio_Snitch ()
	{
		// Cancelling first restarts the 0.1 s timer, so rapid calls keep the ring pulsed at scale
		// 2 until 0.1 s after the last one.
		CancelInvoke ("Fry_Back");
		necko += mrovers;
		came.GetComponent<RoboCam> ().Shook (3, 3, 0.5f);
		rinsca = 2;
		dashy.GetComponent<DashBoard> ().Chokeed ();
		Invoke ("Fry_Back", 0.1f);
		whip++;
	}

	void Fry_Back()
	{
		rinsca = 1.5f;
	}


	void OnTriggerEnter(Collider other)
	{
		// Only objects tagged Core count; any other trigger contact is ignored.
		if (other.gameObject.CompareTag ("Core")) {
			EnterCore ();
			return;
		}
	}

	void EnterCore()
	{
		if (fucktriggerCirco) {
			Killing_Droid ();
		}

	}

	void Killing_Droid()
	{
		// Flipping diri first means the necko set below points to the opposite side from the
		// previous hit.
		diri *= -1;
		dashy.GetComponent<DashBoard> ().Chokeed ();
		// Viro_Rekt takes this spawn's damage and reports whether the droid died.
		bool droid_dead = droid.GetComponent<Droid> ().Viro_Rekt (hurt);
		if (!droid_dead) {
			// Because diri squared is 1, cer becomes -1.5 * cer + cerstack and bigspin 2.5 *
			// bigspin; with cer = cerstack = -300 and bigspin 300 that is 150 and 750, reversed
			// and sped up until SpeeeReeto runs 1 s later.
			float ceny = -(cer * 1.5f * diri);
			float bigy = bigspin * 1.5f * diri;

			cer = ceny * diri + cerstack;
			bigspin = bigy * diri + bigstack;
			o.GetComponent<Locked> ().Viro_Chill ();
			Invoke ("SpeeeReeto", 1);
			necko = 90 * diri;
			return;
		}
		// Droid died: all motion stops and the cleared flag blocks further core hits.
		necko = 0;
		mrovers = 0;
		cer = 0;
		bigspin = 0;
		nec_speed = 0;
		sight.GetComponent<OnSight> ().GloCancelled ();
		droid.GetComponent<Droid> ().Rekt_Mesh (droid_k_B,droid_k_C);
		voltron.GetComponent<Voltron> ().Viro_Killed_Droid ();
		fucktriggerCirco = false;

	}

	/// <summary>
	/// Restores the speeds saved in Vation_II once the 1 s reaction from Killing_Droid ends.
	/// </summary>
	void SpeeeReeto ()
	{
		cer = cerstack;
		bigspin = bigstack;
		o.GetComponent<Locked> ().Viro_Reto ();
	}

	void Fumuo(float fume_speed)
	{
		// The system is switched off and stopped, reconfigured, then played and switched on again,
		// so each call restarts the emission with the new speed.
		fumes.SetActive (false);
		ParticleSystem fumaster = fumes.GetComponent<ParticleSystem> ();
		ParticleSystemRenderer fum = fumes.GetComponent<ParticleSystemRenderer> ();


		fumaster.Stop ();
		ParticleSystem.MainModule main = fumaster.main;




		main.loop = true; 

		ParticleSystem.RotationOverLifetimeModule rot = fumaster.rotationOverLifetime;
		rot.enabled = true;

		main.startRotation3D = true;
		main.startSize = new ParticleSystem.MinMaxCurve (133, 222);
		main.startRotationX = new ParticleSystem.MinMaxCurve(0.0f, 360.0f);
		main.startRotationY = new ParticleSystem.MinMaxCurve(0.0f, 360.0f);
		main.startRotationZ = new ParticleSystem.MinMaxCurve(0.0f, 360.0f);

		ParticleSystem.EmissionModule em = fumaster.emission;
		em.rateOverTime = 111;
		main.maxParticles = 111;


		// Start speed ranges from fume_speed to 44 + 3 * fume_speed: 0 to 44 from Starti, and 45
		// to 179 at fume speed 45.
		main.startSpeed = new ParticleSystem.MinMaxCurve(fume_speed, 44+fume_speed*3);

		ParticleSystem.ShapeModule sm = fumaster.shape;
		sm.angle = 90;
		sm.arc = 360;
		sm.radius = 20;
		fum.mesh = particles;
		fum.material = white;

		fumes.transform.localPosition = new Vector3 (0, -40, 0);
		fumes.transform.localRotation = Quaternion.Euler (90, 0, 0);

		fumaster.Play ();

		fumes.SetActive (true);
	}

	void Eye_Particle(GameObject bleeder)
	{
		ParticleSystem.MainModule main = lablee.main;
		ParticleSystemRenderer fum = bleeder.GetComponent<ParticleSystemRenderer> ();


		ParticleSystem.RotationOverLifetimeModule rot = lablee.rotationOverLifetime;
		rot.enabled = false;

		// Local simulation keeps the particles tied to the spinning head, and the speed of 1333
		// with a 1 degree cone makes a narrow stream.
		main.simulationSpace = ParticleSystemSimulationSpace.Local;
		main.startRotation3D = true;
		fum.mesh = Voltron.cyber.striker_bullets;
		fum.material = blue;
		main.startSize = new ParticleSystem.MinMaxCurve (1, 3);
		main.startRotationX = 0.0f;
		main.startRotationY = 0.0f;
		main.startRotationZ = 0.0f;

		ParticleSystem.EmissionModule em = lablee.emission;
		em.rateOverTime = 111;
		main.maxParticles = 111;


		main.startSpeed = 1333;

		ParticleSystem.ShapeModule sm = lablee.shape;
		sm.angle = 1;
		sm.arc = 360;
		sm.radius = 5;


		bleeder.transform.localPosition = new Vector3 (0, 0, 40);
		bleeder.transform.localRotation = Quaternion.identity;

		bleeder.SetActive (true);
	}
}
