/*
 * Drives one snake-like enemy built from a head (this object) and a chain of body segments ending
 * in a tail. Awake walks that chain once and caches every part. Each enable runs Starti, which
 * resets state and reads the chip type; types 1 and 2 then run a fixed chain of setup steps
 * (meshes, position, size, stats, particles), while types 3 and 4 hand control to the Rocket
 * component. From then on, FixedUpdate eases the head toward the target point (xx, 0, zz) and
 * toward the target neck, skull and jaw angles. Timed Invoke calls and outside calls (bullet hits,
 * Crunch_Down, High_Teller) change those targets, and Hits_Check decides between a hit reaction
 * and the death sequence.
 */
using UnityEngine;

public class PythoHead : MonoBehaviour
{
	Transform droido;
	/// <summary>
	/// Target local x and z that FixedUpdate eases the head toward; z is the distance in front of
	/// the parent, and lower values bring the head closer.
	/// </summary>
	float xx, zz;
	Transform myt;
	/// <summary>
	/// Type read from the parent Trainer in Starti; 1 and 2 select the two snake variants, 3 and 4
	/// select the Rocket component.
	/// </summary>
	int chip_type;
	/// <summary>
	/// starthits adds up the damage taken and endhits is the total the snake can absorb; kick_back
	/// is how far a hit pushes zz away, and crosses is how far some weaving steps pull it in.
	/// </summary>
	float starthits=0,endhits,kick_back, crosses=0;
	// - - - components 
	GameObject droid, tron;
	/// <summary>
	/// Fraction per second used by FixedUpdate's position lerp; higher values make the head follow
	/// its target faster.
	/// </summary>
	float lerp_speed;
	/// <summary>
	/// Copy of the lerp speed set during setup; each Criss_Cross tick restores lerp_speed from it
	/// after hits or attacks change it.
	/// </summary>
	float stack_lerp_speed;
	/// <summary>
	/// Close_Check only reaches Bite_Region while this is false; Snaking sets it to false.
	/// </summary>
	bool straight=false;
	GameObject holes, latrin;
	int get_level=0;
	GameObject sight;
	MeshRenderer skull_renderer, jaw_renderer;
	GameObject bullet;
	Mesh fake_mesh;
	GameObject bleeder;
	float switch_speed;
	GameObject the_core;
	SphereCollider my_sphere;
	GameObject the_detector;
	GameObject came;
	GameObject droid_core;
	GameObject dashy;
	GameObject pro;
	GameObject rockets, wheel;
	Material red,grey,blue,deepblue;
	float drone_size=0;
	/// <summary>
	/// Holds the rounded reward from the last type 1 death; it is public so other components can
	/// read it.
	/// </summary>
	public int ra=0;
	// - - - 
	GameObject snakehead_O_Crab, skullB, skullC, jaw, neck, bod, bodi, bodii, bodiii, bodiiii, neckbleed, tail;
	Mesh snkhC, snkhB, snkj, snkb, snkt, snk_des;
	Mesh snk_nek , snk_spit, snk_sticky, snk_charge, snk_boost_I, snk_boost_II;
	Mesh snkdb, snkdc;
	Transform snakeneck,trans_skull,trans_jaw;
	/// <summary>
	/// Target local angles for the neck (z axis), skull and jaw (x axis), eased in FixedUpdate;
	/// snk_recoil is the extra delay before TooFar runs after a hit.
	/// </summary>
	float float_neck,float_skull,float_jaw,snk_recoil,snk_limits;
	/// <summary>
	/// Damage added to starthits on each bullet hit; Starti reads it once per enable.
	/// </summary>
	float dammm=0;
	/// <summary>
	/// Damage passed to the droid by Crunch_Down; Starti works it out from the threat level.
	/// </summary>
	float hurt;

