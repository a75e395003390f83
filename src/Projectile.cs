/*
 * Moves and reshapes one projectile for several attack modes by reconfiguring its capsule collider
 * and three children: a particle system at index 0 and two meshes at 1 and 2. FixedUpdate eases it
 * toward the transforms stored by Move_Trans and Rot_Trans. Each setup method also sets lit_core,
 * which OnTriggerEnter reads to choose how a "Bull" or "Core" hit is handled.
 */
using UnityEngine;

public class Projectile : MonoBehaviour {

	Transform myt;

	public Transform move_target;
	public Transform turn_target;
	GameObject party_boy;
	GameObject mesh_boy_I;
	GameObject mesh_boy_II;
	GameObject came;
	GameObject employer;
	ParticleSystem pato;
	ParticleSystemRenderer pato_R;
	MeshRenderer mesher_I;
	MeshRenderer mesher_II;
	MeshFilter filt_I;
	MeshFilter filt_II;
	GameObject holer;
	float speedo;
	float speeda;

	Material red;
	Material grey;
	Material blue;
	Material white;

	GameObject voltron;

	CapsuleCollider cola;


	/// <summary>
	/// Mode set by the last setup call: 1 for Pytho_Before/Python_Charge, 2 for Pytho_II, 3 for the
	/// rocket setups. At 0, before any setup, no hit branch matches.
	/// </summary>
	int lit_core;

	/// <summary>
	/// Size given to Pytho_II_Before or Roc_I_Before, reused later to restore a mesh to that size.
	/// </summary>
	float saved_size;




	/// <summary>
	/// Child order is fixed, and the object tagged "Voltron" must exist here because the four
	/// materials are copied from it.
	/// </summary>
	void Awake () {
		voltron = GameObject.FindGameObjectWithTag("Voltron");
		myt = GetComponent<Transform> ();
		cola = GetComponent<CapsuleCollider>();
		party_boy = this.transform.GetChild(0).gameObject;
		mesh_boy_I = this.transform.GetChild(1).gameObject;
		mesh_boy_II = this.transform.GetChild(2).gameObject;

		pato = party_boy.GetComponent<ParticleSystem>();
		pato_R = party_boy.GetComponent<ParticleSystemRenderer>();

	red = voltron.GetComponent<Voltron>().red;
	grey = voltron.GetComponent<Voltron>().grey;
	blue = voltron.GetComponent<Voltron>().blue;
	white = voltron.GetComponent<Voltron>().white;
		
		 holer = GameObject.FindGameObjectWithTag ("Hole");
		came = GameObject.FindGameObjectWithTag ("MainCamera");

		filt_I = mesh_boy_I.GetComponent<MeshFilter> ();
		filt_II = mesh_boy_II.GetComponent<MeshFilter> ();
		mesher_I = mesh_boy_I.GetComponent<MeshRenderer> ();
		mesher_II = mesh_boy_II.GetComponent<MeshRenderer> ();
	}
		 



	void OnDisable () {



		
	}

	void OnEnable() {
		if (Voltron.cyber.Log () == false) {
			this.gameObject.SetActive (false);
		}
	}








	void Start () {


	

	}

	void FixedUpdate () {
		// Inside FixedUpdate, Time.deltaTime reads the fixed step, and Lerp clamps its factor to
		// 1. At a 0.02 s step, speed 55 gives 1.1, an instant snap, while 8 gives 0.16, closing
		// 16% of the gap per step.
		myt.localPosition = Vector3.Lerp (myt.localPosition, move_target.localPosition, speedo * Time.deltaTime);
		myt.localRotation = Quaternion.Lerp (myt.localRotation, turn_target.localRotation, speeda * Time.deltaTime);

	}












	public void Move_Trans(Transform target, float speed)
	{
		move_target = target;
		speedo = speed;

	}

	public void Rot_Trans(Transform target, float speed)
	{
		turn_target = target;
		speeda = speed;

	}



	public void Need_Cap(float rad)
	{

	}


	void Speed_Norm () {
		speedo = 3f;

	}


		



	










	// Party_Projectile  // 






