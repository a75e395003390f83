/*
 * Runs an enemy that, on every enable, rebuilds its child hierarchy, rolls random meshes, a shield
 * count and a spin speed scaled by the global threat level, then glides and spins toward target
 * values each physics step. Most methods never move anything directly: they set targets (sides,
 * stick, staling, fry, cer, headspin, hx, hz) that FixedUpdate eases toward. Trigger contacts with
 * a "Bull" or the "Core" drive a small state machine built on the counters protec and baling and
 * on delayed Invoke calls. A caught bull charges up to a laser pierce, each shield loss knocks it
 * sideways, and losing the last shield schedules its death and reward. Spin speed cer is often
 * zeroed or altered, and Sorb, CircNorm and Its_Over_Droid restore it from cerstack.
 */
using UnityEngine;

public class Circo : MonoBehaviour {

	private GameObject circa;
	private Transform myt, mas;
	/// <summary>
	/// Spin speed in degrees per second for the shield holder and front plate; headspin is kept at
	/// its negation. It is set to 215 in Starti and then scaled by Cirvels.
	/// </summary>
	public float cer;
	private GameObject o,oo,ooo;
	/// <summary>
	/// Base spin that Cirvels computes; Sorb, CircChange, CircNorm and Its_Over_Droid reset cer
	/// from it after it has been zeroed or altered.
	/// </summary>
	private float cerstack;
	private GameObject holer;
	/// <summary>
	/// Number of shields still standing: 1, 2 or 3 from ProXX, decremented by ShieldLoss. Values
	/// below 1 send Rings to Riddled instead of the catch sequence.
	/// </summary>
	private int protec;
	private GameObject sight;
	/// <summary>
	/// While true, bull and core contacts are handled; cleared once the droid is killed or this
	/// enemy dies.
	/// </summary>
	private bool fucktriggerCirco;
	private float spedo;


	/// <summary>
	/// True from the moment GotCer triggers a pierce until DonePierce; while set, Chogi, Sorb and
	/// SideReturn do nothing.
	/// </summary>
	private bool fencing;
	private GameObject dashy;
	/// <summary>
	/// crackk sums every force value handed to the shields by SX, SXX and SXXX; whip counts bull
	/// catches. DieCirco uses both for the reward.
	/// </summary>
	private int crackk,whip;
	public int get_level;

	private Mesh shd,lz,bu,rin,frontMesh, backMesh, lipMesh, droid_k_B, droid_k_C, right_blow, left_blow, particles;
	private GameObject t;
	/// <summary>
	/// Target local z that FixedUpdate eases toward, e.g. 150 at rest and 50 during a pierce.
	/// </summary>
	public float stick;
	private GameObject latrin;
	private GameObject voltron;
	private GameObject lazer;
	private Transform laztra;
	/// <summary>
	/// Target z scale of the laser; FixedUpdate lerps the laser scale toward (1, 1, fry).
	/// </summary>
	private float fry;
	private GameObject came;

	private GameObject droid;
	private Transform droidform;
	private GameObject bula;

	private CapsuleCollider mycap;

	private GameObject droid_core;

	/// <summary>
	/// sides is the target local x. staling is the target uniform ball scale. baling is the charge
	/// counter stepped by GotCer, which picks the charge stage.
	/// </summary>
	private float sides;
	private float staling;
	private int baling;

	private Transform ringstand;

	private float headspin;
	private Transform head;
	private float hx,hz;

	private GameObject headtrauma;

	private MeshRenderer mimes;

	private MeshRenderer l,ll,lll,lazMat;
	private MeshFilter fr, ba, lii,lazMesh;

	private Material red, grey, blue, white;

	private Transform front,back, ball;

	private AudioSource lazerSound;
	private AudioClip c_charge, c_laser;


	private ParticleSystem lablee;
	private ParticleSystemRenderer lablee_M;
	private GameObject fumes;

	private MeshFilter ciblow;

	private float hurt;

	/// <summary>
	/// Every lookup below relies on a fixed child order: 0 is the shield holder with three shield
	/// children, 1 is the head (children 0 particles, 1 front with a ball child, 2 back with a lip
	/// child, 3 laser), 2 is the ring and 3 is the fumes. This object also needs a parent and a
	/// CapsuleCollider.
	/// </summary>
	void Awake (){
	came = GameObject.FindGameObjectWithTag("MainCamera");
	holer = GameObject.FindGameObjectWithTag("Hole");

	voltron = GameObject.FindGameObjectWithTag("Voltron");
	droid = GameObject.FindGameObjectWithTag("Volt");
	sight = GameObject.FindGameObjectWithTag("Field");
	droid_core = GameObject.FindGameObjectWithTag("Core");
	t=this.transform.GetChild(0).gameObject;
	o=t.transform.GetChild(0).gameObject;
	oo=t.transform.GetChild(1).gameObject;
	ooo=t.transform.GetChild(2).gameObject;

	GameObject head_obj = this.transform.GetChild(1).gameObject;

	head = head_obj.GetComponent<Transform>();

	headtrauma = head_obj.transform.GetChild(0).gameObject;

	GameObject front_obj = head_obj.transform.GetChild(1).gameObject;
	front = front_obj.GetComponent<Transform>();
	GameObject ball_G = front_obj.transform.GetChild(0).gameObject;
	ball_G.GetComponent<MeshFilter> ().mesh = voltron.GetComponent<Voltron>().circo_ball;
	ball = ball_G.GetComponent<Transform>();

	GameObject back_obj = head_obj.transform.GetChild(2).gameObject;
	GameObject lip_obj = back_obj.transform.GetChild(0).gameObject;
	l = lip_obj.GetComponent<MeshRenderer>();
	ll = front_obj.GetComponent<MeshRenderer>();
	lll = back_obj.GetComponent<MeshRenderer>();

	lii = lip_obj.GetComponent<MeshFilter>();
	fr = front_obj.GetComponent<MeshFilter>();
	ba = back_obj.GetComponent<MeshFilter>();

	back = back_obj.GetComponent<Transform>();

	GameObject RingO = this.transform.GetChild(2).gameObject;
	ringstand = RingO.GetComponent<Transform>();
	lazer = head_obj.transform.GetChild(3).gameObject;

	lazerSound = lazer.GetComponent<AudioSource> ();

	myt = this.GetComponent<Transform> ();
	latrin = this.transform.parent.gameObject;
	mas = t.GetComponent<Transform> ();

	laztra = lazer.GetComponent<Transform> ();
	droidform = droid.GetComponent<Transform> ();
	mycap = this.GetComponent<CapsuleCollider> ();

	red = voltron.GetComponent<Voltron>().red;
	grey = voltron.GetComponent<Voltron>().grey;
	blue = voltron.GetComponent<Voltron>().blue;

	mimes = head_obj.GetComponent <MeshRenderer> ();

	lablee = headtrauma.GetComponent <ParticleSystem> ();
	lablee_M = headtrauma.GetComponent <ParticleSystemRenderer> ();

	c_laser = Voltron.cyber.c_laser;
	c_charge = Voltron.cyber.c_charge;

	fumes = myt.GetChild(3).gameObject;

	lz = Voltron.cyber.cli;
	bu = Voltron.cyber.Get_Bullet ();

	lazMat = lazer.GetComponent <MeshRenderer>();
	lazMesh = lazer.GetComponent <MeshFilter>();
	droid_k_B = voltron.GetComponent<Voltron>().csdb;
	droid_k_C = voltron.GetComponent<Voltron>().csdc;

	particles = voltron.GetComponent<Voltron>().particles;

	right_blow = voltron.GetComponent<Voltron>().right_blow;
	left_blow = voltron.GetComponent<Voltron>().left_blow;

	ciblow = head_obj.GetComponent<MeshFilter>();
	dashy = GameObject.FindGameObjectWithTag ("MotherBoard").transform.GetChild (0).gameObject; 

	white = voltron.GetComponent<Voltron>().white;

	}

