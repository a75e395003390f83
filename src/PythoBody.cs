/*
 * Each frame, holds this object at distance latttt from censsone along the line between them.
 * Sizing_Up ties that distance to its scale.
 */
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
		Vector3 offset = this.transform.position - censsone.transform.position;
		
		// Offset (6,8,0) normalizes to (0.6,0.8,0) and becomes (3,4,0) at latttt 5.
		offset = offset.normalized * latttt;
		
		this.transform.position = offset + censsone.transform.position;

	}







	public GameObject Get_Sling () {
		return censsone;
	}

	public void Sizing_Up (float sizo) {
		latttt = sizo;
		this.transform.localScale = new Vector3 (sizo, sizo, sizo);
	}


	public void Snake_Decap (GameObject leader) {
		censsone = leader;
	}
}
