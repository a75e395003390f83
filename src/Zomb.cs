/*
 * Eases its object's local scale and position toward targets and spins it at set rates on every
 * physics step. Zombo and Zombo_Roc set the targets, and Refresh or Ready_Zomb reset them.
 */
using UnityEngine;

public class Zomb : MonoBehaviour
{
    Transform spiny;
    float to_size;

    float mx;
    float my;
    float mz;

    float spx, spy, spz;
    float size_rate;
    float move_rate;

    GameObject controller;

    void Awake()
    {
        controller = GameObject.FindGameObjectWithTag("Voltron");
        spiny = GetComponent<Transform>();
    }

    void OnEnable()
    {
    }

    void Starter()
    {
        to_size = 1f;
        spx = 0f;
        spy = 0f;
        spz = 0f;
        size_rate = 1f;
        mx = 0f;
        mz = 0f;
        move_rate = 1f;
        my = 0f;
    }

    void FixedUpdate()
    {
        spiny.Rotate(new Vector3(spx, spy, spz) * Time.deltaTime);
        // With t = rate × deltaTime, each step covers a fixed fraction of the remaining gap, so
        // the value slows as it nears the target. For example, size_rate 1 with a 0.02 step takes
        // scale 0 toward 2 to 0.04 first.
        spiny.localScale = Vector3.Lerp(spiny.localScale, new Vector3(to_size, to_size, to_size), size_rate * Time.deltaTime);
        spiny.localPosition = Vector3.Lerp(spiny.localPosition, new Vector3(mx, my, mz), move_rate * Time.deltaTime);
    }

    public void Zombo(float size, float size_speed, float spin_X, float spin_Y, float spin_Z, float move_X, float move_Z, float move_speed)
    {
        to_size = size;
        spx = spin_X;
        spy = spin_Y;
        spz = spin_Z;
        size_rate = size_speed;
        mx = move_X;
        mz = move_Z;
        move_rate = move_speed;
        my = 0f;
    }

    public void Refresh()
    {
        // Collapses the object to zero scale at the local origin and targets 0.001, so it stays
        // near zero until Zombo raises to_size.
        spiny.localScale = Vector3.zero;
        spiny.localPosition = Vector3.zero;
        spiny.localRotation = Quaternion.identity;
        to_size = 0.001f;
        spx = 0f;
        spy = 0f;
        spz = 0f;
        size_rate = 1f;
        mx = 0f;
        mz = 0f;
        move_rate = 1f;
        my = 0f;
    }

    public void Ready_Zomb()
    {
        // Unlike Refresh, this snaps to unit scale and targets 1, so there is no grow-in.
        transform.localScale = Vector3.one;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
        to_size = 1f;
        spx = 0f;
        spy = 0f;
        spz = 0f;
        size_rate = 1f;
        mx = 0f;
        mz = 0f;
        move_rate = 1f;
        my = 0f;
    }

    public void Zombo_Roc(float size, float size_speed, float spin_X, float spin_Y, float spin_Z, float move_X, float move_Z, float move_speed)
    {
        to_size = size;
        spx = spin_X;
        spy = spin_Y;
        spz = spin_Z;
        size_rate = size_speed;
        mx = move_X;
        mz = move_Z;
        move_rate = move_speed;
        my = -22.5f;

        // Starts tilted 15 degrees and 22.5 units down, with my matching that depth, so the object
        // holds there until Roc_Up sets my to 0 and it eases up.
        spiny.localRotation = Quaternion.Euler(-15f, 0f, 0f);
        spiny.localPosition = new Vector3(0f, -22.5f, 0f);
    }

    public void Roc_Up()
    {
        my = 0f;
    }
}
