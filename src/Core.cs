/*
 * Switches this object's sphere trigger between preset sizes and offsets. Each preset resets local
 * position, radius and center and re-enables the collider as a trigger, so presets can be called
 * in any order once Awake has run.
 */
using UnityEngine;

public class Core : MonoBehaviour {
    SphereCollider ms;

    void Awake() {
        // Every preset uses this cached collider, so one called before Awake hits a null
        // reference.
        ms = GetComponent<SphereCollider>();
    }

    public void Normal_Core() {
        transform.localPosition = Vector3.zero;
        ms.radius = 11f;
        ms.enabled = true;
        ms.isTrigger = true;
        ms.center = Vector3.zero;
    }

    public void Striker_Core() {
        transform.localPosition = Vector3.zero;
        ms.radius = 5f;
        ms.enabled = true;
        ms.isTrigger = true;
        ms.center = Vector3.zero;
    }

    public void SNK_Core_ON() {
        // With unit scale and no local rotation, the +20 move and the -9 center put the sphere's
        // middle 11 units ahead of the parent.
        transform.localPosition = new Vector3(0, 0, 20f);
        ms.radius = 16f;
        ms.enabled = true;
        ms.isTrigger = true;
        ms.center = new Vector3(0f, 0f, -9f);
    }

    public void SNK_Core_OFF() {
        transform.localPosition = Vector3.zero;
        ms.radius = 5f;
        ms.enabled = true;
        ms.isTrigger = true;
        ms.center = Vector3.zero;
    }

    public void Rocket_Core() {
        transform.localPosition = Vector3.zero;
        ms.radius = 3f;
        ms.enabled = true;
        ms.isTrigger = true;
        ms.center = Vector3.zero;
    }
}
