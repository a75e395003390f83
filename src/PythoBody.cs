using UnityEngine;

public class PythoBody : MonoBehaviour {
	public GameObject censsone;
	public float latttt;
	void OnEnable () {
		if (Voltron.cyber.Log () == false) {
			this.gameObject.SetActive (false);
		}
	}
	void OnDisable () {
		CancelInvoke ();
	}
	void Update () {

		if (censsone == null) {
			return;
		}
		Vector3 mirrors = this.transform.position - censsone.transform.position;
		
		mirrors = mirrors.normalized * latttt;
		
		this.transform.position = mirrors + censsone.transform.position;

	}







	public GameObject Get_Sling () {
		return censsone;
	}

	public void Sizing_Up (float sizo) {
		latttt = sizo;
		this.transform.localScale = new Vector3 (sizo, sizo, sizo);
	}


	public void Snake_Decap (GameObject dd) {
		censsone = dd;
	}
}
