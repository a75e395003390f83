/*
 * Keeps this object at a fixed distance from censsonet while facing censsonett. Sizing_Up_Tail
 * sets that distance and the uniform scale to the same value.
 */
using UnityEngine;

public class PythoTail : MonoBehaviour
{
    public GameObject censsonet;
    public Transform censsonett;
    public float latranan;

    private void OnDisable()
    {
        CancelInvoke();
    }


    private void OnEnable()
    {
        // If Voltron.cyber.Log() is false, the object deactivates itself as soon as it is enabled.
        if (Voltron.cyber.Log())
        {
            return;
        }
        this.gameObject.SetActive(false);
    }



    void Update()
    {
        this.gameObject.transform.LookAt(censsonett);
        if (censsonet == null)
        {
            return;
        }


        Vector3 offset = this.gameObject.transform.position - censsonet.transform.position;
        // Normalizing keeps the direction and fixes the length. For example, offset (3,4,0) with
        // latranan 2 becomes (1.2,1.6,0). A zero offset stays zero.
        offset = offset.normalized * latranan;

        this.gameObject.transform.position = (offset + censsonet.transform.position);

    }



    public GameObject Get_Sling_Tail()
    {
        return censsonet;
    }


    public void Sizing_Up_Tail(float sizo)
    {
        latranan = sizo;
        this.transform.localScale = new Vector3(sizo, sizo, sizo);

    }
}
