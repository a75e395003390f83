/*
 * Plays short impact effects by reusing five child slots of this object in a fixed ring. Doom
 * advances the ring counter, moves the next slot to the hit transform and calls Pd. Pd uses the
 * integer type to pick one handler, which rebuilds that slot's three child particle systems, two
 * renderers and AudioSource, then shows the slot again. The calls share state through fields:
 * roll, sir, stype and hit are written by Doom and Pd before any handler reads them, so handlers
 * are only meaningful inside a Doom call. Awake copies clips, materials and meshes once from the
 * Voltron component. Fyuma supplies the anchor for the two fire types, Holes_Out hides every slot
 * and Hole_It_Up mutes every slot.
 */
using UnityEngine;

public class Holes : MonoBehaviour
{
    /// <summary>
    /// Cached Transform of the pool object. Start uses it to move the pool to the world origin.
    /// </summary>
    private Transform mi;

    /// <summary>
    /// The five reusable effect slots are children 0 to 4 of this object, in that order. Doom hands
    /// them out as slot1 to slot5 and then back to slot1. Each slot needs an AudioSource and
    /// three children with ParticleSystems, and the handlers reach those children by index.
    /// </summary>
    private GameObject slot1;
    private GameObject slot2;
    private GameObject slot3;
    private GameObject slot4;
    private GameObject slot5;

    /// <summary>
    /// Anchor stored by Fyuma. The two fire handlers move their slot to its position instead of the
    /// hit position, so it must be assigned before Doom is called with type -1 or -6.
    /// </summary>
    private Transform fumaal;

    private int rtype;
    /// <summary>
    /// Ring counter for Doom. It is 0 before the first call, then 1 to 5 for the slot just used,
    /// and it returns to 0 after slot five.
    /// </summary>
    private int roll;




    private GameObject came;

    /// <summary>
    /// Per-slot hit clips copied from the Voltron component. Doom maps slot n to rhitn.
    /// </summary>
    private AudioClip rhit1;
    private AudioClip rhit2;
    private AudioClip rhit3;
    private AudioClip rhit4;
    private AudioClip rhit5;
    /// <summary>
    /// Clip that Doom picks from rhit1 to rhit5 by slot. Only Raaaa reads it, so the light hit
    /// types play a different clip depending on which slot they land in.
    /// </summary>
    private AudioClip hit;

    /// <summary>
    /// Heavy impact clip, played by every type that uses neither Raaaa nor fume_sound.
    /// </summary>
    private AudioClip boom_sound;
    /// <summary>
    /// Clip assigned by the two fire handlers, types -1 and -6.
    /// </summary>
    private AudioClip fume_sound;

    private GameObject voltron;

    /// <summary>
    /// Slot chosen by the current Doom call. Pd stores it here and every handler and Raaaa read it
    /// instead of taking a parameter.
    /// </summary>
    private GameObject sir;
    /// <summary>
    /// Effect type from the current Doom call. Pd compares it against the values -8 to 19 to choose
    /// one handler.
    /// </summary>
    private int stype;

    /// <summary>
    /// Materials copied from the Voltron component. Handlers assign them to the renderers of child
    /// 0 and child 1 of a slot to set the colour of each type.
    /// </summary>
    private Material red;
    private Material white;
    private Material grey;
    private Material blue;
    private Material particle;

    /// <summary>
    /// Meshes copied from the Voltron component. Each handler sets child 0 and child 1 to emit
    /// either rock meshes or particle meshes.
    /// </summary>
    private Mesh rocks;
    private Mesh particles;

    /// <summary>
    /// Gathers the shared assets once. It needs an object tagged Voltron that carries a Voltron
    /// component; otherwise the GetComponent calls fail with an exception. It also needs at least
    /// five children on this object, because GetChild throws for an index past the child count.
    /// Awake runs before Start, so the slot fields are filled by the time Start hides them.
    /// </summary>
    private void Awake()
    {
        came = GameObject.FindGameObjectWithTag("MainCamera");
        voltron = GameObject.FindGameObjectWithTag("Voltron");
        // Each clip is read from the same component in turn. A missing clip on that component only
        // shows up later, as a slot with no sound.
        rhit1 = voltron.GetComponent<Voltron>().rhit1;
        rhit2 = voltron.GetComponent<Voltron>().rhit2;
        rhit3 = voltron.GetComponent<Voltron>().rhit3;
        rhit4 = voltron.GetComponent<Voltron>().rhit4;
        rhit5 = voltron.GetComponent<Voltron>().rhit5;
        boom_sound = voltron.GetComponent<Voltron>().boom;
        fume_sound = voltron.GetComponent<Voltron>().fume_sound;

        // Slot order follows child order: child 0 is slot one and child 4 is slot five. Reordering
        // the children changes which rhit clip each slot gets in Doom.
        slot1 = transform.GetChild(0).gameObject;
        slot2 = transform.GetChild(1).gameObject;
        slot3 = transform.GetChild(2).gameObject;
        slot4 = transform.GetChild(3).gameObject;
        slot5 = transform.GetChild(4).gameObject;


        // Same Transform as the built-in transform property. It is kept so that Start can reset
        // the pool position.
        mi = GetComponent<Transform>();
        red = voltron.GetComponent<Voltron>().red;
        grey = voltron.GetComponent<Voltron>().grey;
        blue = voltron.GetComponent<Voltron>().blue;
        white = voltron.GetComponent<Voltron>().white;
        particle = voltron.GetComponent<Voltron>().particle;

        // The component's rock field becomes the rocks mesh here. The handlers choose between it
        // and the particles mesh for their chunk and sprite emitters.
        rocks = voltron.GetComponent<Voltron>().rock;
        particles = voltron.GetComponent<Voltron>().particles;
    }
    // Start is called before the first frame update
    private void Start()
    {
        // Every slot starts hidden, so nothing is visible until Doom activates one.
        slot1.SetActive(false);
        slot2.SetActive(false);
        slot3.SetActive(false);
        slot4.SetActive(false);
        slot5.SetActive(false);
        // Moves the pool object to the origin. Doom and the fire handlers set world positions on
        // the slots, so this does not limit where effects appear.
        mi.position = Vector3.zero;
    }