	void OnEnable() {
	Starti ();
	}

	/// <summary>
	/// Resets the enemy for reuse. If Voltron.cyber.Log() is false, the object switches itself off
	/// and nothing else runs.
	/// </summary>
	void Starti () {
		if (Voltron.cyber.Log () == false) {
			this.gameObject.SetActive (false);
		}
		else {

	headtrauma.SetActive (false);

	myt.localScale = Vector3.one;
	myt.localRotation = Quaternion.identity;

	ball.localPosition = new Vector3 (0f, 0f, 12f);

	ringstand.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
	ringstand.localPosition = new Vector3 (0f, -20f, 0f);
	ringstand.localRotation = Quaternion.identity;

	mas.localPosition = Vector3.zero;
	mas.localScale = Vector3.one;
	mas.localRotation = Quaternion.identity;


	o.transform.localPosition = Vector3.zero;
	o.transform.localScale = Vector3.one;
	o.transform.localRotation = Quaternion.identity;
	o.GetComponent<MeshRenderer> ().material = red;
	o.GetComponent<Locked>().enabled = true;


	oo.transform.localPosition = Vector3.zero;
	oo.transform.localScale = Vector3.one;
	oo.transform.localRotation = Quaternion.identity;
	oo.GetComponent<MeshRenderer> ().material = red;
	oo.GetComponent<Locked>().enabled = true;


	ooo.transform.localPosition = Vector3.zero;
	ooo.transform.localScale = Vector3.one;
	ooo.transform.localRotation = Quaternion.identity;
	ooo.GetComponent<MeshRenderer> ().material = red;
	ooo.GetComponent<Locked>().enabled = true;

   	o.SetActive (true);
		oo.SetActive (true);
		ooo.SetActive (true);

	// Circo_Form runs while the shields are active. They are hidden right after, and ProXX
	// (through Cirvels) reactivates only the ones in use.
	o.GetComponent<Locked>().Circo_Form();
	oo.GetComponent<Locked>().Circo_Form();
	ooo.GetComponent<Locked>().Circo_Form();

		o.SetActive (false);
		oo.SetActive (false);
		ooo.SetActive (false);

		GameObject head_obj = this.transform.GetChild (1).gameObject;

		head.localPosition = Vector3.zero;
		head.localScale = Vector3.one;
		head.localRotation = Quaternion.identity;
		mimes.material = grey;


		ciblow.mesh = voltron.GetComponent<Voltron>().circo;

		head_obj.SetActive (true);

		headtrauma.transform.localPosition = Vector3.zero;
		headtrauma.transform.localScale = Vector3.one;
		headtrauma.transform.localRotation = Quaternion.identity;

		GameObject front_obj = head_obj.transform.GetChild (1).gameObject;
		front_obj.SetActive (true);
		front_obj.transform.localPosition = Vector3.zero;
		front_obj.transform.localScale = Vector3.one;
		front_obj.transform.localRotation = Quaternion.identity;

		GameObject ball_obj = front_obj.transform.GetChild (0).gameObject;
		ball_obj.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().circo_ball;
		ball_obj.GetComponent<MeshRenderer>().material = blue;
		ball_obj.transform.localPosition = new Vector3(0f,0f,12f);
		ball_obj.transform.localScale = Vector3.one;
		ball_obj.transform.localRotation = Quaternion.identity;
		ball_obj.SetActive (true);

		GameObject back_obj = head_obj.transform.GetChild (2).gameObject;
		back_obj.SetActive (true);
		back_obj.transform.localPosition = Vector3.zero;
		back_obj.transform.localScale = Vector3.one;
		back_obj.transform.localRotation = Quaternion.identity;

		GameObject lip_obj = back_obj.transform.GetChild (0).gameObject;
		lip_obj.SetActive (true);
		lip_obj.transform.localPosition = Vector3.zero;
		lip_obj.transform.localScale = Vector3.one;
		lip_obj.transform.localRotation = Quaternion.identity;


		laztra.localPosition = Vector3.zero;
		laztra.localScale = Vector3.one;
		laztra.localRotation = Quaternion.identity;


		// Spawns far ahead, at z between 280 and 320 and x within ±20; FixedUpdate then pulls it
		// toward (sides, 0, stick) = (0, 0, 150).
		myt.localPosition = new Vector3 (Random.Range (-20f,20f), 0f, Random.Range (320f,280f));

		lazer.GetComponent<MeshRenderer>().material = blue;
		ball_obj.GetComponent<MeshRenderer>().material = blue;

		crackk = 0;
		whip = 0;
		Fumuo ();
		// cer must be 215, get_level must be set and ShieldSelect must have filled shd before
		// Cirvels runs, because Cirvels scales cer and ShieldClothes applies shd.
		cer = 215;
		cerstack = cer;
		o.SetActive (false);
		oo.SetActive (false);
		ooo.SetActive (false);

		headspin = 0f;

		get_level = Voltron.cyber.threatlevel;
		// Capped at 10 so the level term in Cirvels adds at most 1 to the multiplier.
		if (get_level > 9) {
			get_level = 10;
		}

		RingSelect ();

		lazer.SetActive (true);
		ShieldSelect ();

		stick = 150f;

		Cirvels ();

		fry = 0.0001f;
		laztra.localScale = new Vector3 (1f, 1f, 0.001f);

		fucktriggerCirco = true;

		mycap.radius = 7.0f;
		mycap.center = Vector3.zero;
		mycap.height = 1f;
		mycap.enabled = true;
		mycap.isTrigger = true;

		fencing = false;

		// Damage sent to Circo_Rekt. Up to threat level 10, wl is 0, so hurt = 20 + 20·1 = 40; at
		// level 30, wl = 20 and hurt = 20 + 20·2 = 60.
		hurt = 20f;
		float wl = Voltron.cyber.threatlevel - 10f;
		if (wl < 0) {
			wl = 0f;
		}
		hurt = hurt + hurt * (1f+wl/20f);

		sides = 0f;
		staling = 1f;
		// Starting at -7 keeps GotCer from counting up until something sets baling to -3 or higher
		// (Hitted, LazDone, ShieldLoss, Rings).
		baling = -7;
		CancelInvoke ("Shimmer");
		hz = 0;
		hx = 0;

		spedo = 3f;

		mimes.material = grey;

		FrontSelect();
		BackSelect();
		LipSelect();

		fr.mesh = frontMesh;
		ba.mesh = backMesh;
		lii.mesh = lipMesh;

		l.material = grey;
		ll.material = grey;
		lll.material = grey;

		lazer.GetComponent<MeshFilter>().mesh = lz;
		droid.GetComponent<Droid> ().TargSet (myt);
		sight.GetComponent<OnSight> ().Normal_Cap_Sight ();
		sight.GetComponent<OnSight> ().Glocky (myt);
		droid.GetComponent<Droid> ().Normal_Aim ();
		droid_core.GetComponent<Core> ().Normal_Core ();

		// The droid receives three scaled copies of the spin (0.5, 0.35 and 0.3 of cer). Every
		// later change of cer's direction or size repeats this call.
		droid.GetComponent<Droid> ().Circo_Ling (cer*0.5f, cer*.35f, cer*0.3f);


		headtrauma.SetActive (false);
		}
	}