	public void Party_Pro () {



		party_boy.SetActive (false);
		mesh_boy_I.SetActive (false);

		// MainModule is a struct, but its setters write straight through to the particle system.
		ParticleSystem.MainModule main = pato.main;
		main.startSpeed = 555f;

		party_boy.SetActive (true);






	}



























	// Pythos_Start // 







	public void Pytho_Before (Transform mouth) {
		// Placing the object on mouth at once means the 55 rate afterwards only keeps it there.
		myt.localScale = Vector3.one;
		mesh_boy_I.GetComponent<Zomb> ().Refresh ();

		mesh_boy_II.GetComponent<Zomb> ().Refresh ();

		cola.enabled = true;
		cola.radius = 11f;
		cola.center = new Vector3 (0, 0, 11f);
		cola.isTrigger = true;

		myt.localPosition = mouth.localPosition;

		Move_Trans (mouth, 55f);
		Rot_Trans (mouth, 55f);


		lit_core = 1;
	}



	public void Python_Charge (Mesh spit, Mesh charger, Transform mouth, float size) {


		mesh_boy_I.GetComponent<Zomb> ().Refresh ();

		mesh_boy_II.GetComponent<Zomb> ().Refresh ();
	
		cola.enabled = true;
		cola.radius = 11f;
		cola.center = new Vector3 (0, 0, 11f);
		cola.isTrigger = true;
		party_boy.SetActive (false);

		lit_core = 1;


		filt_I.mesh = charger;
		mesher_I.material = blue;
		cola.enabled = true;



		filt_II.mesh = spit;
		mesher_II.material = blue;






		// The meshes get opposite-sign random values in the same slot, and the second is 3 larger.
		mesh_boy_I.GetComponent<Zomb> ().Zombo (size, 5, 0f, 0f, Random.Range (-555f, -333f), 0f, 0f, 5);
		mesh_boy_II.GetComponent<Zomb> ().Zombo (size + 3f, 5f, 0f, 0f, Random.Range (333f, 555f), 0f, 0f, 5f);
	}


	/// <summary>
	/// Sets move_target directly and leaves turn_target alone. With speeda 0.0001 the factor is
	/// about 0.000002 per step, so the heading from LookAt barely changes.
	/// </summary>
	public void Python_Spit (Mesh icey, Transform target, float size) {


		party_boy.SetActive (true);

			

		cola.enabled = true;


		filt_I.mesh = icey;
			mesh_boy_I.transform.localScale = new Vector3 (0.00001f, 0.00001f, 0.00001f);

			mesh_boy_I.GetComponent<Zomb> ().Zombo (0.0000001f, 13f, 0f, 0f, 0, 0f, 0, 15);

		mesh_boy_II.GetComponent<Zomb> ().Zombo (size + 11f, 3f, 0f, 0f, Random.Range (333f, 555f), 0f, 0f, 5);
		move_target = target;
		speedo = 8f;
		speeda = 0.0001f;
		transform.LookAt (target);
	}

	/// <summary>
	/// Reached from a mode 1 Core hit. It disables the collider and shrinks it to a tiny centre 111
	/// units ahead. A setup method must reset radius and centre before hits register again.
	/// </summary>
	void Python_Ice () {
		came.GetComponent<RoboCam> ().Bites ();

		mesh_boy_I.transform.localRotation = Quaternion.Euler(0f, Random.Range(0f, 360f), 0f);

		mesh_boy_I.GetComponent<Zomb> ().Zombo (1.2f, 8f, 0f, 0f, 0, 0f, 0, 3f);


		mesh_boy_II.GetComponent<Zomb> ().Zombo (0.00000001f, 5f, 0f, 0f, 0, 0f, 0, 5f);
		cola.enabled = false;
		cola.radius = 0.01f;
		cola.center = new Vector3 (0, 0, 111f);
		cola.isTrigger = false;	

	}










	// Pytho_II