    /// <summary>
    /// Hides every slot at once. The ring counter roll is left unchanged, so the next Doom
    /// continues with the slot after the last one used rather than restarting at slot one.
    /// </summary>
    public void Holes_Out()
    {
        slot1.SetActive(false);
        slot2.SetActive(false);
        slot3.SetActive(false);
        slot4.SetActive(false);
        slot5.SetActive(false);
    }

    /// <summary>
    /// Stores the anchor for fire types -1 and -6. Only the reference is kept, so a fire effect
    /// appears wherever that Transform is when Doom runs, not where it was when Fyuma was called.
    /// </summary>
    public void Fyuma(Transform anchor)
    {
        fumaal = anchor;
    }

    /// <summary>
    /// Silences every slot's AudioSource by setting its volume to zero, without hiding or stopping
    /// anything. The mute lasts only until a slot is reused, because every handler writes a new
    /// volume.
    /// </summary>
    public void Hole_It_Up()
    {
        slot1.GetComponent<AudioSource>().volume = 0;
        slot2.GetComponent<AudioSource>().volume = 0;
        slot3.GetComponent<AudioSource>().volume = 0;
        slot4.GetComponent<AudioSource>().volume = 0;
        slot5.GetComponent<AudioSource>().volume = 0;
    }

    /// <summary>
    /// Entry point for one hit. It advances roll, picks the slot for that value, moves the slot to
    /// place and hands it to Pd. For example, starting from roll 0, five calls use slot1, slot2,
    /// slot3, slot4 and slot5; the fifth call resets roll to 0, and the sixth uses slot1 again.
    /// </summary>
    public void Doom(int typ, Transform place)
    {
        // Stored before Pd runs, because Pd reads the field rather than a parameter.
        stype = typ;

        // The increment comes first, so the checks below see the new value. Exactly one of the
        // five checks matches on each call.
        roll += 1;
        if (roll == 1)
        {
            // The clip is chosen before Pd, so Raaaa, for the types that call it, plays the clip
            // tied to this slot.
            hit = rhit1;
            // The slot is placed on the hit before the handler runs. Most types keep this pose;
            // the fire types replace the position, and several types replace the rotation.
            slot1.transform.rotation = place.rotation;
            slot1.transform.position = place.position;
            // The slot after this one in the ring is hidden now. The effect that has been visible
            // longest is cleared before its slot is needed again, and each call leaves at most
            // four slots shown.
            slot2.SetActive(false);
            Pd(slot1);
        }

        if (roll == 2)
        {
            hit = rhit2;
            slot2.transform.rotation = place.rotation;
            slot2.transform.position = place.position;
            slot3.SetActive(false);
            Pd(slot2);
        }

        if (roll == 3)
        {
            hit = rhit3;
            slot3.transform.rotation = place.rotation;
            slot3.transform.position = place.position;
            slot4.SetActive(false);
            Pd(slot3);
        }

        if (roll == 4)
        {
            hit = rhit4;
            slot4.transform.rotation = place.rotation;
            slot4.transform.position = place.position;
            slot5.SetActive(false);
            Pd(slot4);
        }

        // The fifth slot wraps the ring.
        if (roll == 5)
        {
            hit = rhit5;
            // Slot five clears slot one, because slot one is the next to be used once roll returns
            // to 0.
            slot1.SetActive(false);
            slot5.transform.rotation = place.rotation;
            slot5.transform.position = place.position;
            Pd(slot5);

            // Resetting here makes the next call's increment land on 1. If this line is removed,
            // roll climbs past 5 and no later call matches any slot.
            roll = 0;
        }
    }

    /// <summary>
    /// Sends the slot to one handler chosen by stype. Each value from -8 to 19 maps to exactly one
    /// handler. Any other value matches nothing, and the slot keeps its old setup and active state
    /// after Doom has moved it.
    /// </summary>
    private void Pd(GameObject slot)
    {
        // Handlers take no arguments and read the slot from sir, so it must be set before any of
        // them runs.
        sir = slot;


        // Types -8, 18 and 19 scale their particles with the threat level. Types -1 and -6 place
        // the slot at the Fyuma anchor instead of the hit.
        if (stype == -8) { OCTOREK(); }
        if (stype == -7) { Viro_Hit(); }

        if (stype == -6) { SNK_Pluma(); }

        if (stype == -5) { DroBlo(); }

        if (stype == -4) { SNKREK(); }

        if (stype == -3) { CiBlo(); }

        if (stype == -2) { Bleuma(); }

        if (stype == -1) { Pluma(); }

        // Types 0, 2, 5, 8 and 13 are the light hits that get their sound from Raaaa. Types -1
        // and -6 load fume_sound at a fixed pitch, the rest load boom_sound at their own pitch.
        if (stype == 0) { CS(); }

        if (stype == 1) { CSB(); }

        if (stype == 2) { CSR(); }

        if (stype == 3) { CSBL(); }

        if (stype == 4) { CSL(); }

        if (stype == 5) { SKS(); }

        if (stype == 6) { SKB(); }

        if (stype == 7) { SKT(); }

        if (stype == 8) { SNKI_Spit(); }

        if (stype == 9) { SNK_IB(); }

        if (stype == 10) { Roc_B(); }

        if (stype == 11) { Roc_O(); }

        if (stype == 12) { Roc_F(); }

        if (stype == 13) { ST_H(); }

        if (stype == 14) { ST_WH(); }

        if (stype == 15) { Viro_Up(); }

        if (stype == 16) { Viro_Blow(); }


        if (stype == 17) { Viro_Blow_I(); }

        if (stype == 18) { Octo_Blow(); }

        if (stype == 19) { Octo_F(); }

    }