	/// <summary>
	/// Time.deltaTime inside FixedUpdate is the fixed step, so each Lerp moves a fixed fraction per
	/// step. With spedo 15 and a 0.02 s step, the position closes 30% of the gap each step; a
	/// factor above 1 clamps to an instant snap.
	/// </summary>
	void FixedUpdate (){
		mas.Rotate(new Vector3(0, cer, 0)* Time.deltaTime);
		ringstand.Rotate(new Vector3(0, headspin, 0)* Time.deltaTime);


		// The head turns to face the droid every step, so any offset from hx and hz still keeps it
		// aimed.
		head.LookAt (droidform);

		myt.localPosition = Vector3.Lerp(myt.localPosition, new Vector3 (sides, 0, stick), spedo * Time.deltaTime);
		head.localPosition = Vector3.Lerp(head.localPosition, new Vector3 (hx, 0, hz), 15f * Time.deltaTime);
		laztra.localScale = Vector3.Lerp (laztra.localScale, new Vector3 (1, 1, fry), 5f * Time.deltaTime);

		front.Rotate (new Vector3 (0, 0, cer) * Time.deltaTime);
		back.Rotate (new Vector3 (0, 0, headspin) * Time.deltaTime);
		ball.localScale = Vector3.Lerp (ball.localScale, new Vector3 (staling, staling, staling), 5f * Time.deltaTime);
	}

	/// <summary>
	/// Builds the final spin. Example: level 5 and ling 0.05 give rando 1.55, so cer = 215·1.55 =
	/// 333.25. With Solo and celso 0.05, the bonus is 333.25·0.35 ≈ 116.6, giving cer ≈ 449.9. Trio
	/// (protec 3) gets no bonus.
	/// </summary>
	void Cirvels(){
		float rando = 1f;
		float crats = ((float)get_level/10);
		float ling = Random.Range (0f, 0.1f);
		float celso = Random.Range (0f, 0.1f);
		// ProXX must run before the bonus checks because it sets protec.
		ProXX ();
		rando = 1f + crats + ling;
		float duo_bonus = 1f;
		float duo_rate = 0.15f + celso;
		float solo_bonus = 1f;
		float solo_rate = 0.30f + celso;
		cer = cer * rando;

		solo_bonus = cer * solo_rate;
		duo_bonus = cer * duo_rate;

		if (protec == 1) {
			cer = cer + solo_bonus;
		}
		if (protec == 2) {
			cer = cer + duo_bonus;
		}

		cerstack = cer;

		lazer.GetComponent<MeshFilter> ().mesh = lz;
		ShieldClothes ();

		headspin = cer * -1;

		lazerSound.loop = false;
	}

	/// <summary>
	/// Picks the shield layout from 0..7: Trio on 0 and 5 (2 in 8), Duo on 1, 4 and 6 (3 in 8),
	/// Solo on 2, 3 and 7 (3 in 8).
	/// </summary>
	void ProXX (){
		int prax = Random.Range (0, 8);
		if (prax < 1) {
			Trio ();
		} 
		if (prax == 1) {
			Duo ();
		} 
		if (prax == 2) {
			Solo ();
		} 
		if (prax == 3) {
			Solo ();
		} 
		if (prax == 4) {
			Duo ();
		} 
		if (prax == 5) {
			Trio ();
		} 
		if (prax == 6) {
			Duo ();
		} 
		if (prax == 7) {
			Solo ();
		} 
		if (prax > 7) {
			Duo ();
		} 
	}