	public void Pytho_II_Before (GameObject boss,Transform here, Mesh breI, Mesh breII, float size) {

		// Drops any pending Invoke of the toggle methods, so an earlier schedule cannot switch
		// this new setup.
		CancelInvoke ("Pytho_II_Off");
		CancelInvoke ("Pytho_II_On");
		employer = boss;

		Move_Trans (here, 55f);
		Rot_Trans (here, 55f);

		mesh_boy_I.SetActive(true);
		mesh_boy_II.SetActive(true);

		mesh_boy_I.GetComponent<Zomb> ().Refresh ();

		mesh_boy_II.GetComponent<Zomb> ().Refresh ();

		cola.enabled = true;
		cola.radius = 11f;
		cola.center = new Vector3 (0, 0, 11f);
		cola.isTrigger = true;
		party_boy.SetActive (false);




		lit_core = 2;

		filt_I.mesh = breI;
		mesher_I.material = blue;
		cola.enabled = true;

		filt_II.mesh = breII;

		mesher_II.material = blue;

		saved_size = size;

		mesh_boy_I.GetComponent<Zomb> ().Zombo (size, 9f, 0f, 0f, 0, 0f, 0, 5);
		mesh_boy_II.GetComponent<Zomb> ().Zombo (size, 9f, 0f, 0f, 0, 0f, 0, 5f);



	}


	/// <summary>
	/// Pairs with Pytho_II_Off, which disables the collider and shrinks both meshes without
	/// touching saved_size, so this can restore them.
	/// </summary>
	public void Pytho_II_On () {

		cola.enabled = true;
		cola.radius = 11f;
		cola.center = new Vector3 (0, 0, 11f);
		cola.isTrigger = true;
		lit_core = 2;

		mesh_boy_I.GetComponent<Zomb> ().Zombo (saved_size, 9f, 0f, 0f, 0, 0f, 0, 5f);

	}

	public void Pytho_II_Off () {

		cola.isTrigger = false;
		cola.enabled = false;
		cola.radius = 11f;
		cola.center = new Vector3 (0, 0, 11f);
		party_boy.SetActive(false);
		lit_core = 2;

		mesh_boy_I.GetComponent<Zomb> ().Zombo (0.001f, 9f, 0f, 0f, 0, 0f, 0, 5f);
		mesh_boy_II.GetComponent<Zomb> ().Zombo (0.001f, 9f, 0f, 0f, 0, 0f, 0, 5f);

	}


	/// <summary>
	/// Each hit cancels the pending revert and schedules a new one. The second mesh therefore
	/// shrinks only one second after the last hit.
	/// </summary>
	public void Pytho_II_Triggered () {
		CancelInvoke ("Pytho_II_UNTriggered");

		mesh_boy_II.GetComponent<Zomb> ().Zombo (saved_size, 13f, 0f, 0f, 0, 0f, 0, 5f);

		Invoke ("Pytho_II_UNTriggered", 1f);
	}

	void Pytho_II_UNTriggered () {

		mesh_boy_II.GetComponent<Zomb> ().Zombo (0.0001f, 9f, 0f, 0f, 0, 0f, 0, 5f);

	}





























	// Rocket





	public void Roc_I_Before (GameObject boss,Transform here, Mesh breI, Mesh breII, float size) {


		// Collider values scale with the 2.5 local scale, so radius 14 spans 35 in the parent's
		// units.
		this.transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
		employer = boss;

		Move_Trans (here, 55f);
		Rot_Trans (here, 55f);

		mesh_boy_I.SetActive(true);
		mesh_boy_II.SetActive(true);

		mesh_boy_I.GetComponent<Zomb> ().Refresh ();

		mesh_boy_II.GetComponent<Zomb> ().Refresh ();

		cola.enabled = true;
		cola.radius = 14f;
		cola.center = new Vector3 (0, 0, 9f);
		cola.isTrigger = true;
		party_boy.SetActive (false);




		lit_core = 3;

		filt_I.mesh = breI;
		mesher_I.material = blue;
		cola.enabled = true;

		filt_II.mesh = breII;

		mesher_II.material = blue;

		saved_size = size;

		mesh_boy_I.GetComponent<Zomb> ().Zombo (size + 3f, 1f, 0f, 0f, 0, 0f, 0, 5);
		mesh_boy_II.GetComponent<Zomb> ().Zombo (0.0001f, 1f, 0f, 0f, 0, 0f, 0, 5f);





	}