	/// <summary>
	/// Walks the body chain from the tail: each PythoBody's Get_Sling returns the next segment
	/// toward the head, so bodiiii is nearest the tail and neck is nearest the head. It also caches
	/// shared materials and meshes from Voltron. Child indices 0 to 5 and the tag names must match
	/// the prefab and scene.
	/// </summary>
	void Awake ()
	{
		droid = GameObject.FindGameObjectWithTag ("Volt");
		tron = GameObject.FindGameObjectWithTag ("Voltron");
		holes = GameObject.FindGameObjectWithTag ("Hole");
		sight = GameObject.FindGameObjectWithTag ("Field");
		came = GameObject.FindGameObjectWithTag ("MainCamera");
		droid_core = GameObject.FindGameObjectWithTag ("Core");
		latrin = transform.parent.gameObject;
		// -- - - fake mesh 
		droido = droid.GetComponent<Transform> ();
		myt = GetComponent<Transform> ();
		fake_mesh = tron.GetComponent<Voltron> ().fake_mesh;
		bleeder = myt.GetChild (3).gameObject;
		the_core = myt.GetChild (5).gameObject;
		the_detector = myt.GetChild (4).gameObject;
		my_sphere = the_core.GetComponent<SphereCollider> ();
		snakehead_O_Crab = myt.GetChild (0).gameObject;
		rockets = myt.GetChild (1).gameObject;
		wheel = myt.GetChild (2).gameObject;
		red = tron.GetComponent<Voltron> ().red;
		grey = tron.GetComponent<Voltron> ().grey;
		blue = tron.GetComponent<Voltron> ().blue;
		pro = latrin.transform.GetChild (4).gameObject;
		snakehead_O_Crab = myt.GetChild (0).gameObject;
		skullB = snakehead_O_Crab.transform.GetChild (0).gameObject;
		skullC = skullB.transform.GetChild (0).gameObject;
		jaw = snakehead_O_Crab.transform.GetChild (1).gameObject;
		snakeneck = snakehead_O_Crab.GetComponent<Transform> ();
		trans_skull = skullB.GetComponent<Transform> ();
		trans_jaw = jaw.GetComponent<Transform> ();
		tail = tron.GetComponent<Voltron> ().python_tail;
		// Each segment's component is enabled before its Get_Sling is called, and the neck is
		// taken from bod at the end of the walk.
		tail.GetComponent<PythoTail> ().enabled = true;
		bodiiii = tail.GetComponent<PythoTail> ().Get_Sling_Tail ();
		bodiiii.GetComponent<PythoBody> ().enabled = true;
		bodiii = bodiiii.GetComponent<PythoBody> ().Get_Sling ();
		bodiii.GetComponent<PythoBody> ().enabled = true;
		bodii = bodiii.GetComponent<PythoBody> ().Get_Sling ();
		bodii.GetComponent<PythoBody> ().enabled = true;
		bodi = bodii.GetComponent<PythoBody> ().Get_Sling ();
		bodi.GetComponent<PythoBody> ().enabled = true;
		bod = bodi.GetComponent<PythoBody> ().Get_Sling ();
		bod.GetComponent<PythoBody> ().enabled = true;
		neck = bod.GetComponent<PythoBody> ().Get_Sling ();
		neckbleed = neck.transform.GetChild (0).gameObject;
		// - - - -
		neckbleed.SetActive (false);
		neckbleed.transform.localPosition = Vector3.zero;
		neck.SetActive (true);
		bod.SetActive (true);
		bodi.SetActive (true);
		bodii.SetActive (true);
		bodiii.SetActive (true);
		bodiiii.SetActive (true);
		tail.SetActive (true);
		// - --
		snk_nek = tron.GetComponent<Voltron> ().snk_neck;
		snk_spit = tron.GetComponent<Voltron> ().pytho_spit;
		snk_sticky = tron.GetComponent<Voltron> ().pytho_ice;
		snk_charge = tron.GetComponent<Voltron> ().pytho_charge;
		snk_boost_I = tron.GetComponent<Voltron> ().snk_boost_I;
		snk_boost_II = tron.GetComponent<Voltron> ().snk_boost_II;
		// - - - - 
		neckbleed.SetActive (false);
		neck.SetActive (false);
		bod.SetActive (false);
		bodi.SetActive (false);
		bodii.SetActive (false);
		bodiii.SetActive (false);
		bodiiii.SetActive (false);
		tail.SetActive (false);
		// - - - 
		skull_renderer = skullB.GetComponent<MeshRenderer> ();
		jaw_renderer = jaw.GetComponent<MeshRenderer> ();
		deepblue = Voltron.cyber.deep_blue;
		// - - - 
		snkdb = Voltron.cyber.snkdb;
		snkdc = Voltron.cyber.snkdc;
		// Hands every segment to the parent Trainer.
		latrin.GetComponent<Trainer> ().Snake_It_Up (neck, bod, bodi, bodii, bodiii, bodiiii, tail);
		dashy = GameObject.FindGameObjectWithTag ("MotherBoard").transform.GetChild (0).gameObject;
	}
	/// <summary>
	/// Cancels every pending Invoke left from an earlier life before Starti rebuilds the state.
	/// </summary>
	void OnEnable ()
	{
		CancelInvoke ();
		Starti ();
	}
	/// <summary>
	/// Resets the head for a new run. If Voltron.cyber.Log() is false, the object turns itself off
	/// and no setup happens. Otherwise it starts far away (z 250 to 300), points the droid at this
	/// head, hides every part, then picks the behaviour through Type_Selection.
	/// </summary>
	void Starti ()
	{
		if (!Voltron.cyber.Log ()) {
			gameObject.SetActive (false);
		} else {
			// - - - refresh here in case 
			CancelInvoke ("Criss_Cross_I");
			CancelInvoke ("Criss_Cross_II");
			CancelInvoke ("Ravaging");
			CancelInvoke ("Ravage");
			CancelInvoke ("Bite_Region");
			// - - - 
			zz = 180;
			xx = 0;
			starthits = 0;
			endhits = 40;
			transform.localPosition = new Vector3 (0, 0, Random.Range (250f, 300f));
			transform.localScale = Vector3.one;
			my_sphere.radius = 1;
			kick_back = 40;
			lerp_speed = 3;
			get_level = tron.GetComponent<Voltron> ().threatlevel;
			// - - - - 
			hurt = 20;
			// Worked example: with a threat level of 14, off is 4 and hurt becomes 20 + 20 × (1 +
			// 4/20) = 44. At a threat level of 10 or less, off is clamped to 0 and hurt is always
			// 40.
			float off = Voltron.cyber.threatlevel - 10;
			if (off < 0) {
				off = 0;
			}
			hurt += hurt * (1 + off / 20);
			// - - 
			if (get_level > 9) {
				get_level = 10;
			}
			// - - - 
			snakehead_O_Crab.SetActive (false);
			rockets.SetActive (false);
			wheel.SetActive (false);
			bleeder.SetActive (false);
			// - - - +
			droid.GetComponent<Droid> ().TargSet (myt);
			pro.SetActive (false);
			my_sphere.enabled = true;
			// - - - 
			droid.GetComponent<Droid> ().Coil_Set (0.1f);
			droid.GetComponent<Droid> ().Normal_Aim ();
			// - - - 
			neckbleed.SetActive (false);
			neck.SetActive (false);
			bod.SetActive (false);
			bodi.SetActive (false);
			bodii.SetActive (false);
			bodiii.SetActive (false);
			bodiiii.SetActive (false);
			tail.SetActive (false);
			// - - - 
			tail.GetComponent<PythoTail> ().enabled = true;
			bodiiii.GetComponent<PythoBody> ().enabled = true;
			bodiii.GetComponent<PythoBody> ().enabled = true;
			bodii.GetComponent<PythoBody> ().enabled = true;
			bodi.GetComponent<PythoBody> ().enabled = true;
			bod.GetComponent<PythoBody> ().enabled = true;
			neck.GetComponent<PythoBody> ().enabled = true;
			// ---- 
			the_core.SetActive (true);
			the_detector.SetActive (true);
			// - - - 
			chip_type = latrin.GetComponent<Trainer> ().the_type;
			dammm = Voltron.cyber.Damages ();
			// - - - - 
			Type_Selection ();
		}
	}
	/// <summary>
	/// Called for each bullet that touches the head. It spawns an effect of kind 5 at the bullet,
	/// hides and disables the bullet's collider and renderer, lets its Bull component finish, then
	/// counts the hit.
	/// </summary>
	public void Bulled (Collider bulo)
	{
		holes.GetComponent<Holes> ().Doom (5, bulo.transform);
		// - - - - arrows acquire
		bullet = bulo.gameObject;
		bulo.enabled = false;
		bulo.gameObject.GetComponent<MeshRenderer> ().enabled = false;
		bulo.GetComponent<Bull> ().Bull_Glock ();
		Hits_Check ();
	}
	/// <summary>
	/// Public entry for a proximity check; it only makes the bite decision while straight is false.
	/// </summary>
	public void Close_Check ()
	{	
		if (!straight) {
			Closing_In ();
		}
	}
	void Closing_In ()
	{
		Bite_Region ();
	}
	/// <summary>
	/// Pulls the target point closer by crosses; for example, with crosses at 31, zz drops from 180
	/// to 149.
	/// </summary>
	public void SNK_I_Exit_Check ()
	{
		zz -= crosses;
	}
	/// <summary>
	/// The test runs before the damage is added, so the snake dies on the first hit after it has
	/// passed endhits. Example: with endhits 40 and dammm 15, hits take starthits to 15, 30 and 45
	/// as reactions; the fourth hit sees 45 &gt; 40 and starts the death. Snake_Weak_I then raises
	/// endhits to 1000, so later hits fall back into the reaction branch.
	/// </summary>
	void Hits_Check ()
	{
		if (starthits <= endhits) {
			starthits += dammm;
			// - - -
			Heater_For_Who ();
		}
		else if (starthits > endhits) {
			starthits += dammm;
			// - - - 
			Drops_For_Who ();
		}
	}
	void Heater_For_Who ()
	{
		if (chip_type == 1) {
			Snake_Shot_I ();
		}
		// - - - - 
		if (chip_type == 2) {
			Snake_Shot_III ();
		}
	}
	/// <summary>
	/// Type 1 reaction: pushes the head back by kick_back and flashes deep blue for 0.05 s.
	/// Red_Gain is cancelled first so that rapid hits restart the flash timer instead of stacking
	/// it. TooFar later clamps the pushed distance.
	/// </summary>
	void Snake_Shot_I ()
	{
		CancelInvoke ("Red_Gain");
		zz += kick_back;
		skull_renderer.material = deepblue;
		jaw_renderer.material = deepblue;
		Invoke ("Red_Gain", 0.05f);
		Invoke ("TooFar", snk_recoil + 0.25f);
	}
	void Red_Gain ()
	{
		skull_renderer.material = red;
		jaw_renderer.material = red;
	}
	void Snake_Shot_II ()
	{
		zz += kick_back;
		Invoke ("TooFar", snk_recoil + 0.25f);
		if (starthits > snk_limits) {
			Pytho_II_High ();
			Invoke ("Pytho_II_Low", Random.Range (1f, 1.5f));
			snk_limits += Random.Range (1, 4) * 20;
		}
	}
	/// <summary>
	/// Type 2 reaction: pushes the head back and flashes like Snake_Shot_I. Pytho_III_Refresh
	/// restarts the weaving with a new random side, and the droid is told to boost.
	/// </summary>
	void Snake_Shot_III ()
	{
		CancelInvoke ("Red_Gain");
		zz += kick_back;
		Invoke ("TooFar", snk_recoil + 0.25f);
		Pytho_III_Refresh ();
		skull_renderer.material = deepblue;
		jaw_renderer.material = deepblue;
		Invoke ("Red_Gain", 0.05f);
		droid.GetComponent<Droid> ().SNK_II_BoostI ();
	}
	/// <summary>
	/// Both types take the same death path.
	/// </summary>
	void Drops_For_Who ()
	{
		if (chip_type == 1) {
			Snake_Weak_I ();
		}
		if (chip_type == 2) {
			Snake_Weak_I ();
		}
	}
	/// <summary>
	/// First stage of the death. It stops the weaving, drops the lerp speed so low that the head
	/// barely moves, swaps the head meshes for fake_mesh, and gives the neck its destroyed mesh. It
	/// then shows the neck bleed effect and turns off the hit sphere. The later stages run by
	/// Invoke: SNK_Death_F after 0.21 to 0.5 s, then Snake_Death.
	/// </summary>
	void Snake_Weak_I ()
	{
		// - - - -
		CancelInvoke ("Criss_Cross_I");
		CancelInvoke ("Criss_Cross_II");
		lerp_speed = 0.0001f;
		neck.transform.LookAt (droido);
		holes.GetComponent<Holes> ().Doom (7, neck.transform);
		came.GetComponent<RoboCam> ().Shook (4, 9f, 0.35f);
		// - - - 
		skullB.GetComponent<MeshFilter> ().mesh = fake_mesh;
		skullC.GetComponent<MeshFilter> ().mesh = fake_mesh;
		jaw.GetComponent<MeshFilter> ().mesh = fake_mesh;
		// - - - 
		neck.GetComponent<MeshFilter> ().mesh = snk_des;
		neck.GetComponent<PythoBody> ().Snake_Decap (neck);
		// - - -
		neckbleed.SetActive (true);
		Invoke ("SNK_Death_F", Random.Range (0.21f, 0.5f));
		// - - - 
		droid.GetComponent<Droid> ().Freeeza ();
		// Raised so that further damage cannot match the death branch again while the death
		// sequence plays out.
		endhits = 1000;
		my_sphere.enabled = false;
		bleeder.SetActive (false);
		snakehead_O_Crab.GetComponent<MeshFilter> ().mesh = fake_mesh;
		droid.GetComponent<Droid> ().Normal_Aim ();
		Invoke ("Pytho_Checking_Explo", Random.Range (0.12f, 0.35f));
	}
	/// <summary>
	/// Only type 2 has the projectile to hide; it gets an effect of kind 9 at its position.
	/// </summary>
	void Pytho_Checking_Explo ()
	{
		if (chip_type == 2) {
			pro.SetActive (false);
			holes.GetComponent<Holes> ().Doom (9, pro.transform);
		}
	}
	/// <summary>
	/// Second death stage: an effect at the middle segment, a camera shake, and the neck and three
	/// body segments replaced by fake_mesh. The final stage is queued 0.05 to 0.2 s later.
	/// </summary>
	void SNK_Death_F ()
	{
		// - - - -
		bodii.transform.LookAt (droido);
		holes.GetComponent<Holes> ().Doom (6, bodii.transform);
		// ---- 
		came.GetComponent<RoboCam> ().Shook (4, 9f, 0.35f);
		// - - - 
		neck.GetComponent<MeshFilter> ().mesh = fake_mesh;
		bod.GetComponent<MeshFilter> ().mesh = fake_mesh;
		bodi.GetComponent<MeshFilter> ().mesh = fake_mesh;
		bodii.GetComponent<MeshFilter> ().mesh = fake_mesh;
		// - - - - 
		Invoke ("Snake_Death", Random.Range (0.05f, 0.2f));
	}
	/// <summary>
	/// Final death stage. The parameterless CancelInvoke stops every pending and repeating call on
	/// this component, including the weaving and the ravage loop. It then pays out the reward,
	/// reports the death to Voltron and the Trainer, releases the droid, and hides all body
	/// segments.
	/// </summary>
	void Snake_Death ()
	{
		// - - - - 
		CancelInvoke ();
		// - - - -
		my_sphere.enabled = false;
		if (chip_type == 1) {
			// - - - - 
			float xp = 5;
			// Reward example: at get_level 10 with starthits 60, if Racker returned 1, xp = 5 + 5
			// + 3 × (60/20) = 19, which rounds to 19. Only type 1 stores the value in ra.
			xp += 5 * (get_level / 10f);
			xp += 3 * (starthits / (20 * droid.GetComponent<Droid> ().Racker ()));
			int fp = Mathf.RoundToInt (xp);
			ra = fp;
			dashy.GetComponent<DashBoard> ().BitUp (fp);
			dashy.GetComponent<DashBoard> ().Gloc_Pair (starthits / (20 * droid.GetComponent<Droid> ().Racker ()));
			// - - - - 
			Voltron.cyber.SNK_I_IsDead ();
			latrin.GetComponent<Trainer> ().Resurection (1);
		} 
		if (chip_type == 2) {
			// - - - - 
			float xp = 5;
			xp += 5 * (get_level / 10f);
			xp += 3 * (starthits / (20 * droid.GetComponent<Droid> ().Racker ()));
			int fp = Mathf.RoundToInt (xp);

			// - - - - 
			dashy.GetComponent<DashBoard> ().BitUp (fp);
			dashy.GetComponent<DashBoard> ().Gloc_Pair (starthits / (20 * droid.GetComponent<Droid> ().Racker ()));
			// - - - --
			Voltron.cyber.SNK_II_IsDead ();
			latrin.GetComponent<Trainer> ().Resurection (2);
		}
		// - - - 
		tron.GetComponent<Voltron> ().Pointer (10);
		// - - -
		droid.GetComponent<Droid> ().BloomBack (myt.localPosition.z);
		tail.transform.LookAt (droido);
		holes.GetComponent<Holes> ().Doom (6, tail.transform);
		came.GetComponent<RoboCam> ().Shook (4, 9f, 0.55f);
		droid_core.GetComponent<Core> ().SNK_Core_OFF ();
		droid.GetComponent<Droid> ().Vecko (0, 0, 50);
		sight.GetComponent<OnSight> ().GloCancelled ();
		// - - -
		neck.SetActive (false);
		bod.SetActive (false);
		bodi.SetActive (false);
		bodii.SetActive (false);
		bodiii.SetActive (false);
		bodiiii.SetActive (false);
		tail.SetActive (false);
		// - - - - 
		bleeder.SetActive (false);
		droid.GetComponent<Droid> ().Coil_Set (0.1f);
	}
	/// <summary>
	/// Runs snk_recoil + 0.25 s after a hit. If kick_back pushed zz beyond 200, it resets zz to
	/// 180. Example: 150 + 100 = 250, which becomes 180.
	/// </summary>
	void TooFar ()
	{
		// - - - hitz i took
		if (zz > 200) {
			zz = 180;
		}
	}
	/// <summary>
	/// In FixedUpdate, Time.deltaTime returns the fixed step. With lerp_speed 3 and a step of 0.02,
	/// the head covers 6% of the remaining distance each step. The angles always ease at a factor
	/// of 5.
	/// </summary>
	void FixedUpdate ()
	{
		myt.LookAt (droido);
		myt.localPosition = Vector3.Lerp (myt.localPosition, new Vector3 (xx, 0, zz), lerp_speed * Time.deltaTime);
		snakeneck.localRotation = Quaternion.Lerp (snakeneck.localRotation, Quaternion.Euler (0, 0, float_neck), 5 * Time.deltaTime);
		trans_skull.localRotation = Quaternion.Lerp (trans_skull.localRotation, Quaternion.Euler (float_skull, 0, 0), 5 * Time.deltaTime);
		trans_jaw.localRotation = Quaternion.Lerp (trans_jaw.localRotation, Quaternion.Euler (float_jaw, 0, 0), 5 * Time.deltaTime);
	}
	/// <summary>
	/// Chip types 1 and 2 keep this component on and build the snake; 3 and 4 turn it off and
	/// enable Rocket. Any other value changes nothing.
	/// </summary>
	void Type_Selection ()
	{
		if (chip_type == 1) {
			GetComponent<PythoHead> ().enabled = true;
			GetComponent<Rocket> ().enabled = false;
			Snaking ();
		} 
		// - - - - 
		if (chip_type == 2) {
			GetComponent<PythoHead> ().enabled = true;
			GetComponent<Rocket> ().enabled = false;
			Snaking ();
		} 
		// - - - - 
		if (chip_type == 3) {
			GetComponent<PythoHead> ().enabled = false;
			GetComponent<Rocket> ().enabled = true;
		} 
		// - - - - 
		if (chip_type == 4) {
			GetComponent<PythoHead> ().enabled = false;
			GetComponent<Rocket> ().enabled = true;
		}
	}
	/// <summary>
	/// Setup begins here and runs as a fixed chain: Snake_ID, then the skin, position, size and
	/// stats steps, each calling the next. It starts with a larger hit sphere and scale of 5 that
	/// the later steps overwrite, and it shows the head and every segment.
	/// </summary>
	void Snaking ()
	{
		// - - - - 
		xx = -55;
		my_sphere.radius = 1.2f;
		my_sphere.center = new Vector3 (0, 0, 1);
		transform.localScale = new Vector3 (5, 5, 5);
		straight = false;
		// - - - 
		float_jaw = 0;
		float_neck = 0;
		float_skull = 0;
		// - - ---- 
		sight.GetComponent<OnSight> ().Elongate_SNK ();
		// - - - 
		neckbleed.SetActive (false);
		snakehead_O_Crab.SetActive (true);
		neck.SetActive (true);
		bod.SetActive (true);
		bodi.SetActive (true);
		bodii.SetActive (true);
		bodiii.SetActive (true);
		bodiiii.SetActive (true);
		tail.SetActive (true);
		// - - 
		snk_recoil = 1;
		snk_limits = 0;
		Snake_ID ();
	}
	/// <summary>
	/// Type 1 uses the double-letter mesh set from Voltron and type 2 uses the single-letter set.
	/// </summary>
	void Snake_ID ()
	{
		if (chip_type == 1) {
			Snake_I ();
		} 
		// -- - - - - -
		if (chip_type == 2) {
			Snake_III ();
		}
	}
	void Snake_III ()
	{
		// - - - - - 
		snkhB = tron.GetComponent<Voltron> ().snkhB;
		snkhC = tron.GetComponent<Voltron> ().snkhC;
		snkj = tron.GetComponent<Voltron> ().snkj;
		snkb = tron.GetComponent<Voltron> ().snkb;
		snkt = tron.GetComponent<Voltron> ().snkt;
		snk_des = tron.GetComponent<Voltron> ().snk_desi;
		// - - - 
		Snake_Skin_Assignment ();
	}
	void Snake_I ()
	{
		// - - - - 
		snkhB = tron.GetComponent<Voltron> ().snkhhB;
		snkhC = tron.GetComponent<Voltron> ().snkhhC;
		snkj = tron.GetComponent<Voltron> ().snkjj;
		snkb = tron.GetComponent<Voltron> ().snkbb;
		snkt = tron.GetComponent<Voltron> ().snktt;
		snk_des = tron.GetComponent<Voltron> ().snk_desii;
		// - - 
		Snake_Skin_Assignment ();
	}
	void Snake_II ()
	{
		// - - - - 
		snkhB = tron.GetComponent<Voltron> ().snkhhhB;
		snkhC = tron.GetComponent<Voltron> ().snkhhhC;
		snkj = tron.GetComponent<Voltron> ().snkjjj;
		snkb = tron.GetComponent<Voltron> ().snkbbb;
		snkt = tron.GetComponent<Voltron> ().snkttt;
		snk_des = tron.GetComponent<Voltron> ().snk_desii;
		// - - 
		Snake_Skin_Assignment ();
	}
	/// <summary>
	/// Every body segment shares one body mesh and the red material; only skullC gets blue. It then
	/// moves on to positioning.
	/// </summary>
	void Snake_Skin_Assignment ()
	{
		// - - - - 
		tail.GetComponent<MeshFilter> ().mesh = snkt;
		bodiiii.GetComponent<MeshFilter> ().mesh = snkb;
		bodiii.GetComponent<MeshFilter> ().mesh = snkb;
		bodii.GetComponent<MeshFilter> ().mesh = snkb;
		bodi.GetComponent<MeshFilter> ().mesh = snkb;
		bod.GetComponent<MeshFilter> ().mesh = snkb;
		neck.GetComponent<MeshFilter> ().mesh = snkb;
		skullB.GetComponent<MeshFilter> ().mesh = snkhB;
		skullC.GetComponent<MeshFilter> ().mesh = snkhC;
		jaw.GetComponent<MeshFilter> ().mesh = snkj;
		snakehead_O_Crab.GetComponent<MeshFilter> ().mesh = snk_nek;
		// - - - - 
		tail.GetComponent<MeshRenderer> ().material = red;
		bodiiii.GetComponent<MeshRenderer> ().material = red;
		bodiii.GetComponent<MeshRenderer> ().material = red;
		bodii.GetComponent<MeshRenderer> ().material = red;
		bodi.GetComponent<MeshRenderer> ().material = red;
		bod.GetComponent<MeshRenderer> ().material = red;
		neck.GetComponent<MeshRenderer> ().material = red;
		// - - - 
		skullB.GetComponent<MeshRenderer> ().material = red;
		skullC.GetComponent<MeshRenderer> ().material = blue;
		jaw.GetComponent<MeshRenderer> ().material = red;
		snakehead_O_Crab.GetComponent<MeshRenderer> ().material = red;
		Snake_InPosition ();
	}
	/// <summary>
	/// Places every segment at the head's world position so the body starts bunched at the head.
	/// </summary>
	void Snake_InPosition ()
	{
		// - - - 
		tail.transform.position = myt.position;
		// - - - - 
		bodiiii.transform.position = myt.position;
		bodiii.transform.position = myt.position;
		bodii.transform.position = myt.position;
		bodi.transform.position = myt.position;
		bod.transform.position = myt.position;
		neck.transform.position = myt.position;
		// - - - -
		Snake_In_Size ();
	}
	void Snake_In_Size ()
	{
		if (chip_type == 1) {
			Snake_Size_I ();
		}
		// - - - - 
		if (chip_type == 2) {
			Snake_Size_III ();
		}
	}
	/// <summary>
	/// Type 1 scale example: at get_level 4 with a random roll of 0.1, (0.2 + 0.1 + 1) × 9 = 11.7.
	/// The same value is passed to the tail and to each segment.
	/// </summary>
	void Snake_Size_I ()
	{
		// - - - 
		// - - - 
		drone_size = get_level / 20f + Random.Range (0f, 0.2f) + 1;
		drone_size *= 9;
		transform.localScale = new Vector3 (drone_size, drone_size, drone_size);
		tail.GetComponent<PythoTail> ().Sizing_Up_Tail (drone_size);
		neck.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodi.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bod.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		// - - 
		Snake_Stats_Type ();
	}
	void Snake_Size_II ()
	{
		// - - - 
		// - - - 
		drone_size = get_level / 20f + Random.Range (0f, 0.2f);
		drone_size *= 11;
		transform.localScale = new Vector3 (drone_size, drone_size, drone_size);
		// - - - - 
		tail.GetComponent<PythoTail> ().Sizing_Up_Tail (drone_size);
		neck.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodi.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bod.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		// - - - 
		Snake_Stats_Type ();
	}
	/// <summary>
	/// Type 2 uses the same formula with a factor of 7; at get_level 4 with a roll of 0.1, that
	/// gives 1.3 × 7 = 9.1.
	/// </summary>
	void Snake_Size_III ()
	{
		// - - - 
		// - - - 
		drone_size = get_level / 20f + Random.Range (0f, 0.2f) + 1;
		drone_size *= 7;
		transform.localScale = new Vector3 (drone_size, drone_size, drone_size);
		tail.GetComponent<PythoTail> ().Sizing_Up_Tail (drone_size);
		neck.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodiii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodii.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bodi.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		bod.GetComponent<PythoBody> ().Sizing_Up (drone_size);
		// - - 
		Snake_Stats_Type ();
	}
	void Snake_Stats_Type ()
	{
		if (chip_type == 1) {
			Snake_Stats_I ();
		}
		// - - ---
		if (chip_type == 2) {
			Snake_Stats_III ();
		}
	}
	/// <summary>
	/// Type 1 stats. The core and detector are registered with code 1, the hit sphere shrinks with
	/// level (radius 0.95 at level 0, 0.65 at level 10), and offy is reused for three different
	/// derived values.
	/// </summary>
	void Snake_Stats_I ()
	{
		// - - --- 
		the_core.GetComponent<DroneCore> ().Core_Input (gameObject, 1);
		the_detector.GetComponent<DroneDetector> ().Detect_Input (gameObject, 1);
		// - - - 
		float extra = 0.3f - 0.3f * (get_level / 10f);
		my_sphere.radius = 0.65f + extra;
		my_sphere.center = new Vector3 (0, 0, 0.65f);
		xx = Random.Range (-60f, 60f);
		kick_back = 100;
		switch_speed = 1;
		// - - - 
		float randex = Random.Range (0f, 1f);
		float rander = Random.Range (0f, 0.2f);
		float offy = get_level / 10f;
		offy *= 5;
		offy += randex;
		// Worked example at get_level 4 with randex 0.5 and rander 0.1: offy = 0.4 × 5 + 0.5 =
		// 2.5, so endhits = 20 + 2.5 × 20 = 70.
		endhits = 20 + offy * 20;
		offy = get_level / 10f;
		offy *= 0.15f;
		offy += rander;
		offy = 0.15f + offy;
		// Continuing the example: offy = 0.15 + 0.4 × 0.15 + 0.1 = 0.31, so crosses = 100 × 0.31 =
		// 31.
		crosses = kick_back * offy;
		offy = get_level / 10f;
		offy *= 1.65f;
		offy += rander;
		// Continuing: offy = 0.4 × 1.65 + 0.1 = 0.76, so lerp_speed is 3.76. offy then becomes
		// 0.91, so switch_speed = 0.09, which is clamped to 0.5 s.
		lerp_speed = 3 + offy;
		offy += 0.15f;
		switch_speed -= offy;
		if (switch_speed < 0.5f) {
			switch_speed = 0.5f;
		}
		// - - - 
		InvokeRepeating ("Criss_Cross_I", 0, switch_speed);
		droid.GetComponent<Droid> ().SNK_I_Chase (offy);
		Look_Alive ();
		neck.GetComponent<PythoBody> ().Snake_Decap (gameObject);
		droid_core.GetComponent<Core> ().SNK_Core_ON ();
		Invoke ("SL_Begin", 0.1f);
		snk_recoil = offy;
		stack_lerp_speed = lerp_speed;
		sight.GetComponent<OnSight> ().Glocky (myt);
		// - - -- 
		Sumuo_I ();
	}
	/// <summary>
	/// Runs 0.1 s into a type 1 fight; it sends the head to the right edge and tells the droid to
	/// twist.
	/// </summary>
	void SL_Begin ()
	{
		xx = 60;
		droid.GetComponent<Droid> ().SNK_I_Twist ();
	}
	void Snake_Stats_II ()
	{
		my_sphere.radius = 0.65f;
		my_sphere.center = new Vector3 (0, 0, 0.65f);
		// - - - 
		xx = Random.Range (-30f, 30f);
		endhits = 80;
		lerp_speed = 2;
		switch_speed = 1;
		float randex = 0;
		int many = 0;
		// - - -
		if (get_level < 1) {
			// - - - 
			many = Random.Range (0, 2);
			randex = Random.Range (0.1f, 0.2f);
			kick_back = 130;
		}
		if (get_level == 1) {
			// - - - 
			many = Random.Range (1, 3);
			randex = Random.Range (0.1f, 0.3f);
			kick_back = 130;
		}
		if (get_level == 2) {
			// - - - 
			many = Random.Range (1, 4);
			randex = Random.Range (0.2f, 0.5f);
			kick_back = 130;
		}
		if (get_level == 3) {
			// - - - 
			many = Random.Range (2, 4);
			randex = Random.Range (0.3f, 0.6f);
			kick_back = 130;
		}
		if (get_level > 3) {
			// - - - 
			many = Random.Range (3, 5);
			randex = Random.Range (0.4f, 0.69f);
			kick_back = 130;
		}
		// - - - 
		endhits += many * 20;
		lerp_speed += randex;
		switch_speed -= randex;
		if (switch_speed < 0.5f) {
			switch_speed = 0.5f;
		}
		// - - - 
		transform.localPosition = new Vector3 (0, 0, Random.Range (230f, 240f));
		zz = Random.Range (230f, 250f);
		droid.GetComponent<Droid> ().BackRun ();
		neck.GetComponent<PythoBody> ().Snake_Decap (gameObject);
		crosses = kick_back * 0.231f;
		pro.SetActive (true);
		pro.GetComponent<Projectile> ().Pytho_II_Before (gameObject, myt, snk_boost_I, snk_boost_II, drone_size);
		// - - - 
		float_neck = 0;
		float_jaw = 0;
		float_skull = 0;
		my_sphere.enabled = false;
		// - - - 
		Invoke ("Pytho_II_Start", 0.18f);
	}
	void Pytho_II_Start ()
	{
		// - - - 
		xx = Random.Range (50f, 60f);
		zz = 190;
		lerp_speed = 2;
		lerp_speed += switch_speed;
		// - - - 
		my_sphere.enabled = true;
		InvokeRepeating ("Criss_Cross_II", 0, switch_speed);
		pro.GetComponent<Projectile> ().Pytho_II_Off ();
	}
	public void Pytho_II_Low ()
	{
		// - - - 
		lerp_speed = 2;
		my_sphere.enabled = true;
		// - - - 
		pro.GetComponent<Projectile> ().Pytho_II_Off ();
	}
	public void Pytho_II_High ()
	{
		// - - - 
		lerp_speed = 2.5f;
		lerp_speed += switch_speed;
		// - - - 
		my_sphere.enabled = false;
		pro.GetComponent<Projectile> ().Pytho_II_On ();
	}
	public void Pytho_II_Drop ()
	{
		zz -= crosses;
		// - - - 
		lerp_speed = 2;
		lerp_speed += switch_speed;
		// - - - 
		my_sphere.enabled = false;
		pro.GetComponent<Projectile> ().Pytho_II_Triggered ();
	}
	/// <summary>
	/// Type 2 stats. It uses the same endhits formula as type 1 (70 at get_level 4 with randex
	/// 0.5), but a smaller pull and a slower weave. The hit sphere stays off while the projectile
	/// charges, and Pytho_Starter runs 0.48 s later.
	/// </summary>
	void Snake_Stats_III ()
	{
		// - - - --
		the_core.GetComponent<DroneCore> ().Core_Input (gameObject, 2);
		the_detector.GetComponent<DroneDetector> ().Detect_Input (gameObject, 2);
		// - - - ---
		float extra = 0.5f - 0.5f * (get_level / 10f);
		my_sphere.radius = 0.65f + extra;
		my_sphere.center = new Vector3 (0, 0, 0.65f);
		xx = Random.Range (-30f, 30f);
		endhits = 20;
		lerp_speed = 3;
		switch_speed = 1.5f;
		kick_back = 110;
		// - - - 
		float randex = Random.Range (0f, 1f);
		float rander = Random.Range (0f, 0.2f);
		float offy = get_level / 10f;
		offy *= 5;
		offy += randex;
		endhits = 20 + offy * 20;
		// - - - 
		offy = get_level / 10f;
		offy *= 0.1f;
		offy = 0.1f + offy;
		// Example at get_level 4: offy = 0.1 + 0.04 = 0.14, so crosses = 110 × 0.14 = 15.4.
		crosses = kick_back * offy;
		offy = get_level / 10f;
		offy *= 0.65f;
		offy += rander;
		// Continuing with rander 0.1: offy = 0.26 + 0.1 = 0.36, giving lerp_speed 3.36 and
		// switch_speed = 1.5 - 0.51 = 0.99 s.
		lerp_speed = 3 + offy;
		offy += 0.15f;
		switch_speed -= offy;
		if (switch_speed < 0.5f) {
			switch_speed = 0.5f;
		}
		// - - - 
		droid.GetComponent<Droid> ().SNK_II_Begin ();
		neck.GetComponent<PythoBody> ().Snake_Decap (gameObject);
		Invoke ("Pytho_Starter", 0.48f);
		// - - - 
		transform.localPosition = new Vector3 (0, 0, Random.Range (230f, 240f));
		// - - - 
		float_neck = 0;
		float_jaw = 0;
		float_skull = 0;
		// - - --
		droid_core.GetComponent<Core> ().SNK_Core_ON ();
		my_sphere.enabled = false;
		pro.SetActive (true);
		pro.GetComponent<Projectile> ().Pytho_Before (myt);
		stack_lerp_speed = lerp_speed;
		sight.GetComponent<OnSight> ().Glocky (myt);
		// - - - 
		Sumuo_III ();
	}
	/// <summary>
	/// Charging phase. The neck swings between ±(70 to 90) degrees because Pytho_Rage flips its
	/// sign every 0.1 s, the mouth opens, and the projectile charges. Pytho_Begin ends this phase
	/// after 0.3 to 0.5 s.
	/// </summary>
	void Pytho_Starter ()
	{
		// - - - 
		Invoke ("Pytho_Begin", Random.Range (0.3f, 0.5f));
		// - - - 
		float_neck = Random.Range (70f, 90f);
		float_jaw = 45;
		float_skull = -45;
		my_sphere.enabled = false;
		pro.SetActive (true);
		pro.GetComponent<Projectile> ().Python_Charge (snk_spit, snk_charge, myt, drone_size);
		InvokeRepeating ("Pytho_Rage", 0, 0.1f);
	}
	/// <summary>
	/// Restarts the type 2 weave on a random side after a random delay of 0.1 to 0.4 s. SNK_Norm
	/// snaps xx to an edge 0.4 s later.
	/// </summary>
	void Pytho_III_Refresh ()
	{
		CancelInvoke ("Criss_Cross_II");
		xx = Random.Range (-60f, 60f);
		InvokeRepeating ("Criss_Cross_II", Random.Range (0.1f, 0.4f), switch_speed);
		Invoke ("SNK_Norm", 0.4f);
	}
	/// <summary>
	/// Snaps xx to ±60 by its sign; an xx of exactly 0 is left as it is.
	/// </summary>
	void SNK_Norm ()
	{
		if (xx > 0) {
			xx = 60;	
		}
		if (xx < 0) {
			xx = -60;
		}
	}
	void Pytho_Rage ()
	{
		float_neck *= -1;
	}
	/// <summary>
	/// Fires the spit at the droid, stops the neck swing, returns the pose to neutral, turns the
	/// hit sphere back on, and starts the repeating type 2 weave.
	/// </summary>
	void Pytho_Begin ()
	{
		came.GetComponent<RoboCam> ().Shake_Normalize ();
		CancelInvoke ("Pytho_Rage");
		my_sphere.enabled = true;
		pro.GetComponent<Projectile> ().Python_Spit (snk_sticky, droido, drone_size);
		// - - - - 
		float_neck = 0;
		float_jaw = 0;
		float_skull = 0;
		InvokeRepeating ("Criss_Cross_II", 0, switch_speed);
		came.GetComponent<RoboCam> ().Bites ();
		droid.GetComponent<Droid> ().Aim_Freeze ();
		droid.GetComponent<Droid> ().Coil_Set (0.5f);
		droid.GetComponent<Droid> ().SNK_II_Spat ();
		xx = 60;

	}
	/// <summary>
	/// Public dispatch by type: type 1 moves 20 closer, and type 2 asks the droid to boost.
	/// </summary>
	public void High_Teller ()
	{
		if (chip_type == 1) {
			Tell_I ();
		}
		// - - -  ---
		if (chip_type == 2) {
			Tell_III ();
		}
	}
	void Tell_I ()
	{
		zz -= 20;
	}
	void Tell_II ()
	{
		Pytho_II_Drop ();
		droid.GetComponent<Droid> ().Plumes ();
		droid.GetComponent<Droid> ().Fear_Snake ();
		Bite_Region ();
		Invoke ("Pytho_II_Low", Random.Range (1f, 1.5f));
	}
	void Tell_III ()
	{
		droid.GetComponent<Droid> ().SNK_II_Boost ();
	}
	void Loop_Foward ()
	{
		// - - - 
		float_skull = 0;
		// - -- 
		Invoke ("Look_Alive", Random.Range (0.5f, 1f));
	}
	void Look_Alive ()
	{
		float_skull = -30;
	}
	/// <summary>
	/// Each tick of the type 1 weave moves the target 10 units closer and mirrors it to the other
	/// side, for example from (60, 180) to (-60, 170). The tick restores the cruise lerp speed and
	/// then checks for a bite.
	/// </summary>
	void Criss_Cross_I ()
	{
		zz -= 10;
		xx *= -1;
		droid.GetComponent<Droid> ().SNK_I_Twiste ();
		// - - - - restore lerp
		lerp_speed = stack_lerp_speed;
		Bite_Region ();
	}
	/// <summary>
	/// The type 2 tick closes by crosses + 10 (25.4 in the Stats_III example) and also replays the
	/// one-shot particle burst.
	/// </summary>
	void Criss_Cross_II ()
	{
		zz -= crosses + 10;
		xx *= -1;
		// - - - - restore lerp
		lerp_speed = stack_lerp_speed;
		Bite_Region ();
		Sumuo_III ();
	}
	/// <summary>
	/// Above 50 the pose is neutral. Below 50 the head locks at zz 20 with the mouth open and neck
	/// turned, and any pending head-pose Invoke is cancelled. A zz of exactly 50 leaves the pose
	/// unchanged.
	/// </summary>
	void Bite_Region ()
	{
		// - - - -
		if (zz > 50) {
			float_neck = 0;
			float_jaw = 0;
			float_skull = 0;
		}
		// - - - - 
		if (zz < 50) {
			// - - - 
			CancelInvoke ("Look_Alive");
			CancelInvoke ("Loop_Foward");
			// - - - 
			zz = 20;
			float_neck = 90;
			float_jaw = 45;
			float_skull = -45;
		}
	}
	/// <summary>
	/// Resolves a bite. It stops all weaving and asks the droid whether the bite landed. If it
	/// missed, the head retreats to zz 180, jams the droid's gun, flashes, and resumes weaving. If
	/// it landed, the droid gets the kill meshes, Voltron is told, and the ravage loop begins.
	/// </summary>
	public void Crunch_Down ()
	{
		CancelInvoke ("Bite_Region");
		CancelInvoke ("Criss_Cross_I");
		CancelInvoke ("Criss_Cross_II");
		CancelInvoke ("Ravaging");
		// - - - 
		bool gotHit = droid.GetComponent<Droid> ().SNK_Rekt (hurt);
		// - - - 
		holes.GetComponent<Holes> ().Doom (-4, myt);
		//  - - - 
		if (!gotHit) {
			// - - - 
			float_neck = 0;
			float_jaw = 0;
			float_skull = 0;
			zz = 180;
			xx = Random.Range (-20f, 20f);
			lerp_speed = 5;
			// - - - 
			droid_core.GetComponent<Core> ().SNK_Core_ON ();
			droid.GetComponent<Droid> ().GunJam (0.51f);
			droid.GetComponent<Droid> ().Frozen ();
			CancelInvoke ("Red_Gain");
			skull_renderer.material = deepblue;
			jaw_renderer.material = deepblue;
			Invoke ("Red_Gain", 0.05f);
			Which_Criss ();
		} else {
			// - - - 
			droid_core.GetComponent<Core> ().SNK_Core_OFF ();
			droid.GetComponent<Droid> ().Rekt_Mesh (snkdb, snkdc);
			Which_Venom ();
			Ravage ();
			sight.GetComponent<OnSight> ().GloCancelled ();
			the_core.GetComponent<DroneCore> ().Core_Input (gameObject, -11);
		}
	}
	/// <summary>
	/// Cancels every pending Invoke on this component, then sends code -199 to the core.
	/// </summary>
	public void Shut_Up_Now ()
	{
		CancelInvoke ();
		CancelInvoke ("Bite_Region");
		CancelInvoke ("Criss_Cross_I");
		CancelInvoke ("Criss_Cross_II");
		CancelInvoke ("Ravaging");
		CancelInvoke ("Ravage");
		// - - - 
		the_core.GetComponent<DroneCore> ().Core_Input (gameObject, -199);
	}
	/// <summary>
	/// Resumes the weave 0.5 s later from the nearest edge, so the first mirror starts from ±60.
	/// </summary>
	void Which_Criss ()
	{
		// - - - - flicking
		if (chip_type == 1) {
			X_UP ();
			InvokeRepeating ("Criss_Cross_I", 0.5f, switch_speed);
		}
		// - - - - flicking
		if (chip_type == 2) {
			X_UP ();
			InvokeRepeating ("Criss_Cross_II", 0.5f, switch_speed);
			droid.GetComponent<Droid> ().SNK_II_Spat ();
		}
	}
	/// <summary>
	/// Values of zero or less go to the left edge (-60) and positive values go to the right edge
	/// (60).
	/// </summary>
	void X_UP ()
	{
		// - - - - left 
		if (xx <= 0) {
			xx = -60;
		}
		if (xx > 0) {
			// - - - - - right
			xx = 60;
		}
	}
	void Which_Venom ()
	{
		if (chip_type == 1) {
			tron.GetComponent<Voltron> ().SNK_I_Killed_Droid ();
		}
		// - - - - 
		if (chip_type == 2) {
			tron.GetComponent<Voltron> ().SNK_II_Killed_Droid ();
		}
	} 
	/// <summary>
	/// Ravage and Ravaging Invoke each other every 0.231 to 0.695 s, so the head keeps thrashing in
	/// a ±15 box around the parent origin. Only CancelInvoke stops it, for example in Starti,
	/// Snake_Death or Shut_Up_Now. Cancelling Ravaging first keeps a single loop pending.
	/// </summary>
	public void Ravage ()
	{
		CancelInvoke ("Bite_Region");
		CancelInvoke ("Criss_Cross_I");
		CancelInvoke ("Criss_Cross_II");
		CancelInvoke ("Ravaging");
		// - - -  position to the droid
		holes.GetComponent<Holes> ().Doom (-4, droido);
		// - - -
		zz = Random.Range (-15f, 15f);
		xx = Random.Range (-15f, 15f);
		float_neck = 90;
		float_jaw = 0;
		float_skull = 0;
		// - - - 
		droid.GetComponent<Droid> ().Frozen ();
		my_sphere.enabled = false;
		// - - - 
		came.GetComponent<RoboCam> ().Bites ();
		Invoke ("Ravaging", Random.Range (0.231f, 0.695f));
		lerp_speed = 5;
		pro.SetActive (false);
		// - - - 
		my_sphere.center = new Vector3 (0, 0, 1);
	}
	/// <summary>
	/// Opens the mouth, turns the hit sphere back on, picks a new random point in the box, and
	/// hands back to Ravage.
	/// </summary>
	void Ravaging ()
	{
		float_neck = 90;
		float_jaw = 45;
		float_skull = -45;
		my_sphere.enabled = true;
		xx = Random.Range (-15f, 15f);
		zz = Random.Range (-15f, 15f);
		Invoke ("Ravage", Random.Range (0.231f, 0.695f));
	}
	/// <summary>
	/// Sets up the looping particle effect on the bleeder child for type 1. The particle system is
	/// stopped while its settings change and restarted at the end. Each module variable writes
	/// straight through to the live system. Example at get_level 10: stacker is 1, so start size is
	/// 356 to 378 and start speed is 333 to 444.
	/// </summary>
	void Sumuo_I ()
	{
		// - - - - 
		float stacker = get_level / 10f;
		float randex = 66 * stacker;
		float rander = 222 * stacker;
		// - - - 
		GameObject blood = bleeder;
		blood.SetActive (false);
		ParticleSystem partics = blood.GetComponent<ParticleSystem> ();
		ParticleSystemRenderer particle_renderer = blood.GetComponent<ParticleSystemRenderer> ();
		partics.Stop ();
		// - - - 
		ParticleSystem.MainModule settings = partics.main;
		settings.loop = true;
		// - - - 
		ParticleSystem.RotationOverLifetimeModule rotation_over_life = partics.rotationOverLifetime;
		rotation_over_life.enabled = true;
		settings.startRotation3D = true;
		// - - - 
		settings.startSize = new ParticleSystem.MinMaxCurve (290 + randex, 312 + randex);
		settings.startRotationX = new ParticleSystem.MinMaxCurve (0, 360);
		settings.startRotationY = new ParticleSystem.MinMaxCurve (0, 360);
		settings.startRotationZ = new ParticleSystem.MinMaxCurve (0, 360);
		// - - - 
		ParticleSystem.EmissionModule emission = partics.emission;
		emission.rateOverTime = 111;
		// - - - 
		settings.maxParticles = 111;
		// - - 
		settings.startSpeed = new ParticleSystem.MinMaxCurve (111 + rander, 222 + rander);
		// - - - 
		ParticleSystem.ShapeModule shape = partics.shape;
		shape.angle = 90;
		shape.arc = 360;
		shape.radius = 20;
		particle_renderer.mesh = Voltron.cyber.particles;
		particle_renderer.material = Voltron.cyber.white;
		// - - - 
		blood.transform.localPosition = new Vector3 (0, -9, 0);
		blood.transform.localRotation = Quaternion.Euler (90, 0, 0);
		partics.Play ();
		blood.SetActive (true);
	}
	/// <summary>
	/// Type 2 version of the same effect with loop turned off, so each call plays one burst;
	/// Criss_Cross_II calls it on every tick. Its particles are slower (11 to 33 at level 0, 233 to
	/// 255 at level 10) and vary more in size.
	/// </summary>
	void Sumuo_III ()
	{
		// - - - - 
		GameObject blood = bleeder;
		blood.SetActive (false);
		// - - - - 
		float stacker = get_level / 10f;
		float randex = 66 * stacker;
		float rander = 222 * stacker;
		// - - - -- 
		ParticleSystem partics = blood.GetComponent<ParticleSystem> ();
		ParticleSystemRenderer particle_renderer = blood.GetComponent<ParticleSystemRenderer> ();
		partics.Stop ();
		// - - - 
		ParticleSystem.MainModule settings = partics.main;
		settings.loop = false;
		// - - - 
		ParticleSystem.RotationOverLifetimeModule rotation_over_life = partics.rotationOverLifetime;
		rotation_over_life.enabled = true;
		settings.startRotation3D = true;
		// - - - 
		settings.startSize = new ParticleSystem.MinMaxCurve (255 + randex, 377 + randex);
		settings.startRotationX = new ParticleSystem.MinMaxCurve (0, 360);
		settings.startRotationY = new ParticleSystem.MinMaxCurve (0, 360);
		settings.startRotationZ = new ParticleSystem.MinMaxCurve (0, 360);
		// - - - 
		ParticleSystem.EmissionModule emission = partics.emission;
		emission.rateOverTime = 111;
		// - - - 
		settings.maxParticles = 111;
		// - - 
		settings.startSpeed = new ParticleSystem.MinMaxCurve (11 + rander, 33 + rander);
		// - - - 
		ParticleSystem.ShapeModule shape = partics.shape;
		shape.angle = 90;
		shape.arc = 360;
		shape.radius = 20;
		particle_renderer.mesh = Voltron.cyber.particles;
		particle_renderer.material = Voltron.cyber.white;
		// - - - - 
		blood.transform.localPosition = new Vector3 (0, -9, 0);
		blood.transform.localRotation = Quaternion.Euler (90, 0, 0);
		partics.Play ();
		blood.SetActive (true);
	}
}