	/// <summary>
	/// Force for the first shield: 3·(level/10) plus a random 2..5, rounded. At level 10 with a
	/// roll of 3.4, this gives 6.4, rounded to 6. SXX uses factor 2 and SXXX factor 1 with a 1..4
	/// roll, so later shields are weaker.
	/// </summary>
	void SX (){
		float krak = 1f;
		krak = 3f*(get_level/10f);
		float bidi = Random.Range (2f, 5f);
		krak = krak + bidi;
		int bido = Mathf.RoundToInt (krak);
		o.GetComponent<Locked> ().IntForce (bido);
		// Every force given out is added to crackk, which feeds DieCirco's reward and ratio.
		crackk = crackk + bido;
	}
	void SXX (){
		float krak = 1f;
		krak = 2f*(get_level/10f);
		float bidi = Random.Range (2f, 5f);
		krak = krak + bidi;
		int bido = Mathf.RoundToInt (krak);
		oo.GetComponent<Locked> ().IntForce (bido);
		crackk = crackk + bido;
	}
	void SXXX (){
		float krak = 1f;
		krak = 1f*(get_level/10f);
		float bidi = Random.Range (1f, 4f);
		krak = krak + bidi;
		int bido = Mathf.RoundToInt (krak);
		ooo.GetComponent<Locked> ().IntForce (bido);
		crackk = crackk + bido;
	}

	void Solo (){
		protec = 1;
		o.SetActive (true);
		oo.SetActive (false);
		ooo.SetActive (false);
		t.SetActive (true);
		t.transform.localRotation = Quaternion.identity;

		o.transform.localPosition = new Vector3 (0f, 0f, 20f);
		o.transform.localRotation = Quaternion.identity;

		SX ();
	}

	void Duo (){
		protec = 2;
		o.SetActive (true);
		oo.SetActive (true);
		ooo.SetActive (false);
		t.SetActive (true);
		t.transform.localRotation = Quaternion.identity;

		o.transform.localRotation = Quaternion.Euler (0f, 180f, 0f);
		o.transform.localPosition = new Vector3 (0f, 0f, -20f);

		oo.transform.localRotation = Quaternion.identity;
		oo.transform.localPosition = new Vector3 (0f, 0f, 20f);

		SX ();
		SXX ();
	}

	/// <summary>
	/// The three shields sit 120° apart on a circle of radius 20, at (0,-20), (-17.32,10) and
	/// (17.32,10), each turned to face outward (180°, 300°, 60°).
	/// </summary>
	void Trio (){
		protec = 3;
		o.SetActive (true);
		oo.SetActive (true);
		ooo.SetActive (true);
		t.SetActive (true);
		t.transform.localRotation = Quaternion.identity;

		o.transform.localRotation = Quaternion.Euler (0f, 180f, 0f);
		o.transform.localPosition = new Vector3 (0f, 0f, -20f);

		oo.transform.localRotation = Quaternion.Euler (0f, 300f, 0f);
		oo.transform.localPosition = new Vector3 (-17.32051f, 0, 10);

		ooo.transform.localRotation = Quaternion.Euler (0f, 60f, 0f);
		ooo.transform.localPosition = new Vector3 (17.32051f, 0, 10);

		SX ();
		SXX ();
		SXXX ();
	}

	/// <summary>
	/// Advances the charge. From baling -1, successive calls reach 0 and 1 (all grey), 2 (lip
	/// blue), 3 (front too), 4 (all blue), then 5, which fires the pierce. Each counted step also
	/// grows the ball target scale by 1.
	/// </summary>
	public void GotCer(){
		if (baling >= -3) {
			staling = staling + 1;
			baling = baling + 1;
		}
		if (baling < 2) {
			Chogi ();
			l.material = grey;
			ll.material = grey;
			lll.material = grey;
		}
		if (baling == 2) {
			Chogi ();
			l.material = blue;
			ll.material = grey;
			lll.material = grey;
		}
		if (baling == 3) {
			Chogi ();
			l.material = blue;
			ll.material = blue;
			lll.material = grey;
		}
		if (baling == 4) {
			Chogi ();
			l.material = blue;
			ll.material = blue;
			lll.material = blue;
		}
		// Pierce stage: spin stops, pending Sorb and LazDone are cancelled, and baling drops back
		// to -3. Pierce fires 0.1 s later and moves the enemy toward z 260 in the meantime.
		if (baling > 4) {
			fencing = true;
			ball.localScale = new Vector3 (7, 7, 7);
			CancelInvoke ("Sorb");
			CancelInvoke ("LazDone");
			cer = 0;
			headspin = cer * -1;
			fry = 0.01f;
			staling = 7;
			baling = -3;
			Invoke ("Pierce", 0.1f);
			o.GetComponent<MeshRenderer> ().material = blue;
			oo.GetComponent<MeshRenderer> ().material = blue;
			ooo.GetComponent<MeshRenderer> ().material = blue;
			spedo = 4f;
			stick = 260f;
			l.material = blue;
			ll.material = blue;
			lll.material = blue;
		}
	
	}

	/// <summary>
	/// Plays the charge sound on every GotCer step that is not the pierce step, unless a pierce is
	/// already underway.
	/// </summary>
	void Chogi(){
		if (fencing == false) {


		lazerSound.clip = c_charge;
		lazerSound.volume = 1.0f;
		lazerSound.pitch = 1.0f;
		lazerSound.Play ();
		}
	}

	/// <summary>
	/// Returns the charge and the laser target to rest and shrinks the trigger back to normal.
	/// </summary>
	void LazDone(){
		staling = 1;
		baling = -1;
		sides = 0;
		fry = 0.001f;
		l.material = grey;
		ll.material = grey;
		lll.material = grey;
		headtrauma.SetActive(false);
		Cap_Norm();

	}

	/// <summary>
	/// Normal trigger: radius 7. Cap_La widens it to radius 66 and height 5 while a laser is out.
	/// </summary>
	void Cap_Norm(){
		mycap.radius = 7.0f;
		mycap.center = Vector3.zero;
		mycap.height = 1f;
		mycap.enabled = true;
		mycap.isTrigger = true;
	}

	void Cap_La(){
		mycap.radius = 66.0f;
		mycap.center = Vector3.zero;
		mycap.height = 5f;
		mycap.enabled = true;
		mycap.isTrigger = true;
	}

	void Lazer_Norm(){
		lazMat.material = blue;
		lazMesh.mesh = lz;
		laztra.localPosition = Vector3.zero;
	}

	/// <summary>
	/// Red bullet-mesh laser pushed 25 units forward at full length (fry 1), with the wide trigger.
	/// </summary>
	void Lazer_Catcher(){
		lazMat.material = red;
		lazMesh.mesh = bu;
		laztra.localPosition = new Vector3 (0, 0, 25);
		laztra.localScale = Vector3.one;
		fry = 1f;
		Cap_La ();
	}