	/// <summary>
	/// Like Roc_I_Before, but with red and grey materials, a radius 20 trigger 50 units forward,
	/// and Zombo_Roc. It leaves saved_size unchanged.
	/// </summary>
	public void Roc_New (GameObject boss,Transform here, Mesh breI, Mesh breII) {


		this.transform.localScale = new Vector3 (2.5f, 2.5f, 2.5f);
		employer = boss;

		Move_Trans (here, 55f);
		Rot_Trans (here, 55f);

		mesh_boy_I.SetActive(true);
		mesh_boy_II.SetActive(true);

		mesh_boy_I.GetComponent<Zomb> ().Refresh ();

		mesh_boy_II.GetComponent<Zomb> ().Refresh ();

		cola.enabled = true;
		cola.radius = 20f;
		cola.center = new Vector3 (0, 0, 50f);
		cola.isTrigger = true;
		party_boy.SetActive (false);




		lit_core = 3;

		filt_I.mesh = breI;
		mesher_I.material = red;
		cola.enabled = true;

		filt_II.mesh = breII;

		mesher_II.material = grey;




		mesh_boy_I.GetComponent<Zomb> ().Zombo_Roc (1f, 99f, 0f, 0f, Random.Range (655f, 1133f), 0f, 0f, 2f);
		mesh_boy_II.GetComponent<Zomb> ().Zombo_Roc (1f, 99f, 0f, 0f, Random.Range (-1155f, -633f), 0f, 0f, 2f);





	}

	/// <summary>
	/// Invoked by name 0.2 s after a mode 3 Core hit. employer must carry a Rocket component.
	/// </summary>
	void Before_Roc_Up() {

		employer.GetComponent<Rocket> ().Roc_On ();
		employer.GetComponent<Rocket> ().Pro_Down ();
	}

	void Roc_I_On () {

		mesh_boy_II.GetComponent<Zomb> ().Zombo (1, 13, 0f, 0f, Random.Range(333f, 555f), 0f, 0f, 5);
		mesh_boy_I.GetComponent<Zomb> ().Zombo (saved_size + 3, 4f, 0f, 0f, 0, 0f, 0, 5);

	}













	// Hit Detection // 









	void OnTriggerEnter (Collider other) {

		if (other.gameObject.CompareTag("Bull")) {
			Which_Bull (other);
		}
		if (other.gameObject.CompareTag("Core")) {
			Which_Core ();
		}

	}



	/// <summary>
	/// Modes 1 and 2 both disable and hide the hit collider and hand its transform to Holes.Doom.
	/// Mode 2 also notifies employer and starts the hit pulse.
	/// </summary>
	void Which_Bull (Collider other) {

		if (lit_core == 1) {
			other.enabled = false;
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			other.gameObject.GetComponent<Bull> ().Blkt ();
			holer.GetComponent<Holes> ().Doom(8, other.transform);
		}

		if (lit_core == 2) {
			other.enabled = false;
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			other.gameObject.GetComponent<Bull> ().Blkt ();
			holer.GetComponent<Holes> ().Doom(8, other.transform);

			// employer is set only by the setup methods, so Pytho_II_Before must run first.
			employer.GetComponent<PythoHead> ().Pytho_II_Drop ();
			Pytho_II_Triggered ();
		}

		if (lit_core == 3) {
		}


	}

	/// <summary>
	/// Mode 3 splits the rocket reaction: Roc_Out and Roc_Up run now, while Roc_On and Pro_Down
	/// wait in Before_Roc_Up.
	/// </summary>
	void Which_Core () {


		if (lit_core == 1) {
			Python_Ice ();
		}

		if (lit_core == 2) {
			Pytho_II_Off ();
		}

		if (lit_core == 3) {
			employer.GetComponent<Rocket> ().Roc_Out ();
			mesh_boy_I.GetComponent<Zomb> ().Roc_Up ();
			mesh_boy_II.GetComponent<Zomb> ().Roc_Up ();
			Invoke ("Before_Roc_Up", .2f);
		}
	}
		

}