    /// <summary>
    /// Sound setup shared by the light hit types 0, 2, 5, 8 and 13. It sets a quiet volume between
    /// 0.1 and 0.15, a pitch between 0.7 and 1.0, and the per-slot clip Doom chose. Each caller
    /// runs it before activating the slot again at the end of its method.
    /// </summary>
    private void Raaaa()
    {
        AudioSource dirthole = sir.GetComponent<AudioSource>();
        dirthole.volume = Random.Range(0.1f, 0.15f);
        dirthole.pitch = Random.Range(0.7f, 1.0f);
        dirthole.clip = hit;
    }





    private void TumTumTum()
    {
        AudioSource androll = sir.GetComponent<AudioSource>();

    }
    //fire stuff

    private void SNK_Pluma()
    {
        // Fire plume for type -6. The particle setup matches Pluma (type -1), but this version is
        // quieter: volume 0.1 to 0.201 against 0.3 to 0.51. The slot is hidden first, reconfigured
        // while inactive, and shown again as the last step.
        AudioSource io = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        // Every handler uses the same child layout. Child 0 (Rekka) and child 1 (Oh) each carry a
        // ParticleSystem and a renderer whose mesh and material change by type. Child 2 (Ah)
        // carries a third ParticleSystem whose renderer is never changed in this class.
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        // All three children start switched off. Each handler then switches on only the children
        // its effect uses.
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        // Pitch is fixed at 1.0 for the fire sound, unlike the random pitch used by the hit types.
        io.pitch = 1.0f;


        // MainModule is a struct that writes straight through to its ParticleSystem, so setting
        // fields on this local copy changes child 2's system. Later writes through it, such as
        // the start speed below, change the same settings again.
        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        // This zero is temporary. The same system's maxParticles becomes 99 further down, before
        // the slot is shown.
        main1.maxParticles = 0;
        main1.startSpeed = 111f;
        // The children are re-centred on the slot because other types move them off centre.
        // Without this, an offset left by an earlier type would carry into this effect.
        Ah.transform.localPosition = Vector3.zero;
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        // Both emitter shapes use a full 360 degree arc, so particles can leave from any point
        // around the cone's rim.
        sgape.arc = 360f;
        sgppe.arc = 360f;





        // Child 0 emits white rock meshes and child 1 emits blue particle meshes.
        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = white;
        je.material = blue;

        main.maxParticles = 55;
        // A MinMaxCurve built from two constants gives each particle a random start size between
        // 77 and 99.
        main.startSize = new ParticleSystem.MinMaxCurve(77, 99);
        mai.maxParticles = 111;
        mai.startSize = 55f;
        main1.maxParticles = 99;

        io.volume = Random.Range(0.1f, 0.201f);

        // Both cones are wide at 90 degrees. Child 1 emits from a radius of 1 and child 0 from a
        // radius of 111, but child 0 is never switched on for this type.
        sgape.angle = 90f;
        sgape.radius = 1f;
        sgppe.angle = 90f;
        sgppe.radius = 111f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        // This replaces the constant 111 set on the same system above with a random range from 111
        // to 333.
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Euler 90 about X turns each cone's local forward axis to the slot's -Y. The slot's
        // rotation is reset to identity below, so both sprays point straight down in world space.
        Oh.transform.localRotation = Quaternion.Euler(90, 0, 0);
        Rekka.transform.localRotation = Quaternion.Euler(90, 0, 0);



        // The fire clip replaces whatever clip the previous type on this slot left.
        io.clip = fume_sound;





        // Child 0 is not switched on again, so only child 1 and child 2 emit for this type, even
        // though child 0 was configured.
        Oh.SetActive(true);

        Ah.SetActive(true);

        // Replaces the hit position set by Doom with the Fyuma anchor. If Fyuma has not been
        // called, fumaal is null and this line throws.
        buo.position = fumaal.position;

        // An identity world rotation throws away the hit's orientation, so the plume always has
        // the same direction.
        buo.rotation = Quaternion.identity;

        sir.SetActive(true);


    }
    //fire stuff
    private void Pluma()
    {
        // Fire plume for type -1. Children, meshes, sizes, speeds and placement are identical to
        // type -6; only the volume range differs. Keeping the two methods in step keeps the two
        // fire types looking the same.
        AudioSource io = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        io.pitch = 1.0f;


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        main1.startSpeed = 111f;
        Ah.transform.localPosition = Vector3.zero;
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = white;
        je.material = blue;

        main.maxParticles = 55;
        main.startSize = new ParticleSystem.MinMaxCurve(77, 99);
        mai.maxParticles = 111;
        mai.startSize = 55f;
        main1.maxParticles = 99;

        // Volume is drawn from 0.3 to 0.51, louder than type -6, and the pitch stays fixed at 1.0.
        io.volume = Random.Range(0.3f, 0.51f);

        sgape.angle = 90f;
        sgape.radius = 1f;
        sgppe.angle = 90f;
        sgppe.radius = 111f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Oh.transform.localRotation = Quaternion.Euler(90, 0, 0);
        Rekka.transform.localRotation = Quaternion.Euler(90, 0, 0);



        io.clip = fume_sound;





        Oh.SetActive(true);

        Ah.SetActive(true);

        // As with type -6, the slot goes to the Fyuma anchor rather than the hit, so fumaal must
        // already be set.
        buo.position = fumaal.position;

        buo.rotation = Quaternion.identity;

        sir.SetActive(true);

    }
    //snake hits
    private void Bleuma()
    {
        // Type -2.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        // These random yaws of up to 25 degrees are later replaced: child 0 is set to 180 about Y
        // further down, and that is the value it keeps.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-25f, 25f), 0);
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-25f, 25f), 0);

        // Only the pitch from this pair lasts. The volume is drawn again further down from 0.1 to
        // 0.21, and that later draw is what plays.
        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        main1.startSpeed = 111f;
        Ah.transform.localPosition = Vector3.zero;
        // Children 1 and 0 sit 4.5 units to either side of the slot centre along X, so the two
        // sprays start apart.
        Oh.transform.localPosition = new Vector3(-4.5f, 0, 0);
        Rekka.transform.localPosition = new Vector3(4.5f, 0, 0);

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        // Both children emit the particles mesh with the particle material, so this type shows no
        // rock chunks.
        ja.mesh = particles;
        je.mesh = particles;
        ja.material = particle;
        je.material = particle;

        main.maxParticles = 111;
        main.startSize = 66;
        mai.maxParticles = 55;
        mai.startSize = 44;
        main1.maxParticles = 111;

        boom.volume = Random.Range(0.1f, 0.210f);

        // Narrow cones of 10 and 25 degrees from a radius of 1 keep each spray tight.
        sgape.angle = 10f;
        sgape.radius = 1f;
        sgppe.angle = 25f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Child 1 faces the slot's forward axis and child 0 is turned 180 degrees, so the two
        // offset sprays point opposite ways along the slot's Z.
        Oh.transform.localRotation = Quaternion.identity;
        Rekka.transform.localRotation = Quaternion.Euler(0, 180, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        // Child 2 stays off, so only the two side sprays show.
        Ah.SetActive(false);

        sir.SetActive(true);
    }
    //barrel hits
    private void CiBlo()
    {
        // Type -3. Child 0 throws grey rock chunks and child 1 throws particle sprites. Child 2
        // sits 60 units below the slot, and all three children emit.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        // Child 2 is placed 60 units below the slot centre, as in most heavy types. It is measured
        // along the slot's own Y axis, so its world offset follows the hit rotation.
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = particle;

        // Up to 55 small chunks of size 11 and 155 sprites of size 44.
        main.maxParticles = 55;
        main.startSize = 11;
        mai.maxParticles = 155;
        mai.startSize = 44;
        main1.maxParticles = 111;

        // Narrow 10 and 15 degree cones from radii 3 and 5 make a tight jet that starts from a
        // ring rather than a point.
        sgape.angle = 10f;
        sgppe.angle = 15f;
        sgape.radius = 3f;
        sgppe.radius = 5f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Child 0 is turned to face backward along the slot's Z, while child 1 keeps facing
        // forward.
        Rekka.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Oh.transform.localRotation = Quaternion.identity;



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }
    //snake fire bang
    private void SNKREK()
    {
        // Type -4. The layout matches type -3, but both start sizes are 22, child 1 uses a 90
        // degree cone and child 0 a 45 degree cone, both from radius 2.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = particle;

        main.maxParticles = 55;
        main.startSize = 22;
        mai.maxParticles = 155;
        mai.startSize = 22;
        main1.maxParticles = 111;

        // Child 1 gets the wide 90 degree cone and child 0 the 45 degree cone.
        sgape.angle = 90f;
        sgppe.angle = 45f;
        sgape.radius = 2f;
        sgppe.radius = 2f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.identity;
        // Euler -90 about X turns child 1's cone to the slot's local up axis, while child 0 keeps
        // spraying along forward.
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }
    //drone bang
    private void DroBlo()
    {
        // Type -5. Both cones point up along the slot's Y and draw random sizes: 11 to 55 for rock
        // chunks and 22 to 88 for sprites.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = particle;

        main.maxParticles = 55;
        // Ranged sizes make each chunk and sprite differ, unlike the fixed sizes in most hit
        // types.
        main.startSize = new ParticleSystem.MinMaxCurve(11f, 55);
        mai.maxParticles = 155;
        mai.startSize = new ParticleSystem.MinMaxCurve(22f, 88);
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 1f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Both children are turned to the slot's local up axis, so the burst rises from the hit
        // along the surface normal carried by the slot's rotation.
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

    //spit shot
    private void CS()
    {

        // Type 0, a light hit. There is no heavy clip; the sound comes from Raaaa with the
        // per-slot clip. Only children 0 and 1 are shown.
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        // These random yaws are replaced by the 55 degree draws set near the end of the method.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-25f, 25f), 0);

        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-25f, 25f), 0);





        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = red;

        // A few red rock chunks, at most 5, plus up to 44 red sprites.
        main.maxParticles = 5;
        main.startSize = 22;
        mai.maxParticles = 44;
        mai.startSize = 33f;
        main1.maxParticles = 111;

        sgape.angle = 20f;
        sgppe.angle = 10f;
        // Near-zero radii make both cones emit from almost a single point at the hit.
        sgape.radius = 0.001f;
        sgppe.radius = 0.0001f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Each child gets its own random yaw of up to 55 degrees either side, so the two sprays
        // scatter differently on every hit.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-55f, 55f), 0);
        Oh.transform.localRotation = Quaternion.Euler(0, Random.Range(-55f, 55f), 0);

        // Audio comes from the shared light-hit helper, not from boom_sound.
        Raaaa();




        // Child 2 was configured but stays off for this type.
        Rekka.SetActive(true);
        Oh.SetActive(true);

        sir.SetActive(true);
    }

    //spit ricohet
    private void CSR()
    {

        // Type 2. It is close to type 0 but blue, and child 0 sprays backward instead of forward.
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;



        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        // Both children use the blue material.
        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = blue;
        je.material = blue;

        main.maxParticles = 5;
        main.startSize = 22;
        mai.maxParticles = 44;
        mai.startSize = 44;
        main1.maxParticles = 111;

        sgape.angle = 15f;
        sgppe.angle = 10f;
        sgape.radius = 0.001f;
        sgppe.radius = 0.0001f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Child 0 is turned between 175 and 190 degrees about Y, so its chunks fly back toward the
        // side the hit came from. Child 1 scatters within 45 degrees of forward.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(175f, 190f), 0);
        Oh.transform.localRotation = Quaternion.Euler(0, Random.Range(-45f, 45f), 0);

        Raaaa();




        Rekka.SetActive(true);
        Oh.SetActive(true);

        sir.SetActive(true);
    }

    /// <summary>
    /// Type 1, a heavy impact. Grey chunks and blue sprites both fire along the slot's up axis.
    /// Child 1's cone starts from a point-like radius and child 0's from radius 1.
    /// </summary>
    private void CSB()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        // Volume and pitch are each drawn fresh between 0.7 and 1.0 on every hit.
        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = blue;

        main.maxParticles = 55;
        main.startSize = 44;
        mai.maxParticles = 155;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        // A radius of 0.0000001 makes child 1's sprites leave from effectively one point.
        sgape.radius = 0.0000001f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Both cones are turned to the slot's local up axis.
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

    /// <summary>
    /// Type 3. Red chunks and sprites are thrown sideways: child 0 is yawed 30 to 50 degrees one
    /// way and child 1 30 to 50 degrees the other way, both with 25 degree cones.
    /// </summary>
    private void CSBL()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = red;

        // Up to 22 chunks and 55 sprites at sizes 44 and 66.
        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 55;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 25f;
        sgppe.angle = 25f;
        sgape.radius = 1f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Opposite yaw ranges split the debris into two fans that stay in the slot's XZ plane.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(30f, 50f), 0);
        Oh.transform.localRotation = Quaternion.Euler(0, Random.Range(-50f, -30f), 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

    /// <summary>
    /// Type 4. Only child 2 is shown, so the visible effect is child 2's system alone. Children 0
    /// and 1 are configured but stay off.
    /// </summary>
    private void CSL()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        // Child 2's start size here is 111, while the other types use 122.
        main1.startSize = 111f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        main.maxParticles = 33;
        main.startSize = 44;
        mai.maxParticles = 111;
        mai.startSize = 66;
        // Child 2 may hold up to 222 particles. Its constant start speed of 333 is replaced by the
        // 111 to 333 range set below.
        main1.maxParticles = 222;
        main1.startSpeed = 333f;

        // No radius is set in this type, so each cone keeps whatever radius the previous type on
        // this slot left.
        sgape.angle = 90f;
        sgppe.angle = 90f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        // This second volume draw, 0.2 to 0.31, replaces the 0.7 to 1.0 draw made at the start.
        // The pitch keeps its earlier draw.
        boom.volume = Random.Range(0.2f, 0.31f);


        boom.clip = boom_sound;



        // Child 2 is the only child switched back on.
        Ah.SetActive(true);

        sir.SetActive(true);
    }







    //spit stone stonebang
    private void SKS()
    {

        // Type 5, a light hit. Red chunks and sprites leave near-point cones of 40 and 30 degrees,
        // yawed at most 5 degrees. Audio comes from Raaaa, and only children 0 and 1 are shown.
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        // Child 2's module is not changed in this type. Child 2 stays off, so its leftover
        // settings do not show.
        var main = Hhh.main;
        var mai = Hhhh.main;

        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;


        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        main.maxParticles = 5;
        main.startSize = 22;
        mai.maxParticles = 44;
        mai.startSize = 33f;


        sgape.angle = 40f;
        sgppe.angle = 30f;
        sgape.radius = 0.001f;
        sgppe.radius = 0.0001f;


        var wo = Hhhhh.main;
        var ai = Hhh.main;
        var aj = Hhhh.main;

        ai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        aj.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        wo.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);



        // UnityEngine.Random is the same generator as the unqualified Random used elsewhere in
        // this class.
        Oh.transform.localRotation = Quaternion.Euler(0, UnityEngine.Random.Range(-5f, 5f), 0);
        Rekka.transform.localRotation = Quaternion.Euler(0, UnityEngine.Random.Range(-5f, 5f), 0);


        // Sets the quiet light-hit sound before the slot is shown again.
        Raaaa();


        Oh.SetActive(true);
        Rekka.SetActive(true);

        sir.SetActive(true);
    }


    //stones hits
    private void SKB()
    {
        // Type 6. Red chunks and sprites fire along the slot's up axis, with child 1 leaving from
        // a point-like radius.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        // Up to 22 chunks of size 44 and 88 sprites of size 66.
        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 0.0000001f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Both children face the slot's local up axis, so the debris rises from the hit.
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }
    /// <summary>
    /// Type 7. Child 0 keeps a narrow 15 degree cone turned roughly backward, between 170 and 190
    /// degrees about Y, while child 1 sprays up along the slot's Y.
    /// </summary>
    private void SKT()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        // Child 0's narrow cone and tiny radius give a thin backward jet. Child 1's wide cone from
        // radius 1 gives the upward burst.
        sgppe.angle = 15f;
        sgape.radius = 1f;
        sgppe.radius = 0.000001f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(190f, 170f), 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

    //spit hits
    private void SNKI_Spit()
    {

        // Type 8, a small light hit. Blue chunks and red sprites scatter within 45 degrees of
        // forward. Audio comes from Raaaa, and child 2 stays off.
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;





        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = blue;
        je.material = red;

        // At most 5 chunks of size 11 and 44 sprites of size 22, the smallest setup among the hit
        // types.
        main.maxParticles = 5;
        main.startSize = 11;
        mai.maxParticles = 44;
        mai.startSize = 22;
        main1.maxParticles = 111;

        sgape.angle = 15f;
        sgppe.angle = 10f;
        sgape.radius = 0.001f;
        sgppe.radius = 0.0001f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Independent yaws for each child, up to 45 degrees either side of the slot's forward.
        Rekka.transform.localRotation = Quaternion.Euler(0, Random.Range(-45f, 45f), 0);
        Oh.transform.localRotation = Quaternion.Euler(0, Random.Range(-45f, 45f), 0);

        Raaaa();




        Rekka.SetActive(true);
        Oh.SetActive(true);

        sir.SetActive(true);
    }

    /// <summary>
    /// Type 9, a heavy blue impact. Up to 55 chunks and 55 sprites fire along the slot's up axis.
    /// </summary>
    private void SNK_IB()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        // Both children are blue, which sets this type apart from the red type 10 that has the
        // same cones.
        ja.material = blue;
        je.material = blue;

        main.maxParticles = 55;
        main.startSize = 44;
        mai.maxParticles = 55;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 0.0000001f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }





    //rock hits
    private void Roc_B()
    {
        // Type 10. Red chunks and sprites are thrown upward, with the same counts, sizes, cones
        // and speeds as type 6.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        // Up to 22 chunks of size 44 and 88 sprites of size 66.
        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 0.0000001f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

    /// <summary>
    /// Type 11. Both children use white rock meshes, but child 1 is not switched back on, so only
    /// child 0 and child 2 emit.
    /// </summary>
    private void Roc_O()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = rocks;
        ja.material = white;
        je.material = white;

        main.maxParticles = 22;
        main.startSize = 44;
        // Child 1's limit of 11 has no visible effect while that child stays off.
        mai.maxParticles = 11;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 0.0000001f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        // Only child 0 and child 2 become active for this type.
        Rekka.SetActive(true);

        Ah.SetActive(true);

        sir.SetActive(true);
    }

    //rock fire hit
    private void Roc_F()
    {
        // Type 12. White chunks go upward from child 0, while child 1 sends grey rock meshes
        // through a 25 degree cone along the slot's forward.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = rocks;
        ja.material = white;
        je.material = grey;

        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 88;
        mai.startSize = 22;
        main1.maxParticles = 111;

        // Child 1 uses the narrow 25 degree cone and child 0 the wide 90 degree cone, both from
        // radius 1.
        sgape.angle = 25f;
        sgppe.angle = 90f;
        sgape.radius = 1f;
        sgppe.radius = 1f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        // Child 0 points up along the slot's Y while child 1 keeps the forward direction, so the
        // two streams leave at right angles.
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.identity;



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }
    //rock boil hits
    private void ST_H()
    {

        // Type 13, a light hit where only child 1 is shown: blue sprites from a 20 degree
        // near-point cone. Audio comes from Raaaa.
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        var main = Hhh.main;
        var mai = Hhhh.main;

        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;


        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = blue;

        // Child 0 is configured with red chunks but stays off.
        main.maxParticles = 5;
        main.startSize = 22;
        mai.maxParticles = 66;
        mai.startSize = 33f;


        sgape.angle = 20f;
        sgppe.angle = 30f;
        sgape.radius = 0.001f;
        sgppe.radius = 0.0001f;


        // Each child gets a small random yaw within 5 degrees of forward.
        Oh.transform.localRotation = Quaternion.Euler(0, UnityEngine.Random.Range(-5f, 5f), 0);
        Rekka.transform.localRotation = Quaternion.Euler(0, UnityEngine.Random.Range(-5f, 5f), 0);


        var wo = Hhhhh.main;
        var ai = Hhh.main;
        var aj = Hhhh.main;

        ai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        aj.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        wo.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Raaaa();



        // Only child 1 is switched on, so only the blue sprites appear.
        Oh.SetActive(true);

        sir.SetActive(true);
    }
    /// <summary>
    /// Type 14. The setup matches type 7, except that child 0 yaws only within 10 degrees of
    /// forward instead of facing backward.
    /// </summary>
    private void ST_WH()
    {
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = red;
        je.material = particle;

        main.maxParticles = 22;
        main.startSize = 44;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 15f;
        sgape.radius = 1f;
        sgppe.radius = 0.000001f;


        // Child 0's thin 15 degree jet stays close to forward, while child 1 bursts upward.
        Rekka.transform.localRotation = Quaternion.Euler(0, UnityEngine.Random.Range(-10f, 10f), 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }



    //viroid rocks hit and viroids damages
    private void Viro_Up()
    {
        // Type 15. White chunks up to size 88 leave child 0. Child 1 is left off, and the slot's
        // world rotation is reset so the upward cone points straight up whatever the hit normal
        // was.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = white;
        je.material = white;

        main.maxParticles = 22;
        main.startSize = 88;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        // Child 1 emits from radius 1 and child 0 from radius 11, so child 0's chunks start spread
        // around the slot.
        sgape.radius = 1;
        sgppe.radius = 11f;



        main.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(22, 333);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(111, 333);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        // Child 1 is configured but explicitly kept off for this type.
        Oh.SetActive(false);
        Rekka.SetActive(true);
        Ah.SetActive(true);
        // Identity world rotation combined with the children's -90 pitch points child 0's burst
        // along world up.
        buo.rotation = Quaternion.identity;

        sir.SetActive(true);
    }
    private void Viro_Blow()
    {
        // Type 16. A faster version of type 15 with child 1 shown as blue sprites, and every start
        // speed range raised.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = white;
        je.material = blue;

        main.maxParticles = 22;
        main.startSize = 88;
        mai.maxParticles = 88;
        mai.startSize = 66;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 1;
        sgppe.radius = 11f;



        // Minimum speeds of 222, 122 and 211, compared with 22 and 111 in most other types, make a
        // more violent burst. The maximums rise to 433 and 533.
        main.startSpeed = new ParticleSystem.MinMaxCurve(222, 433);
        mai.startSpeed = new ParticleSystem.MinMaxCurve(122, 433);
        main1.startSpeed = new ParticleSystem.MinMaxCurve(211, 533);

        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);
        // As in type 15, the slot's world rotation is reset so the burst rises along world up.
        buo.rotation = Quaternion.identity;

        sir.SetActive(true);
    }
    private void Viro_Blow_I()
    {
        // Type 17. Both children use rock meshes, and child 1 is blue with random sizes from 11 to
        // 33.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = rocks;
        ja.material = white;
        je.material = blue;

        main.maxParticles = 33;
        main.startSize = 88;
        mai.maxParticles = 55;
        // Each blue rock on child 1 gets a random size from 11 to 33, while child 0's white rocks
        // are all size 88.
        mai.startSize = new ParticleSystem.MinMaxCurve(11, 33);
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 1;
        sgppe.radius = 11f;


        // No start speeds are assigned in this type, so each child keeps whatever speed range the
        // previous type on this slot set.
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);

        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);
        // The slot's world rotation is reset, as in types 15 and 16.
        buo.rotation = Quaternion.identity;

        sir.SetActive(true);
    }

    private void Viro_Hit()
    {
        // Type -7. Mesh, material, size and cone settings match type -3, but both children are
        // turned 180 degrees so the whole spray faces backward along the slot's Z.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;





        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = particle;

        // Up to 55 chunks of size 11 and 155 sprites of size 44.
        main.maxParticles = 55;
        main.startSize = 11;
        mai.maxParticles = 155;
        mai.startSize = 44;
        main1.maxParticles = 111;

        sgape.angle = 10f;
        sgppe.angle = 15f;
        sgape.radius = 3f;
        sgppe.radius = 5f;


        // No start speeds are set in this type, so the speed ranges left by the previous type on
        // this slot still apply.
        Rekka.transform.localRotation = Quaternion.Euler(0, 180, 0);
        Oh.transform.localRotation = Quaternion.Euler(0, 180, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }


    //octopus stuff
    private void Octo_Blow()
    {
        // Reads the threat level from the static Voltron.cyber and caps it at 10. Values below
        // zero are not clamped, so they push the scale factor below 1.
        int cybj = Voltron.cyber.threatlevel;
        if (cybj > 10)
        {
            cybj = 10;
        }
        // Type 18. A large blue burst with wide emitter radii of 20 and 50, and up to 222
        // particles on child 2 once its temporary zero limit is replaced.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = blue;
        je.material = blue;

        main.maxParticles = 55;
        main.startSize = 66;
        mai.maxParticles = 111;
        mai.startSize = 88;
        main1.maxParticles = 222;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        // Large radii of 20 and 50 spread the emission points well around the slot before the
        // particles fly.
        sgape.radius = 20f;
        sgppe.radius = 50f;


        // The scale grows linearly from 1 at level 0 to 3 at level 10. For example, level 5 gives
        // cy = 1 + 2 * 0.5 = 2. Child 0's speeds then span 44 to 666, child 1's span 44 to 333
        // because its maximum is not scaled, and child 2's span 222 to 666.
        float cy = (1f + (2f * (cybj / 10f)));

        main.startSpeed = new ParticleSystem.MinMaxCurve((22f * cy), (333f * cy));
        mai.startSpeed = new ParticleSystem.MinMaxCurve((22f * cy), 333f);
        main1.startSpeed = new ParticleSystem.MinMaxCurve((111f * cy), (333f * cy));

        // Both cones are turned to the slot's local up axis.
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        Rekka.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Rekka.SetActive(true);
        Oh.SetActive(true);

        Ah.SetActive(true);

        sir.SetActive(true);
    }
    private void Octo_F()
    {
        // Same threat level read and cap of 10 as type 18, and again with no lower bound.
        int cybj = Voltron.cyber.threatlevel;
        if (cybj > 10)
        {
            cybj = 10;
        }
        // Type 19. A heavy rock burst whose cones point down the slot's -Y, with children 0 and 1
        // lowered 20 units and child 1 left off.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);
        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        // The 99 here is replaced by 111 further down, before the slot is shown.
        main1.maxParticles = 99;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = new Vector3(0, -20, 0);
        Rekka.transform.localPosition = new Vector3(0, -20, 0);

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = rocks;
        ja.material = white;
        je.material = grey;

        main.maxParticles = 99;
        // Ranged sizes give large white rocks from 92 to 133 on child 0 and grey rocks from 62 to
        // 93 on child 1.
        main.startSize = new ParticleSystem.MinMaxCurve(92, 133);
        mai.maxParticles = 88;
        mai.startSize = new ParticleSystem.MinMaxCurve(62, 93);
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 90f;
        sgape.radius = 5f;
        sgppe.radius = 10f;


        // Much gentler scaling than type 18: the factor runs from 1 at level 0 to 1.31 at level
        // 10. For example, level 10 gives child 0 speeds from 322 * 1.31 = 421.82 to 333 * 1.31 =
        // 436.23.
        float cy = (1f + (0.3100f * (cybj / 10f)));

        main.startSpeed = new ParticleSystem.MinMaxCurve((322f * cy), (333f * cy));
        mai.startSpeed = new ParticleSystem.MinMaxCurve((322f * cy), 333f);
        main1.startSpeed = new ParticleSystem.MinMaxCurve((322f * cy), (333f * cy));

        // Euler 90 about X turns both cones to the slot's -Y, so the rocks are thrown downward
        // relative to the hit.
        Oh.transform.localRotation = Quaternion.Euler(90, 0, 0);
        Rekka.transform.localRotation = Quaternion.Euler(90, 0, 0);



        boom.clip = boom_sound;





        // Child 1 stays off, so only child 0's rocks and child 2 emit.
        Oh.SetActive(false);
        Rekka.SetActive(true);

        Ah.SetActive(true);

        sir.SetActive(true);
    }
    private void OCTOREK()
    {
        // Threat level capped at 10, with no lower bound, as in types 18 and 19.
        int cybj = Voltron.cyber.threatlevel;
        if (cybj > 10)
        {
            cybj = 10;
        }
        // Type -8. Grey chunks and sprites come from 45 and 90 degree cones of radius 2. Speeds
        // use the gentle 1 to 1.31 factor, while sizes use the steep 1 to 3 factor.
        AudioSource boom = sir.GetComponent<AudioSource>();
        sir.SetActive(false);
        Transform buo = sir.GetComponent<Transform>();
        GameObject Rekka = sir.transform.GetChild(0).gameObject;
        GameObject Oh = sir.transform.GetChild(1).gameObject;
        GameObject Ah = sir.transform.GetChild(2).gameObject;
        ParticleSystem Hhh = Rekka.GetComponent<ParticleSystem>();
        ParticleSystem Hhhh = Oh.GetComponent<ParticleSystem>();
        ParticleSystem Hhhhh = Ah.GetComponent<ParticleSystem>();
        ParticleSystemRenderer ja = Rekka.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer je = Oh.GetComponent<ParticleSystemRenderer>();
        Rekka.SetActive(false);
        Oh.SetActive(false);
        Ah.SetActive(false);

        Rekka.transform.localRotation = Quaternion.identity;
        Oh.transform.localRotation = Quaternion.identity;

        boom.volume = Random.Range(0.7f, 1.0f);
        boom.pitch = Random.Range(0.7f, 1.0f);


        var main1 = Hhhhh.main;
        main1.startSize = 122f;
        main1.maxParticles = 0;
        Ah.transform.localPosition = new Vector3(0, -60, 0);
        Oh.transform.localPosition = Vector3.zero;
        Rekka.transform.localPosition = Vector3.zero;

        var main = Hhh.main;
        var mai = Hhhh.main;
        var sgape = Hhhh.shape;
        var sgppe = Hhh.shape;


        sgape.arc = 360f;
        sgppe.arc = 360f;




        ja.mesh = rocks;
        je.mesh = particles;
        ja.material = grey;
        je.material = particle;

        // Start sizes are not set with the counts here; they are derived from the threat level
        // further down.
        main.maxParticles = 55;
        mai.maxParticles = 155;
        main1.maxParticles = 111;

        sgape.angle = 90f;
        sgppe.angle = 45f;
        sgape.radius = 2f;
        sgppe.radius = 2f;


        // The first factor scales speed from 1 at level 0 to 1.31 at level 10. For example, level
        // 10 makes child 0's speeds 28.82 to 436.23.
        float cy = (1f + (0.3100f * (cybj / 10f)));

        main.startSpeed = new ParticleSystem.MinMaxCurve((22f * cy), (333f * cy));
        mai.startSpeed = new ParticleSystem.MinMaxCurve((22f * cy), 333f);
        main1.startSpeed = new ParticleSystem.MinMaxCurve((44f * cy), (333f * cy));
        // cy is reassigned with the steeper factor before the sizes use it. For example, level 10
        // gives child 1 a size of 52 * 3 = 156 and child 0 a size of 22 * 3 = 66; at level 0 the
        // sizes are 52 and 22.
        cy = (1f + (2f * (cybj / 10f)));
        mai.startSize = 52f * cy;
        main.startSize = 22f * cy;

        Rekka.transform.localRotation = Quaternion.identity;
        // Child 1's cone is turned to the slot's up axis while child 0 sprays along forward.
        Oh.transform.localRotation = Quaternion.Euler(-90, 0, 0);



        boom.clip = boom_sound;





        Oh.SetActive(true);
        Rekka.SetActive(true);
        Ah.SetActive(true);

        sir.SetActive(true);
    }

}