	/// <summary>
	/// Starts the laser almost flat but 3 units wide, and fry 1 makes FixedUpdate stretch it out.
	/// </summary>
	void Lazer_Pierce(){
		lazMat.material = blue;
		lazMesh.mesh = lz;
		laztra.localPosition = Vector3.zero;
		laztra.localScale = new Vector3 (3, 3, 0.00001f);
		fry = 1f;
	}
	void Lazer_After_Pierce(){
		lazMat.material = blue;
		lazMesh.mesh = bu;
		laztra.localPosition = Vector3.zero;
		laztra.localScale = new Vector3 (1, 1, 0.00001f);
		// Near-zero fry makes the laser collapse back toward zero length.
		fry = 0.000000015f;
	}

	/// <summary>
	/// Restores spin after a pause. It is ignored during a pierce, and DonePierce clears fencing
	/// before a later Sorb can work.
	/// </summary>
	void Sorb(){
		if (fencing == false) {
			cer = cerstack;
			fry = 0.001f;
			headspin = cer * -1;
			spedo = 3f;
		}
	}

	/// <summary>
	/// Rolls 0..6: reverse on 0 and 1 (2 in 7), a temporary speed change on 5 and 6 (2 in 7),
	/// nothing on 2 to 4.
	/// </summary>
	public void CircUp(){
		int up = Random.Range (0, 7);
		if (up < 2) {
			RevCirc ();
		}
		if (up > 4) {
			CircChange ();
		}
	}

	void RevCirc(){
		cer = cer * -1;
		headspin = cer * -1;
		droid.GetComponent<Droid> ().Circo_Ling (cer*0.5f, cer*.35f, cer*0.3f);
	}
	/// <summary>
	/// Flips direction without telling the droid; CircChange sends its own update afterward.
	/// </summary>
	void RevCirc_Ling(){
		cer = cer * -1;
		headspin = cer * -1;
	}

	/// <summary>
	/// Cuts the base spin by a random 0..110% and reverses it. For cerstack 300 and a cut of 0.4,
	/// cer becomes -180. On conflict 0 or 2 (2 in 5) it flips back to +180. A cut above 100% keeps
	/// the original sign after negation. CircNorm restores the base after 0.5..1 s.
	/// </summary>
	void CircChange(){
		// Cancelling first keeps an earlier pending CircNorm from ending this new change early.
		CancelInvoke ("CircNorm");
		float crater = 0;
		int conflict = Random.Range (0, 5);
		cer = cerstack;
		crater = cer * Random.Range (0, 1.1f);
		cer = cer - crater;
		cer = cer * -1;
		if (conflict == 0) {
			RevCirc_Ling ();
		}
		if (conflict == 2) {
			RevCirc_Ling ();
		}

		Invoke ("CircNorm", Random.Range (.5f,1f));
		headspin = cer * -1;
		droid.GetComponent<Droid> ().Circo_Ling (cer*0.5f, cer*.35f, cer*0.3f);
	}

	void CircNorm(){
		cer = cerstack;
		headspin = cer * -1;
		droid.GetComponent<Droid> ().Circo_Ling (cer*0.5f, cer*.35f, cer*0.3f);
	}

	/// <summary>
	/// Drops the charge to -1 and greys the plates, so GotCer must climb again from -1.
	/// </summary>
	public void Hitted(){
		staling = 1;
		baling = -1;
		l.material = grey;
		ll.material = grey;
		lll.material = grey;
	}

	/// <summary>
	/// Reaction to a bull contact. With no shields left, Riddled runs. Otherwise the bull is
	/// caught: it is hidden and placed at the ball, the red laser comes out, and baling is set to 6
	/// so the GotCer call that follows reaches 7 and starts the pierce at once.
	/// </summary>
	void Rings(){
		if (protec < 1) {
			Riddled ();
		}

		if (protec > 0) {
			whip ++;
			bula.GetComponent<Bull> ().Blkt ();
			bula.GetComponent<Bull> ().Bull_Wack ();
			bula.GetComponent<MeshRenderer> ().enabled = false;
			CancelInvoke ("Sorb");
			cer = 0;
			headspin = cer * -1;
			// This staling is overwritten to 7 by the pierce branch of the GotCer call below.
			staling = 6;
			baling = 6;
			// The ball is moved out briefly so the bull can be placed at its world position, then
			// put back at z 12.
			ball.localPosition = new Vector3 (0, 0, 20);
			bula.transform.position = ball.position;
			Lazer_Catcher ();
			GotCer ();
			ball.localPosition = new Vector3 (0, 0, 12);

			// Hides the bull mesh again 0.1 s later.
			Invoke ("Bluff", 0.1f);
			came.GetComponent<RoboCam> ().CircoStopper ();
		}
	}

	void Riddled(){
		sides = 0f;
		bula.GetComponent<MeshRenderer> ().enabled = false;
		holer.GetComponent<Holes>().Doom (2, myt);
		stick = 180f;
		staling = 8f;
		baling = -1;
		ball.localPosition = Vector3.zero;
		ball.localScale = new Vector3 (8f, 8f, 8f);
	}

	/// <summary>
	/// Ends this enemy: CancelInvoke() stops every pending or repeating call, including Shimmer.
	/// Reward is 2 + 5·level/10 + crackk/17; for level 10 and crackk 17 that is 2 + 5 + 1 = 8 bits.
	/// Gloc_Pair receives (crackk − whip)/crackk, e.g. crackk 10 and whip 2 give 0.8.
	/// </summary>
	void DieCirco(){
		CancelInvoke ();
		float reward = 2f;
		reward = reward + (5f*((float)get_level/10));
		reward = reward + (1f * (crackk / 17f));
		int bits = Mathf.RoundToInt (reward);
		dashy.GetComponent<DashBoard> ().Gloc_Pair (1f*(crackk - whip) / crackk);
		dashy.GetComponent<DashBoard> ().BitUp (bits);
		sight.GetComponent<OnSight> ().GloCancelled ();
		fucktriggerCirco = false;
		Voltron.cyber.Circo_IsDead ();


		holer.GetComponent<Holes>().Doom (1, myt);

		latrin.GetComponent<Trainer> ().Resurection (0);
		voltron.GetComponent<Voltron>().Pointer (10);

		droid.GetComponent<Droid> ().BloomBack (this.transform.localPosition.z);
		droid.GetComponent<Droid> ().Vecko (0f, 0f, 40f);
	}

	/// <summary>
	/// The bull's collider is disabled on contact so the same bull does not enter again; the object
	/// is kept in bula for the follow-up steps.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.CompareTag ("Bull")) {
			other.enabled = false;
			bula = other.gameObject;
			EnterBull ();
		}
		if (other.gameObject.CompareTag ("Core")) {
				EnterCore ();
		}
	}


	/// <summary>
	/// Pending spin changes are cancelled before Rings so they cannot override the zeroed spin.
	/// </summary>
	void EnterBull(){
		if (fucktriggerCirco == true) {
			CancelInvoke ("Sorb");
			CancelInvoke ("RevCirc");
			CancelInvoke ("CircChange");
			CancelInvoke ("CircNorm");
			Rings ();
		}
	}

	void EnterCore(){
		if (fucktriggerCirco == true) {
			CancelInvoke ("Sorb");
			CancelInvoke ("RevCirc");
			CancelInvoke ("CircChange");
			CancelInvoke ("CircNorm");
			Killing_Droid ();
		}
	}

	/// <summary>
	/// The droid's reply from Circo_Rekt becomes the new baling. Above -2 it recovers in stages:
	/// DonePierce at 0.2 s, Sorb at 0.4 s, then Droid_Return_Speed at 0.41 s, which reads the spin
	/// Sorb has just restored. Below -22 the droid is killed and further contacts are ignored.
	/// Values from -22 to -2 take neither branch.
	/// </summary>
	void Killing_Droid(){
		droid.GetComponent<Droid> ().Vecko (0, -15, 20);
		droid.GetComponent<Droid> ().Sighted (99,0.2f);
		baling = droid.GetComponent<Droid> ().Circo_Rekt (hurt);
		if (baling > -2) {
			Invoke ("Droid_Return_Speed", 0.41f);

			Invoke ("Sorb", 0.4f);
			Invoke ("DonePierce", 0.2f);
			droid.GetComponent<Droid> ().GunJam (1f);
		} 
		if (baling < -22) {
			sight.GetComponent<OnSight> ().GloCancelled ();
			droid.GetComponent<Droid> ().Rekt_Mesh (droid_k_B,droid_k_C);
			voltron.GetComponent<Voltron>().Circo_Killed_Droid();
			Invoke ("Its_Over_Droid", 0.25f);
			fucktriggerCirco = false;
		}
	}
	/// <summary>
	/// Puts the enemy back to its resting spin, position and trigger after killing the droid, with
	/// a fast return speed of 9.
	/// </summary>
	void Its_Over_Droid(){
		Cap_Norm();
		cer = cerstack;
		fry = 0.001f;
		headspin = cer * -1;
		stick = 150f;
		sides = 0f;
		spedo = 9;
		staling = 1;

		o.GetComponent<MeshRenderer> ().material = red;
		oo.GetComponent<MeshRenderer> ().material = red;
		ooo.GetComponent<MeshRenderer> ().material = red;
	}

	/// <summary>
	/// Brings the enemy back to centre after a knock-aside, unless a pierce has taken over the
	/// position.
	/// </summary>
	void SideReturn(){
		if (fencing == false) {
			sides = 0f;
			stick = 150f;
		}
	}

	/// <summary>
	/// Knocks the enemy aside, away from its spin direction. cer &lt; 0 pushes +x by 25..40 and
	/// counts as a left blow; cer &gt; 0 pushes −x and counts as a right blow. With cer at 0 there
	/// is no push and the blow is treated as left. Repeated hits before SideReturn add up in sides.
	/// </summary>
	public void ShieldLoss(GameObject bull){
		CancelInvoke ("SideReturn");
		protec--;
		bool blow_right = false;

		if (cer < 0) {
			sides = sides+(UnityEngine.Random.Range(25f,40));
			blow_right = false;
		}
		if (cer > 0) {
			sides = sides-(UnityEngine.Random.Range(25f,40));
			blow_right = true;
		}
		stick = UnityEngine.Random.Range(160f,180);
		came.GetComponent<RoboCam>().Shook(4,9, 0.35f);

		staling = 1;
		baling = 1;
		l.material = grey;
		ll.material = grey;
		lll.material = grey;

		// Last shield gone: the head jitters every 0.03 s via Shimmer, the plates turn red, and
		// DieCirco follows in 1..3 s.
		if (protec < 1) {
			dashy.GetComponent<DashBoard> ().Imp_Reset ();
			Tip_Off (blow_right);
			bull.GetComponent<MeshRenderer> ().enabled = false;
			holer.GetComponent<Holes> ().Doom (0, myt);
			InvokeRepeating ("Shimmer", 0, 0.03f);
			// Uses cer before it is zeroed below, so the droid receives a quarter of the current
			// spin, reversed.
			droid.GetComponent<Droid> ().Circo_Recco (-cer * 0.25f);
			Invoke ("DieCirco", UnityEngine.Random.Range (1f, 3f));
			mimes.material = grey;
			stick = UnityEngine.Random.Range (100f, 130f);
			l.material = red;
			ll.material = red;
			lll.material = red;

			staling = 8;
			baling = -1;
			ball.localPosition = Vector3.zero;
			ball.localScale = new Vector3 (8, 8, 8);
		}

		Invoke("SideReturn", UnityEngine.Random.Range(1f,2f));

		// Spin stops and Sorb brings back the base 0.1 s later, unless a pierce is underway.
		cer = 0;
		Invoke ("Sorb", 0.1f);
		headspin = cer * -1;

	}

	/// <summary>
	/// A right blow shows the right-blow head mesh and sprays at −45°; a left blow uses the left
	/// mesh and +45°.
	/// </summary>
	void Tip_Off(bool blow_right){
		if (blow_right == true) {
			Circo_Bleed (-45f);
			ciblow.mesh = right_blow;
		} else {
			Circo_Bleed (45f);
			ciblow.mesh = left_blow;
		}


	}

	/// <summary>
	/// Random head offset within ±5 in x and z, which FixedUpdate eases toward.
	/// </summary>
	void Shimmer(){
		hx = Random.Range (-5f, 5f);
		hz = Random.Range (-5f, 5f);
	}

	/// <summary>
	/// Rolls 0..8 and picks one of three lip meshes, each with a 3-in-9 chance (0–2, 3–5, 6–8).
	/// BackSelect, FrontSelect and RingSelect split their rolls the same way.
	/// </summary>
	void LipSelect(){
		int rjek = Random.Range (0, 9);
		if (rjek < 0) {
			lipMesh = voltron.GetComponent<Voltron>().clpi;
		}
		if (rjek == 0) {
			lipMesh = voltron.GetComponent<Voltron>().clpi;
		}
		if (rjek == 1) {
			lipMesh = voltron.GetComponent<Voltron>().clpi;
		}
		if (rjek == 2) {
			lipMesh = voltron.GetComponent<Voltron>().clpi;
		}
		if (rjek == 3) {
			lipMesh = voltron.GetComponent<Voltron>().clpii;
		}
		if (rjek == 4) {
			lipMesh = voltron.GetComponent<Voltron>().clpii;
		}
		if (rjek == 5) {
			lipMesh = voltron.GetComponent<Voltron>().clpii;
		}
		if (rjek == 6) {
			lipMesh = voltron.GetComponent<Voltron>().clpiii;
		}
		if (rjek == 7) {
			lipMesh = voltron.GetComponent<Voltron>().clpiii;
		}
		if (rjek == 8) {
			lipMesh = voltron.GetComponent<Voltron>().clpiii;
		}
		if (rjek == 9) {
			lipMesh = voltron.GetComponent<Voltron>().clpiii;
		}
		if (rjek > 9) {
			lipMesh = voltron.GetComponent<Voltron>().clpiii;
		}
	}

	void BackSelect(){
		int rjek = Random.Range (0, 9);
		if (rjek < 0) {
			backMesh = voltron.GetComponent<Voltron>().cbci;
		}
		if (rjek == 0) {
			backMesh = voltron.GetComponent<Voltron>().cbci;
		}
		if (rjek == 1) {
			backMesh = voltron.GetComponent<Voltron>().cbci;
		}
		if (rjek == 2) {
			backMesh = voltron.GetComponent<Voltron>().cbci;
		}
		if (rjek == 3) {
			backMesh = voltron.GetComponent<Voltron>().cbcii;
		}
		if (rjek == 4) {
			backMesh = voltron.GetComponent<Voltron>().cbcii;
		}
		if (rjek == 5) {
			backMesh = voltron.GetComponent<Voltron>().cbcii;
		}
		if (rjek == 6) {
			backMesh = voltron.GetComponent<Voltron>().cbciii;
		}
		if (rjek == 7) {
			backMesh = voltron.GetComponent<Voltron>().cbciii;
		}
		if (rjek == 8) {
			backMesh = voltron.GetComponent<Voltron>().cbciii;
		}
		if (rjek > 8) {
			backMesh = voltron.GetComponent<Voltron>().cbciii;
		}
	}

	void FrontSelect(){
		int rjek = Random.Range (0, 9);
		if (rjek < 0) {
			frontMesh = voltron.GetComponent<Voltron>().cfri;
		}
		if (rjek == 0) {
			frontMesh = voltron.GetComponent<Voltron>().cfri;
		}
		if (rjek == 1) {
			frontMesh = voltron.GetComponent<Voltron>().cfri;
		}
		if (rjek == 2) {
			frontMesh = voltron.GetComponent<Voltron>().cfri;
		}
		if (rjek == 3) {
			frontMesh = voltron.GetComponent<Voltron>().cfrii;
		}
		if (rjek == 4) {
			frontMesh = voltron.GetComponent<Voltron>().cfrii;
		}
		if (rjek == 5) {
			frontMesh = voltron.GetComponent<Voltron>().cfrii;
		}
		if (rjek == 6) {
			frontMesh = voltron.GetComponent<Voltron>().cfriii;
		}
		if (rjek == 7) {
			frontMesh = voltron.GetComponent<Voltron>().cfriii;
		}
		if (rjek == 8) {
			frontMesh = voltron.GetComponent<Voltron>().cfriii;
		}
		if (rjek > 8) {
			frontMesh = voltron.GetComponent<Voltron>().cfriii;
		}
	}

	/// <summary>
	/// Gives the shared shield mesh and red material to the shields in use, based on protec. One or
	/// fewer covers only the first shield.
	/// </summary>
	void ShieldClothes(){
		if (protec < 2) {
			o.GetComponent<MeshFilter> ().mesh = shd;
			o.GetComponent<MeshRenderer> ().material = red;
		}
		if (protec == 2) {
			o.GetComponent<MeshFilter> ().mesh = shd;
			oo.GetComponent<MeshFilter> ().mesh = shd;
			o.GetComponent<MeshRenderer> ().material = red;
			oo.GetComponent<MeshRenderer> ().material = red;
		}
		if (protec > 2) {
			o.GetComponent<MeshFilter> ().mesh = shd;
			oo.GetComponent<MeshFilter> ().mesh = shd;
			ooo.GetComponent<MeshFilter> ().mesh = shd;
			o.GetComponent<MeshRenderer> ().material = red;
			oo.GetComponent<MeshRenderer> ().material = red;
			ooo.GetComponent<MeshRenderer> ().material = red;
		}
	}

	/// <summary>
	/// Rolls 0..11 and picks one of four shield meshes, each with a 3-in-12 chance.
	/// </summary>
	void ShieldSelect(){
		int pop = Random.Range (0, 12);
		if (pop < 0) {
			shd = voltron.GetComponent<Voltron>().csi;
		} 
		if (pop == 0) {
			shd = voltron.GetComponent<Voltron>().csi;
		} 
		if (pop == 1) {
			shd = voltron.GetComponent<Voltron>().csi;
		} 
		if (pop == 2) {
			shd = voltron.GetComponent<Voltron>().csi;
		} 
		if (pop == 3) {
			shd = voltron.GetComponent<Voltron>().csii;
		} 
		if (pop == 4) {
			shd = voltron.GetComponent<Voltron>().csii;
		} 
		if (pop == 5) {
			shd = voltron.GetComponent<Voltron>().csii;
		} 
		if (pop == 6) {
			shd = voltron.GetComponent<Voltron>().csiii;
		} 
		if (pop == 7) {
			shd = voltron.GetComponent<Voltron>().csiii;
		} 
		if (pop == 8) {
			shd = voltron.GetComponent<Voltron>().csiii;
		} 
		if (pop == 9) {
			shd = voltron.GetComponent<Voltron>().csiiii;
		} 
		if (pop == 10) {
			shd = voltron.GetComponent<Voltron>().csiiii;
		} 
		if (pop == 11) {
			shd = voltron.GetComponent<Voltron>().csiiii;
		} 
		if (pop > 12) {
			shd = voltron.GetComponent<Voltron>().csiiii;
		} 
	}

	void RingSelect(){
		int pop = Random.Range (0, 9);
		if (pop < 0) {
			rin = voltron.GetComponent<Voltron>().cri;
		} 
		if (pop == 0) {
			rin = voltron.GetComponent<Voltron>().cri;
		} 
		if (pop == 1) {
			rin = voltron.GetComponent<Voltron>().cri;
		} 
		if (pop == 2) {
			rin = voltron.GetComponent<Voltron>().cri;
		} 
		if (pop == 3) {
			rin = voltron.GetComponent<Voltron>().crii;
		} 
		if (pop == 4) {
			rin = voltron.GetComponent<Voltron>().crii;
		} 
		if (pop == 5) {
			rin = voltron.GetComponent<Voltron>().crii;
		} 
		if (pop == 6) {
			rin = voltron.GetComponent<Voltron>().criii;
		} 
		if (pop == 7) {
			rin = voltron.GetComponent<Voltron>().criii;
		} 
		if (pop == 8) {
			rin = voltron.GetComponent<Voltron>().criii;
		} 
		if (pop > 8) {
			rin = voltron.GetComponent<Voltron>().criii;
		} 
		GameObject RingO = this.transform.GetChild(2).gameObject;
		RingO.GetComponent<MeshFilter> ().mesh = rin;
		RingO.GetComponent<MeshRenderer> ().material = blue;
		RingO.transform.localRotation = Quaternion.identity;
		RingO.SetActive (true);
	}

	/// <summary>
	/// Fires the laser: the sound switches to the laser clip, the wide trigger is set, and the
	/// enemy lunges toward z 50 at speed 15 while the camera slips and shakes.
	/// </summary>
	void Pierce(){
		Lazer_Pierce();
		lazerSound.clip = c_laser;
		lazerSound.volume = 1.0f;
		lazerSound.pitch = 1.0f;
		lazerSound.Play ();

		Cap_La();
		spedo = 15f;
		stick = 50f;
		sides = 0f;
		came.GetComponent<RoboCam>().Slip();
		came.GetComponent<RoboCam>().Shook(4, 11, 0.25f);
		holer.GetComponent<Holes>().Doom(4, myt);
	}

	/// <summary>
	/// Sends the restored spin to the droid, reddens the shields, narrows the trigger and points
	/// the droid back at this enemy.
	/// </summary>
	void Droid_Return_Speed(){
		droid.GetComponent<Droid> ().Circo_Ling (cer*0.5f, cer*.35f, cer*0.3f);
		o.GetComponent<MeshRenderer> ().material = red;
		oo.GetComponent<MeshRenderer> ().material = red;
		ooo.GetComponent<MeshRenderer> ().material = red;
		spedo = 3f;
		Cap_Norm();
		droid.GetComponent<Droid> ().TargSet (myt);
	}
	/// <summary>
	/// Ends a pierce. It clears fencing, so Sorb and SideReturn work again, and returns the
	/// position, ball and plates to rest.
	/// </summary>
	void DonePierce(){
		stick = 150f;
		sides = 0f;
		spedo = 9f;
		droid.GetComponent<Droid> ().Normal_Aim ();
		Lazer_After_Pierce();
		staling = 1f;
		l.material = grey;
		ll.material = grey;
		lll.material = grey;
		fencing = false;
	}

	void Bluff(){
		bula.GetComponent<MeshRenderer> ().enabled = false;
	}

	/// <summary>
	/// The particle object is switched off while it is reconfigured and switched back on afterward.
	/// It is a world-space burst of up to 222 particles at speed 444, turned by yy around Y.
	/// </summary>
	void Circo_Bleed(float yy){
		headtrauma.SetActive(false);

		var main = lablee.main;
		main.simulationSpace = ParticleSystemSimulationSpace.World;
		var rot_life =  lablee.rotationOverLifetime;
		rot_life.enabled = true;
		main.startRotation3D = true;

		main.startSize = new ParticleSystem.MinMaxCurve(33f,66f);

		main.startRotationX = new ParticleSystem.MinMaxCurve(0, 360);
		main.startRotationY = new ParticleSystem.MinMaxCurve(0, 360);
		main.startRotationZ = new ParticleSystem.MinMaxCurve(0, 360);

		var emission = lablee.emission;
		emission.rateOverTime = 111f;

		var size_over_life =  lablee.sizeOverLifetime;
		size_over_life.enabled = true;

		main.maxParticles = 222;
		main.startSpeed = 444f;
		var shape = lablee.shape;
		shape.angle = 25f;
		shape.arc = 360f;
		shape.radius = 2f;


		lablee_M.mesh = particles;
		lablee_M.material = blue;

		headtrauma.transform.localPosition = Vector3.zero;
		headtrauma.transform.localRotation = Quaternion.Euler(0f,yy,0f);
		headtrauma.SetActive(true);
	}

	/// <summary>
	/// Stops the smoke, reconfigures it as a looping world burst of up to 111 large particles 40
	/// units below, and plays it again.
	/// </summary>
	void Fumuo (){
		fumes.SetActive (false);
		ParticleSystem fumu = fumes.GetComponent <ParticleSystem> ();
		ParticleSystemRenderer fumes_renderer = fumes.GetComponent <ParticleSystemRenderer> ();
	fumu.Stop();

	var main = fumu.main;
	var rot_life =  fumu.rotationOverLifetime;
		rot_life.enabled = true;
		main.startRotation3D = true;
	main.loop = true;

	var emission = fumu.emission;

		main.startSize = new ParticleSystem.MinMaxCurve(133f,222f);

		main.startRotationX = new ParticleSystem.MinMaxCurve(0,360);
		main.startRotationY = new ParticleSystem.MinMaxCurve(0,360);
		main.startRotationZ = new ParticleSystem.MinMaxCurve(0,360);

	emission.rateOverTime = 111f;

	main.maxParticles = 111;
	main.startSpeed = new ParticleSystem.MinMaxCurve(0f, 44f);
	var shape = fumu.shape;
		shape.angle = 90f;

		shape.arc = 360f;
		shape.radius = 20f;


	fumes_renderer.mesh = particles;
	fumes_renderer.material = white;

	fumes.transform.localPosition = new Vector3(0f, -40f, 0f);
	fumes.transform.localRotation = Quaternion.Euler(90f,0f,0f);


	fumu.Play();

	fumes.SetActive (true);

	}
}
