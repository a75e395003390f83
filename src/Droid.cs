/*
 * Drives one armed unit: it moves, aims, fires and takes damage on behalf of its parent Trainer
 * object, and it resets itself on each activation. Awake caches child parts by fixed index, along
 * with shared assets from the Voltron object. OnEnable clears all timers, and Starti then restores
 * health, meshes, bullets and jets for a new life. The public routines mostly just set shared
 * fields. Update applies zzz, xxx and rxx to the trainer each frame, and FixedUpdate eases the leg
 * tilt (lx, lz, lego) and the jets (js, ljs, rjs) toward their targets; many routines chain
 * follow-ups through Invoke. A shot must pass the freeze, waiter and pau gates before Shot rotates
 * three bullets, and the *_Rekt handlers subtract from cores, play a particle burst, restart or
 * stop regeneration and, on death, end in Trainer.MotherGone.
 */
using System;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

using TMPro;

public class Droid : MonoBehaviour{

    /// <summary>
    /// Cool-down flag read by Bang. Shot_Delay raises it and Shot_Replay clears it, and no shot is
    /// fired while it is true.
    /// </summary>
    private bool                       waiter;

    private GameObject                  holes;

    private Transform                    myt;
    /// <summary>
    /// Three bullet children fired in rotation by Shot. Starti points each at tiper, gives each the
    /// red material and a mesh from Voltron, then switches them off.
    /// </summary>
    private GameObject               bullet1;
    private GameObject               bullet2;
    private GameObject               bullet3;

    /// <summary>
    /// Position in the 1 to 3 bullet rotation. Starti sets it to 0, so the first shot lands on
    /// bullet1.
    /// </summary>
    private int                       shoter;
                                     //
    private float                       zzz;  // MOVE Z
            /// <summary>
            /// Sideways speed, in units per second. Like zzz above it, Update multiplies it by
            /// Time.deltaTime and applies it to the trainer in the trainer's local space, and most
            /// movement routines give zzz a negative value, which moves along local minus Z.
            /// </summary>
            public float                xxx;  // MOVE X
    /// <summary>
    /// Yaw rate in degrees per second, applied to the trainer by Update.
    /// </summary>
    private float                       rxx;  // ROTATE Y
    //
    private float                     cores;
    /// <summary>
    /// cores is current health, and corelimit caps Health_Up. corecharge is added on each tick and
    /// corechargerate is the number of seconds between ticks. Starti fills cores and corelimit from
    /// the same R_Health value, so each life starts full.
    /// </summary>
    private float                 corelimit;
    private float                corecharge;
    private float            corechargerate;


    /// <summary>
    /// Hard jam flag, set by Hard_Jam and cleared by Slippy. Paud refuses to fire while it is true,
    /// and nothing here clears it on a timer.
    /// </summary>
    private bool                        pau;
    /// <summary>
    /// Counts every shot since the last Rack_Set. Unlike shoter, it does not wrap.
    /// </summary>
    public  int                        rack;
    /// <summary>
    /// Rate for the leg tilt and jet scale lerps in FixedUpdate, where t is lego times the fixed
    /// step. At the default 0.02 s step, lego 3 closes 6 percent of the gap per step, while 50 or
    /// more reaches t 1 and snaps.
    /// </summary>
    private float                      lego;
    /// <summary>
    /// Shooting is allowed only while this is below 1. GunJam and DeadJam set 99, deaths set 999,
    /// and BlastEm or Starti set it back to 0.
    /// </summary>
    private int                      freeze;


    /// <summary>
    /// Parent transform that Update actually moves and spins. The droid itself only tilts and aims
    /// inside it.
    /// </summary>
    private Transform                 trainer;
    private Transform                milegs;

    /// <summary>
    /// Target angles in degrees. FixedUpdate eases milegs toward Euler(lx, 0, lz) at rate lego, so
    /// setting these never snaps the legs unless lego is large.
    /// </summary>
    private float                        lx; // legs model tilt local X
    private float                        lz; // legs model tilt local Z

    private float                  lz_stack;
    /// <summary>
    /// These hold values saved by Plumes and by SNK_I_Chase, so that Jet_Norm and SNK_I_Twiste can
    /// restore them.
    /// </summary>
    private float                  lx_stack;
    private float                 zzz_stack;



    private GameObject               voltron;
    //
    private float                    zstack;
    //
    private GameObject                 fumes;
    /// <summary>
    /// Child 4, holding two particle children. Each bleed routine reconfigures and re-enables it,
    /// and BleedOff hides it.
    /// </summary>
    private GameObject                 bleed;
    //
    private Transform                  body; // body is the chest plate
    /// <summary>
    /// Whatever the body turns toward in FixedUpdate. TargSet points it at a foe, and Vecko points
    /// it at the straight marker.
    /// </summary>
    private Transform                target; // target is the enemy
    private GameObject                sights; 
    //
    private float                      aim; // the turn rate, higher turns faster 
    /// <summary>
    /// Only stored here: Starti sets 0.1, Coil_Set overwrites it and Coiling returns it.
    /// </summary>
    private float                    recoil; // recoil stops gun from rapid fire
    /// <summary>
    /// Child 5 of the trainer, so it travels and turns with it. Vecko moves it to a local offset
    /// and makes it the aim point.
    /// </summary>
    private Transform             straight; // just go right if you don't have a prey
    /// <summary>
    /// Child 0 of the body. Starti gives it to each bullet as its target.
    /// </summary>
    private Transform                 tiper; // direct target
    private GameObject                 came;
    private GameObject                 trin; // trainer is the father robot object
    //
    private GameObject               dashy;
    /// <summary>
    /// These mesh slots are filled from Voltron by SuitUp, and Rekt_Mesh and All_Out swap them for
    /// fake_mesh or for meshes passed in.
    /// </summary>
    private MeshFilter            body_C;  // cyber jets rings
    private MeshFilter            body_B;  // cyber body
    private MeshFilter           body_HC;  // cyber helmet
    private MeshFilter           body_HB;  // cyber head
    //
    private Mesh                 fake_mesh;

    private GameObject         the_left_jet;
    private GameObject        the_right_jet;

    private Transform             left_jet;
    private Transform            right_jet;

    private GameObject             smilegs;

    /// <summary>
    /// Jet spin rates in degrees per second about local Y. Jet_Set gives them opposite signs, so
    /// the two jets counter-rotate.
    /// </summary>
    private float                      ljs;
    private float                      rjs;
    /// <summary>
    /// Target uniform scale that both jets lerp to at rate lego.
    /// </summary>
    private float                       js;

    private Material                   red;
    private Material                  grey;
    private Material                  blue;

    private Material                  part;


    // ------------------------------------------------------------------- //
    // Below is for debugging distance and linear movement zzz variable.   
    //
    public float dist_original;
    /// <summary>
    /// Written at each stage of the distance-to-speed calculation by BloomBack, RockBack and
    /// Octo_Back, and with their inputs by Jet_Set and Circo_Ling. Nothing in this class reads
    /// them.
    /// </summary>
    public float dist_after_if;
    public float dist_after_divde;
    public float dist_after_percent;
    public float dist_after_subtract_one;
    public float dist_after_vroom;
    public float speefor;
    public float lo_thru;
    public float co_thru;
    public float jo_after;

    /// <summary>
    /// Caches parts by fixed child index and scene tag, so the prefab's child order must match.
    /// Root children are 0 legs, 1 to 3 bullets, 4 bleed and 5 body. Children 2 and 3 of the legs
    /// are the jets, and body children 0, 1 and 3 are tiper, the jet rings and the head. Materials
    /// for the head, helmet, body and rings are set once here, because Starti only swaps meshes.
    /// </summary>
    private void Awake(){

        voltron       = GameObject.FindGameObjectWithTag( "Voltron");
        sights        = GameObject.FindGameObjectWithTag(  "Field"  );
        holes         = GameObject.FindGameObjectWithTag(  "Hole"   );

        came          = GameObject.FindGameObjectWithTag("MainCamera");
        // The dashboard is the first child of the MotherBoard-tagged object and shows health
        // through Life_Level.
        dashy         = GameObject.FindGameObjectWithTag("MotherBoard").transform.GetChild(0).gameObject;

        smilegs       = transform.GetChild(0).gameObject; // legs model
        //            
        fumes         = smilegs.transform.GetChild(0).GetChild(0).gameObject;
        //
        the_left_jet  = transform.GetChild(0).transform.GetChild(2).gameObject;
        the_right_jet = transform.GetChild(0).transform.GetChild(3).gameObject;
        left_jet      = the_left_jet.GetComponent<Transform>();
        right_jet     = the_right_jet.GetComponent<Transform>();
        //
        milegs        = smilegs.GetComponent<Transform>();
        //
        myt           = transform  .GetComponent<Transform>();             //    mother
        //                                                                   //
        bleed         = myt.GetChild(4).gameObject; // spin lasers sprayer //
        //                                                                   //
        GameObject BIA = myt.GetChild(5).gameObject;                         //    body
        // Starti replaces this target through Vecko before the first FixedUpdate. A droid whose
        // Starti fails Log is switched off before then.
        target        = myt;                           // set it back to mother, but it will be a straight line
        body_B        = BIA.GetComponent<MeshFilter>();
        GameObject BIE = BIA.transform.GetChild(1).gameObject;               // body - jets
        body_C        = BIE.GetComponent<MeshFilter>();
        GameObject BBD = BIA.transform.GetChild(3).gameObject;               // body-head
        body_HB       = BBD.GetComponent<MeshFilter>();
        GameObject BBL = BBD.transform.GetChild(0).gameObject;// head-top      // body-head-helmet
        body_HC       = BBL.GetComponent<MeshFilter>();
        body          = BIA.GetComponent<Transform>();



        //
        bullet1       = myt.GetChild(1).gameObject;      // bullet #1
        bullet2       = myt.GetChild(2).gameObject;      // bullet #2
        bullet3       = myt.GetChild(3).gameObject;      // bullet #3

        // Parent object. Its Trainer component receives MotherGone, and its transform is what
        // Update moves.
        trin          = transform.parent.gameObject;     //    this trainer

        trainer         = trin.GetComponent<Transform>();  //    position of trainer

                       straight  = trainer.GetChild(5);

        tiper          = body.GetChild(0);

        // Colours, the particle material and the placeholder mesh are read from the Voltron
        // component rather than held per droid.
        red            = voltron.GetComponent<Voltron>().red; 
        grey           = voltron.GetComponent<Voltron>().grey; 
        blue           = voltron.GetComponent<Voltron>().blue;

        part           = voltron.GetComponent<Voltron>().particle; 

        fake_mesh      = voltron.GetComponent<Voltron>().fake_mesh; 


        pau            = false;

        BBD.GetComponent<MeshRenderer>().material = grey;    //  head                  
        BBL.GetComponent<MeshRenderer>().material = red;     //  top of head red


        BIA.GetComponent<MeshRenderer>().material = grey;    // main body
        BIE.GetComponent<MeshRenderer>().material = red;     // red jets

    }

    

    /// <summary>
    /// Runs on each activation, so a reused droid is reset here rather than in Awake. CancelInvoke
    /// with no name drops every pending timer from the previous life, such as a queued
    /// Circo_BlowOut or BleedOff, before Starti schedules new ones.
    /// </summary>
    private void OnEnable(){


        CancelInvoke();
        Starti();

    }


    private void Starti(){

        // When Voltron.cyber.Log() is false, the droid deactivates itself at once and none of the
        // reset below runs.
        if (!Voltron.cyber.Log())
            gameObject.SetActive(false);
        else{


            waiter    = false;
            recoil    = 0.1f;
            rxx       = 0;

            bullet1.GetComponent<Bull>().DirectHit(tiper); // tell these 3 bullets that this is their target
            bullet2.GetComponent<Bull>().DirectHit(tiper);
            bullet3.GetComponent<Bull>().DirectHit(tiper);

            bullet1.GetComponent<MeshRenderer>().material = red;
            bullet2.GetComponent<MeshRenderer>().material = red;
            bullet3.GetComponent<MeshRenderer>().material = red;

            bullet1.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().Get_Bullet();
            bullet2.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().Get_Bullet();
            bullet3.GetComponent<MeshFilter>().mesh = voltron.GetComponent<Voltron>().Get_Bullet();

            // Bullets start hidden, and Shot turns them on in rotation.
            bullet1.SetActive(false); // bullet #1
            bullet2.SetActive(false); // bullet #2
            bullet3.SetActive(false); // bullet #3

            // Undoes All_Out, which hides the legs, and clears any tilt or scale left on the leg
            // and body models.
            smilegs.SetActive(true);
            milegs. localRotation = Quaternion.identity;

            milegs.localScale     = Vector3.one;
            milegs.localPosition  = Vector3.zero;



            body.localRotation = Quaternion.identity;

            body.localScale    = Vector3.one;
            body.localPosition = Vector3.zero;

            shoter    = 0;

            lx        = 0;
            lz        = 0;

            // Hands the exhaust transform to Holes again on every life.
            Fumaal();

            // Restores the four body meshes that Rekt_Mesh and All_Out replace on death.
            SuitUp();

            fumes.SetActive(true);


            zstack    = zzz;

            bleed.SetActive(false);



            // Clears the 99 or 999 freeze that a jam or a death left behind.
            freeze    = 0;

            waiter    = false;

            lego      = 3;

            // Health starts full with cores equal to corelimit. Regeneration begins only after the
            // first hit, through Power_Hurt.
            cores          =      voltron.GetComponent<Voltron>().R_Health();
            corelimit      =      voltron.GetComponent<Voltron>().R_Health();

            corecharge     =      voltron.GetComponent<Voltron>().R_Power();
            corechargerate =      voltron.GetComponent<Voltron>().R_PowerRate();

            // Resets aim to 1.25 and the jets to their idle spin before any movement is queued.
            Normal_Aim();

            Jet_Begin();

            // Aims at a point 50 units along the trainer's local Z until another routine sets a
            // target.
            Vecko(0, 0, 50);

            // PipeDown runs 1.5 s after activation to give the opening lurch.
            Invoke("ShakeStart", 1.5f);
        }

    }


    private void ShakeStart(){


        PipeDown();

    }



    /// <summary>
    /// The body turns toward thefoe over the following FixedUpdate steps at the current aim rate;
    /// it is not snapped.
    /// </summary>
    public void TargSet(Transform thefoe){
        
        target = thefoe;

    }

    /// <summary>
    /// Moves the straight marker to a local offset inside the trainer and aims at it, so the aim
    /// point moves and turns with the trainer. For example, (0, 0, 50) is 50 units along its local
    /// Z.
    /// </summary>
    public void Vecko(float x, float y, float z){

            straight.localPosition = new Vector3(x, y, z);
            target = straight;



    }


    /// <summary>
    /// Time.deltaTime returns the fixed step here, so each rate below is per second: lego for the
    /// leg tilt, aim in radians for the body turn, and ljs and rjs in degrees for the jet spin.
    /// </summary>
    private void FixedUpdate(){                       // refreshes every 0.02 secs


        // Quaternion.Lerp clamps t to 1, so lego 200 (Plumes, Viro_Circ) snaps the legs to
        // Euler(lx, 0, lz) in one step, while lego 3 closes 6 percent of the remaining gap per
        // 0.02 s step.
        milegs.localRotation   = Quaternion.Lerp(milegs.localRotation, Quaternion.Euler( lx, 0, lz), lego*Time.deltaTime);

        Vector3 towards        = target.position - body.position; // to the target

        float step             = aim * Time.deltaTime;      // the aggression

        // With a zero magnitude delta only the direction changes. With aim 1.25, the body turns at
        // most 0.025 rad, about 1.4 degrees, per 0.02 s step.
        Vector3 new_Look_Ahead = Vector3.RotateTowards( body.forward, towards, step, 0.0F); // spin

        body.rotation          = Quaternion.LookRotation( new_Look_Ahead ); // aim for the next step


        // LEG movement
        //
        left_jet .Rotate(new Vector3(0, ljs, 0) * Time.deltaTime);  // jet thrusters left
        right_jet.Rotate(new Vector3(0, rjs, 0) * Time.deltaTime);  // jet thrusters right

        // Only the left jet is lerped; the right one copies its scale, so the two stay identical.
        left_jet .localScale = Vector3. Lerp(left_jet.localScale ,  new Vector3(js, js, js), lego*Time.deltaTime);
        right_jet.localScale = left_jet.localScale;

    }

 
    /// <summary>
    /// Each frame, a new first touch or the K key tries to fire. Then the trainer moves by (xxx, 0,
    /// zzz) in its own local space and yaws by rxx, both scaled by Time.deltaTime, so zzz -200
    /// moves it 200 units per second along local minus Z.
    /// </summary>
    private void Update(){

        if(Input.touchCount>0){

            // Only touch 0 is read, and only in its Began phase, so a held finger fires once.
            Touch touch = Input.GetTouch(0);                   // get single touch  

            switch (touch.phase){

                case TouchPhase.Began:

                    Checko();

                break;
            }
        }

        if(Input.GetKeyDown(KeyCode.K)){


            Checko();

        }



        trainer.Translate( new Vector3(xxx, 0, zzz) * Time.deltaTime);  // move forward and backward

        trainer.Rotate( new Vector3(0, rxx,0) * Time.deltaTime);  // spin

    }

    /// <summary>
    /// First of the gates before Shot: freeze below 1, then waiter in Bang, then pau in Paud. Any
    /// one of them drops the shot without queuing it.
    /// </summary>
    private void Checko(){


        if (freeze < 1)
            Bang();


    }


    private void Bang(){

        if(!waiter)               //  block shooting when the gun is still doing a cool down
            Paud();

    }


    private void Paud() {

        if (!pau)                 //  block shooting when gun is jammed
            Shot();


    }

    
    public void Rekt(){


    }


    /// <summary>
    /// Each call advances shoter through 1, 2, 3 and back to 1, enabling one bullet and disabling
    /// another. Starting from Starti with all three off: shot 1 enables bullet1; shot 2 enables
    /// bullet2 and disables bullet3; shot 3 disables bullet1 and enables bullet3; shot 4 wraps,
    /// enabling bullet1 and disabling bullet2.
    /// </summary>
    private void Shot(){

        came.GetComponent<RoboCam>().Crus(); // camera view


        sights.GetComponent<OnSight>().Shots_Fired(); // set flash or fade back to normal color

        rack++; // very important for training what happens when shot

        // ====================
        shoter++;

        // Keeps the rotation from starting below 1.
        if (shoter < 1){

            shoter = 1;
        }


        if (shoter == 1){       // shot really is one bullet, three takes turns popping out

            bullet1.SetActive(true );
            bullet2.SetActive(false);
        }


        if (shoter == 2){

            bullet2.SetActive(true );
            bullet3.SetActive(false);

        }

        if (shoter == 3){

            bullet1.SetActive(false);
            bullet3.SetActive(true );

        }

        if (shoter > 3){

            bullet1.SetActive(true );
            bullet2.SetActive(false);

            shoter = 1;
        }
        // ====================



    }


    public void Rack_Set(){

        rack = 0;        // for effector to keep track of hard jam, usually 3 shots in a row

    }

    public int Racker(){

        return rack;    // the effector comes in and check how many shots the drone has fired

    }




    private void Fumaal(){

        holes.GetComponent<Holes>().Fyuma(fumes.transform);

    }


    /// <summary>
    /// Sets the cool-down flag that Bang checks. Nothing here clears it on a timer, so it stays set
    /// until Shot_Replay.
    /// </summary>
    public void Shot_Delay(){ // from Bull

        waiter = true;

    }

    public void Shot_Replay(){ // from Bull

        sights.GetComponent<OnSight>().Sight_Back(); // set reticle color back to normal

        waiter = false;

    }

    public float Coiling(){

        return recoil;

    }

    /// <summary>
    /// Cancelling a pending BlastEm first means the newest length wins. GunJam(2) followed one
    /// second later by GunJam(0.5) unfreezes 0.5 s after the second call.
    /// </summary>
    public void GunJam(float length){ // from effector

        CancelInvoke("BlastEm");
        freeze = 99;

        Invoke ("BlastEm", length); // come back to normal, drone can shoot again

    }

    /// <summary>
    /// The same freeze, but with no release. Cancelling BlastEm keeps a pending GunJam timer from
    /// reopening the gun, so only Starti or a later GunJam sets freeze back to 0.
    /// </summary>
    public void DeadJam(){ // from effector

        CancelInvoke("BlastEm");
        freeze = 99;

    }

    public void Coil_Set(float set){

        recoil = set;

    }

    private void BlastEm(){

        freeze = 0;

    }
    //----------------------//  


    public void Sighted(float hands, float length){  // from effector 

        // Cancelling the pending Normal_Aim makes each call restart the length countdown instead
        // of stacking timers.
        CancelInvoke("Normal_Aim"); // interuption occured

        aim = hands; // set aim to aggressive

        // Clamps aim into 0.25 to 19 rad per second. Hands 30 becomes 19, about 0.38 rad per 0.02
        // s step, and any negative value becomes 0.25.
        if (aim < 0)
            aim = 0.25f; // mostly dont't flip out lol

        if (aim > 19)
            aim = 19; // this is super flat


        Invoke("Normal_Aim", length); // comeback to normal aim (close enough to target, keep i it for a few secs, then give up)

    }

    /// <summary>
    /// Sets aim to one millionth of a radian per second with no timer. A Normal_Aim already queued
    /// by Sighted still runs and lifts it.
    /// </summary>
    public void Aim_Freeze(){ // from effector
        

        aim = 0.000001f;

    }
    public void Normal_Aim(){ // not from effector, but may be called by effector

        aim = 1.25f;

    }




    /// <summary>
    /// Random.Range with ints excludes the upper bound, so cager is 0 to 5. Values 0 and 2 pick
    /// Spin_Right, 1 and 3 pick Diagonal_Right, and 4 and 5 pick Straight_Right, so each pattern
    /// comes up one third of the time.
    /// </summary>
    public void RightSwitch(){ // feom Brain

        int cager = UnityEngine.Random.Range(0, 6);

        if(cager == 0){
            Spin_Right();
        }

        if(cager == 1){
            Diagonal_Right();
        }

        if(cager == 2){
            Spin_Right();
        }

        if(cager == 3){
            Diagonal_Right();
        }

        if(cager == 4){
            Straight_Right();
        }

        if(cager == 5){
            Straight_Right();
        }

        if(cager == 6){
            Straight_Right();
        }










    }


    /// <summary>
    /// Speed comes from a band chosen by Voltron's threatlevel: below 1 gives 150 to 170, each
    /// level adds 20, and levels above 3 give 230 to 250. Float Random.Range includes both ends.
    /// The value is negated so xxx moves along local minus X, and zzz and rxx are cleared.
    /// </summary>
    private void Straight_Right(){

        int levelhere = voltron.GetComponent<Voltron>().threatlevel;



        if (levelhere < 1) {
             xxx = UnityEngine.Random.Range(150f, 170f); // again everything has own range

            lx = -35;

        }


        if (levelhere == 1) {
             xxx = UnityEngine.Random.Range(170f, 190f);

            lx = -35;

        }


        if (levelhere == 2) {
             xxx = UnityEngine.Random.Range(190f, 210f);

            lx = -35;

        }


        if (levelhere == 3) {
             xxx = UnityEngine.Random.Range(210f, 230f);

            lx = -35;

        }



        if (levelhere > 3) {
             xxx = UnityEngine.Random.Range(230f, 250f);

            lx = -35;

        }


        lz        = 15;

        xxx=xxx*-1;

        rxx       = 0;

        zzz       = 0;



    }



    /// <summary>
    /// Uses the same threatlevel bands, but draws zzz and rxx separately and negates both, so the
    /// trainer moves along local minus Z while yawing at a negative rate. For example, level 2
    /// might give zzz -203 and rxx -196. xxx is cleared.
    /// </summary>
    private void Spin_Right(){

        int levelhere = voltron.GetComponent<Voltron>().threatlevel;




        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(150f, 170f);

            rxx = UnityEngine.Random.Range(150f, 170f);
            lx  = -35;

        }


        if (levelhere == 1) {

                        zzz = UnityEngine.Random.Range(170f, 190f);

            rxx = UnityEngine.Random.Range(170f, 190f);
            lx  = -35;

        }


        if (levelhere == 2) {

                        zzz = UnityEngine.Random.Range(190f, 210f);

            rxx = UnityEngine.Random.Range(190f, 210f);
            lx  = -35;

        }


        if (levelhere == 3) {

                        zzz = UnityEngine.Random.Range(210f, 230f);

            rxx = UnityEngine.Random.Range(210f, 230f);
            lx  = -35;

        }



        if (levelhere > 3) {

                        zzz = UnityEngine.Random.Range(230f, 250f);

            rxx = UnityEngine.Random.Range(230f, 250f);
            lx = -35;

        }


        lz      = 15;

        zzz     = zzz * -1;

        rxx     = rxx * -1;

        xxx     = 0;

    }


    /// <summary>
    /// Same bands, with zzz and xxx drawn separately and both negated, so the trainer travels
    /// between local minus Z and minus X. Yaw is cleared.
    /// </summary>
    private void Diagonal_Right(){


        int levelhere = voltron.GetComponent<Voltron>().threatlevel;


        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(150f, 170f);
            xxx = UnityEngine.Random.Range(150f, 170f);

            lx = -35;

        }


        if (levelhere == 1) {

            zzz = UnityEngine.Random.Range(170f, 190f);
            xxx = UnityEngine.Random.Range(170f, 190f);

            lx = -35;

        }


        if (levelhere == 2) {

            zzz = UnityEngine.Random.Range(190f, 210f);
            xxx = UnityEngine.Random.Range(190f, 210f);

            lx = -35;

        }


        if (levelhere == 3) {

            zzz = UnityEngine.Random.Range(210f, 230f);
            xxx = UnityEngine.Random.Range(210f, 230f);

            lx = -35;

        }



        if (levelhere > 3) {

            zzz = UnityEngine.Random.Range(230f, 250f);
            xxx = UnityEngine.Random.Range(230f, 250f);
            lx = -35;

        }

        lz = 15;

        zzz = zzz * -1;
        xxx = xxx * -1;

        rxx = 0;


    }


    /// <summary>
    /// Same one-third split as RightSwitch, over the three routines below.
    /// </summary>
    public void LeftSwtitch(){

        int cage = UnityEngine.Random.Range(0, 6);

        if(cage == 0){
            Spin_Left();
        }

        if(cage == 1){
            Diagonal_Left();
        }

        if(cage == 2){
            Spin_Left();
        }

        if(cage == 3){
            Diagonal_Left();
        }

        if(cage == 4){
            Straight_Left();
        }

        if(cage == 5){
            Straight_Left();
        }

        if(cage == 6){
            Straight_Left();
        }

    }


    /// <summary>
    /// Mirror of Straight_Right: xxx keeps its positive sign and lz is -15, with the same
    /// threatlevel bands.
    /// </summary>
    private void Straight_Left(){

        int levelhere = voltron.GetComponent<Voltron>().threatlevel;


        if (levelhere < 1) {
            xxx = UnityEngine.Random.Range(150f, 170f);
        
            lx  = -35;

        }


        if (levelhere == 1) {
            xxx = UnityEngine.Random.Range(170f, 190f);
        
            lx  = -35;

        }


        if (levelhere == 2) {
            xxx = UnityEngine.Random.Range(190f, 210f);
        
            lx  = -35;

        }


        if (levelhere == 3) {
            xxx = UnityEngine.Random.Range(210f, 230f);
        
            lx  = -35;

        }

        if (levelhere > 3) {
            xxx = UnityEngine.Random.Range(230f, 250f);
        
            lx  = -35;

        }


        lz = -15;

        rxx = 0;
        zzz = 0;



    }



    /// <summary>
    /// Only zzz is negated, so rxx stays positive, giving the opposite yaw to Spin_Right, and lz is
    /// -15.
    /// </summary>
    private void Spin_Left(){

        int levelhere = voltron.GetComponent<Voltron>().threatlevel;





        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(150f, 170f);
            rxx = UnityEngine.Random.Range(150f, 170f);
            lx  = -35;

        }


        if (levelhere == 1) {

                        zzz = UnityEngine.Random.Range(170f, 190f);
            rxx = UnityEngine.Random.Range(170f, 190f);
            lx = -35;

        }


        if (levelhere == 2) {

                        zzz = UnityEngine.Random.Range(190f, 210f);
            rxx = UnityEngine.Random.Range(190f, 210f);
            lx = -35;

        }


        if (levelhere == 3) {

                        zzz = UnityEngine.Random.Range(210f, 230f);
            rxx = UnityEngine.Random.Range(210f, 230f);
            lx = -35;

        }



        if (levelhere > 3) {

                        zzz = UnityEngine.Random.Range(230f, 250f);
            rxx = UnityEngine.Random.Range(230f, 250f);
            lx = -35;

        }

        lz  = -15;

        zzz = zzz * -1;

        xxx = 0;

    }


    /// <summary>
    /// zzz is negated but xxx stays positive, so the path mirrors Diagonal_Right across local Z.
    /// </summary>
    private void Diagonal_Left(){


        int levelhere = voltron.GetComponent<Voltron>().threatlevel;


        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(150f, 170f);
            xxx = UnityEngine.Random.Range(150f, 170f);
            lx  = -35;

        }


        if (levelhere == 1) {

            zzz = UnityEngine.Random.Range(170f, 190f);
            xxx = UnityEngine.Random.Range(170f, 190f);
            lx  = -35;

        }


        if (levelhere == 2) {

            zzz = UnityEngine.Random.Range(190f, 210f);
            xxx = UnityEngine.Random.Range(190f, 210f);
            lx  = -35;

        }


        if (levelhere == 3) {

            zzz = UnityEngine.Random.Range(210f, 230f);
            xxx = UnityEngine.Random.Range(210f, 230f);
            lx  = -35;

        }



        if (levelhere > 3) {

            zzz = UnityEngine.Random.Range(230f, 250f);
            xxx = UnityEngine.Random.Range(230f, 250f);
            lx  = -35;

        }

        lz  = -15;

        zzz = zzz * -1;

        rxx = 0;


    }


    /// <summary>
    /// A straight run along local minus Z at the band speed, with no sideways motion, yaw or roll
    /// tilt.
    /// </summary>
    public void BackRun(){ // from Brain


        int levelhere = voltron.GetComponent<Voltron>().threatlevel;



        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(150f, 170f);
            lx  = -35;

        }


        if (levelhere == 1) {

            zzz = UnityEngine.Random.Range(170f, 190f);
            lx  = -35;

        }


        if (levelhere == 2) {

            zzz = UnityEngine.Random.Range(190f, 210f);
            lx  = -35;

        }


        if (levelhere == 3) {

            zzz = UnityEngine.Random.Range(210f, 230f);
            lx  = -35;

        }



        if (levelhere > 3) {

            zzz = UnityEngine.Random.Range(230f, 250f);
            lx  =  -35;

        }


        lz  = 00;

        xxx = 0;

        rxx = 0;

        zzz = zzz * -1;


    }


    /// <summary>
    /// Draws zzz from wider bands, from 55 to 111 at level 0 up to 255 to 333 above 3, and keeps it
    /// positive, so the trainer moves along local plus Z. The xxx drawn in each band is then
    /// discarded, lx ends at +35 after the flip, and rxx is left as it was.
    /// </summary>
    public void FrontRun(){ // from Brain


        int levelhere = voltron.GetComponent<Voltron>().threatlevel; // more drones, more force



        if (levelhere < 1) {

            zzz = UnityEngine.Random.Range(55f, 111f); // everything has own range
            xxx = UnityEngine.Random.Range(55f, 111f);

            lz  = 0;
            lx  = -35;

        }


        if (levelhere == 1) {

            zzz = UnityEngine.Random.Range(55f, 155f);
            xxx = UnityEngine.Random.Range(55f, 155f);
            lz  = 0;
            lx  = -35;

        }


        if (levelhere == 2) {

            zzz = UnityEngine.Random.Range(155f, 222f);
            xxx = UnityEngine.Random.Range(155f, 222f);
            lz  = 0;
            lx  = -35;

        }


        if (levelhere == 3) {

            zzz = UnityEngine.Random.Range(222f, 255f);
            xxx = UnityEngine.Random.Range(222f, 255f);
            lz  = 0;
            lx  = -35;

        }



        if (levelhere > 3) {

            zzz = UnityEngine.Random.Range(255f, 333f);
            xxx = UnityEngine.Random.Range(255f, 333f);
            lz  = 0;
            lx  =  -35;

        }



        xxx = 0;


        lx  = lx * -1;


    }



    /// <summary>
    /// A two-stage slow-down. Any zzz above -1 is first replaced with -200; it is then halved here
    /// and cut to 30 percent in DownDown 0.5 s later. From -200 this gives -100 and then -30, and
    /// from -600 it gives -300 and then -90. The legs lean back to lx 25 here and forward to -15 in
    /// DownDown.
    /// </summary>
    public void PipeDown(){




        if (zzz > -1)
            zzz = -200;

        float throoster = zzz * 0.5f;

        zzz = throoster;

        xxx = 0;
        lz  = 0;
        lx  = 25;
        rxx = 0;

        lego = 5;

        // Jet_Set clamps -100 up to -200, so the jets spin at 400 degrees per second in either
        // stage unless zzz was below -400.
        Jet_Set(throoster);
        Pluma();

        // Each call queues its own DownDown; Octo_Chill cancels the pending ones before calling
        // this.
        Invoke("DownDown", 0.5f);

        came.GetComponent<RoboCam>().Shook(3, 4, 0.3f); // quick visual boost

    }

    /// <summary>
    /// Second stage of PipeDown, with lego back at 3 for a slower settle.
    /// </summary>
    private void DownDown(){


        float throoster   = zzz * 0.3f;

        zzz = throoster;

        xxx = 0;
        lz  = 0;
        lx  = -15;
        rxx = 0;

        lego = 3;
        Jet_Set(throoster);
        Pluma();

        came.GetComponent<RoboCam>().Shook(3, 4, 0.3f);

    }


    /// <summary>
    /// Nearly stops, leaving a random drift of 3 to 5 units per second along local minus Z and
    /// clearing every other movement value.
    /// </summary>
    public void Freeeza(){ // from effector

        zzz = UnityEngine.Random.Range(-5f, -3f); // frrooom slow down

        xxx = 0;
        lz  = 0;
        lx  = -15;
        rxx = 0;

    }



    /// <summary>
    /// Subtracts 50 to 90 from whatever zzz is; for example, -100 becomes somewhere between -150
    /// and -190.
    /// </summary>
    public void FearRun() { // from effector, this one is not snake... future

        

        zzz = zzz - UnityEngine.Random.Range(50f, 90f); // half speed
        

    }

    public void SnakeRight() {

        Spin_Right();

        zzz = zzz + xxx; // more speed on the move

        

    }

    public void SnakeLeft() {

        Spin_Left();

        zzz = zzz - xxx;


    }


    /// <summary>
    /// Each call adds 10 to 20 of speed toward local minus Z until zzz reaches -444 or lower. The
    /// last step can overshoot, so -440 may become -460.
    /// </summary>
    public void Fear_Snake() { // main scaredy


        if (zzz > -444)
            zzz = zzz - UnityEngine.Random.Range(10f, 20f); // keep moving


    }





    /// <summary>
    /// Turns a distance into a lunge. dist above 200 becomes 200 and below 1 becomes 2, then zzz =
    /// 1000 * (dist / 200 - 1), so nearer means faster: dist 200 gives 0, 100 gives -500, 10 gives
    /// -950 and 2 gives -990.
    /// </summary>
    public void BloomBack(float dist){ // from Makre, forward facing drones?

        // ------------------------------------- //
        // Debug
        //

        float miner = 0;

        dist_original = dist;

        if (dist > 200)  dist = 200;
        // A distance under 5 also moves the trainer to the world origin 0.2 s later, through
        // LocaSet.
        if (dist <  5)   Invoke("LocaSet", 0.2f);
        if (dist <  1)   dist = 2;


        dist_after_if = dist;

        miner         = dist / 2;

        dist_after_divde= miner;



        miner *= 0.01f;


        dist_after_percent = miner;


        miner -= 1;

        dist_after_subtract_one = miner;


        float deker    = 1000;

        deker*=miner;

        // The same miner, between -1 and 0, scales the camera shake; dist 100 gives Shook(2, 2,
        // 0.5).
        dist_after_vroom = deker;
     



        // ------------------------------------- //


        came.GetComponent<RoboCam>().Shook(3 + 2 * miner, 4 + 4 * miner, 0.5f); // quick visual boost


        zzz = deker;



        // PipeDown then brakes the lunge: -500 becomes -250 and then -75. Because dist 200 leaves
        // zzz at 0, PipeDown first turns it into -200.
        Invoke("PipeDown", 0.4f);



        lx = -30;
        lz = 0;


        // lego 15 gives t 0.3 per fixed step, for a quick lean.
        lego = 15;



    }


    /// <summary>
    /// A short boost. It saves lx and zzz, pushes zzz 250 further toward local minus Z, leans the
    /// legs 20 degrees more and snaps them with lego 200, and Jet_Norm restores the saved values
    /// 0.4 s later. A second call before then saves the already boosted values, so the restore
    /// returns to those.
    /// </summary>
    public void Plumes(){


        CancelInvoke("Jet_Norm");
        Invoke("Jet_Norm", 0.4f);

        lx_stack = lx;
        zzz_stack = zzz;

        zzz -= 250;

        lx -= 20;


        lego = 200;

        js = 1.3f;

        Pluma();

    }

    private void LocaSet(){

        trainer.position = Vector3.zero;

    }



    /// <summary>
    /// dd is scaled by 1/60: dd 60 gives lz 15 and xxx -120, and dd 30 gives 7.5 and -60. zzz is
    /// three times bacca toward local minus Z, so bacca 100 gives -300.
    /// </summary>
    public void Rock_Run(float dd, float bacca) { // coming in  // from Maker

        float rokk = dd / 60;

        lz = rokk * 15;
        
        xxx = rokk * -120;

        zzz = bacca * -3;

        lx = -55;



        Roc_Pl();


    }


    /// <summary>
    /// Jet_Set receives the new zzz clamped into -500 to -200, and Pluma runs 0.1 s later.
    /// </summary>
    private void Roc_Pl() {


        Invoke("Pluma", 0.1f);

        Jet_Set(zzz);

        lego = 5;
        js = 1.3f;


    }


    /// <summary>
    /// Same distance formula as BloomBack, but scaled by 600 and without the origin snap or camera
    /// shake, so dist 50 gives -450 and dist 200 gives 0. PipeDown, invoked with zero delay, then
    /// halves whatever this sets.
    /// </summary>
    public void RockBack(float dist) { // going out

        // ------------------------------------- //
        // Debug
        //

        float miner = 0;

        dist_original = dist;

        if (dist > 200) dist = 200;

        if (dist < 1) dist = 2;


        dist_after_if = dist;

        miner = dist / 2;

        dist_after_divde = miner;



        miner *= 0.01f;


        dist_after_percent = miner;


        miner -= 1;

        dist_after_subtract_one = miner;


        float deker = 600; // speed going out, farther away = faster

        deker *= miner;

        dist_after_vroom = deker;


        zzz = deker;


        lx = -30;
        lz = 0;


        lego = 15;


        Invoke("PipeDown", 0); // stop after reaching

    }

    /// <summary>
    /// Moves along local minus Z at 1.5 times co, so co 200 gives -300, and passes that value to
    /// Jet_Set. Sideways motion and roll tilt are cleared.
    /// </summary>
    public void Octo_Ling(float co){

        lz = 0;
        xxx = 0;

        zzz = co * -1.5f;
        lx = -20;


        Invoke("Pluma", 0.1f);

        Jet_Set(zzz);

        lego = 5;
        js = 1.0f;



    }


    /// <summary>
    /// BloomBack's 1000-scale formula without the origin snap or PipeDown, plus a sideways share:
    /// xxx = zzz * xo and lz = 15 * xo. Octo_Rekt passes dist 15, which gives zzz -925, xxx -925 *
    /// xo and Shook(1.15, 0.3, 0.5).
    /// </summary>
    public void Octo_Back(float dist, float xo) { // going out store floaters, too lazy to create a new one


        // ------------------------------------- //
        // Debug
        //

        float miner = 0;

        dist_original = dist;

        if (dist > 200) dist = 200;

        if (dist < 1) dist = 2;


        dist_after_if = dist;

        miner = dist / 2;

        dist_after_divde = miner;



        miner *= 0.01f;


        dist_after_percent = miner;


        miner -= 1;

        dist_after_subtract_one = miner;


        float deker = 1000; // speed going out, farther away = faster

        deker *= miner;

        dist_after_vroom = deker;





        came.GetComponent<RoboCam>().Shook(3 + 2 * miner, 4 + 4 * miner, 0.5f); // quick visual boost


        zzz = deker;

        xxx = deker * xo;

        lx = -30;
        lz = 15 * xo;


        lego = 15;


    }


    /// <summary>
    /// Cancels any queued DownDown and PipeDown, for example one from BloomBack or RockBack, so
    /// only this fresh PipeDown and the DownDown it queues apply.
    /// </summary>
    public void Octo_Chill(){


        CancelInvoke("DownDown");
        CancelInvoke("PipeDown");



        PipeDown();


    }



    public void Striker_I_Left_S() { // Spin left from a target

        Striker_SL();

    }


    public void Striker_I_Left_D() { // from Maker Drift left  

        Striker_DL();

    }


    public void Striker_I_Right_S() { // Spin right

        Striker_SR();

    }


    public void Striker_I_Right_D() { // Drift right

        Striker_DR();

    }

    /// <summary>
    /// Sets zzz to -2.5 times thez, so thez 100 gives -250. The Striker drift and spin routines
    /// derive their speeds from this zzz, so call it first.
    /// </summary>
    public void Striker_Spedor(float thez){

        zzz = thez * -2.5f; // run waaa eeeee...

    }


    /// <summary>
    /// Sideways and yaw speeds come from the current zzz. With zzz -250, xxx becomes 250 and rxx 25
    /// here, and Striker_DR gives -250 and -25.
    /// </summary>
    private void Striker_DL(){

        xxx = -zzz;

        lx = -35;
        lz = -15;
        rxx = -zzz * 0.1f; // opposite direction

        holes.GetComponent<Holes>().Doom(-6, fumes.transform);

    }

    private void Striker_DR(){

        xxx = zzz;

        lx = -35;
        lz = 15;
        rxx = zzz * 0.1f;

        holes.GetComponent<Holes>().Doom(-6, fumes.transform);

    }

    /// <summary>
    /// Turns forward speed into a yaw rate with no sideways move. zzz -250 gives rxx 250 here and
    /// -250 in Striker_SR.
    /// </summary>
    private void Striker_SL() {

        rxx = -zzz;

        lx  = -35;
        lz  = -15;
        xxx = 0;

    }

    private void Striker_SR() {

        rxx = zzz;

        lx  = -35;
        lz  = 15;
        xxx = 0;

    }



    /// <summary>
    /// Applies the blue material and the Voltron.cyber.jets mesh, then calls Jet_Set(200). That
    /// clamps to -200, so the idle jets spin at -400 and 400 degrees per second.
    /// </summary>
    private void Jet_Begin(){ // the regular movement, when not moving it just bounce up and down


        the_left_jet .GetComponent<MeshRenderer>().material = blue;
        the_right_jet.GetComponent<MeshRenderer>().material = blue;

        the_left_jet .GetComponent<MeshFilter>().mesh = Voltron.cyber.jets;
        the_right_jet.GetComponent<MeshFilter>().mesh = Voltron.cyber.jets;

        left_jet.localPosition = new Vector3(-4.5f, -30, 0);
        right_jet.localPosition = new Vector3(4.5f, -30, 0);

        Jet_Set(200);


    }

    /// <summary>
    /// Runs 0.4 s after Plumes. It restores the saved lx and zzz, slows the leg lerp back to 3 and
    /// shrinks the jets to 0.8.
    /// </summary>
    private void Jet_Norm() { // after the Big jets

        left_jet.localPosition = new Vector3(-4.5f, -30, 0);
        right_jet.localPosition = new Vector3(4.5f, -30, 0);

        lx     = lx_stack;
        zzz    = zzz_stack;



        lego   = 3;
        js     = 0.8f;


    }


    private void Jet_Stop() { // Froze

        left_jet .localPosition = new Vector3(-4.5f, -30, 0);
        right_jet.localPosition = new Vector3(4.5f, -30, 0);

        left_jet .localRotation = Quaternion.identity;
        right_jet.localRotation = Quaternion.identity;


        js  =      0.8f;
        ljs =      0;
        rjs =      0;


    }

    /// <summary>
    /// Clamps spee into -500 to -200 and doubles it, so ljs ends between -1000 and -400 and rjs is
    /// its opposite. Any input of -200 or higher, including positive speeds, gives the minimum of
    /// 400 degrees per second. Each call also resets the jets' position, their rotation and a
    /// target scale of 0.8.
    /// </summary>
    private void Jet_Set(float spee){ // set speed for the jets



        speefor = spee; // debug

        if (spee > -200)
            spee = -200;

        if (spee < -500)
            spee = -500;


        spee = spee * 2;

        ljs = spee;
        rjs = -spee;



        left_jet .localPosition =  new Vector3(-4.5f, -30, 0);
        right_jet.localPosition =  new Vector3( 4.5f, -30, 0);

        left_jet .localRotation = Quaternion.identity;
        right_jet.localRotation = Quaternion.identity;



        js = 0.8f; // small size per bounces

    }

    /// <summary>
    /// A fixed spin of 150 degrees per second, with the signs reversed from Jet_Set, and a smaller
    /// scale of 0.7.
    /// </summary>
    private void Jet_SNKI() {

        float speet = 100;

        speet *= 1.5f;

        ljs = speet;
        rjs = -speet;



        left_jet .localPosition = new Vector3(-4.5f, -30, 0);
        right_jet.localPosition = new Vector3(4.5f, -30, 0);

        left_jet.localRotation  = Quaternion.identity;
        right_jet.localRotation = Quaternion.identity;

        js = 0.7f;

    }


    /// <summary>
    /// 750 degrees per second with Jet_SNKI's sign order and a scale of 1.3. The rotation is not
    /// reset, so the spin continues from its current angle.
    /// </summary>
    private void Jet_SNKIB() {

        float speet = 500;

        speet *= 1.5f;

        ljs = speet;
        rjs = -speet;


        left_jet .localPosition =  new Vector3(-4.5f, -30, 0);
        right_jet.localPosition =  new Vector3( 4.5f, -30, 0);


        js = 1.3f;

    }





    /// <summary>
    /// The sign of co picks the lean and the jet input. For co -50 and lo -100: lz 15, addo -150,
    /// zzz -100, xxx -50. For co 50 and lo -100: lz -15, lo flips so zzz is 100, addo becomes
    /// -(-50) = 50, and xxx is 50. A co of 0 matches neither branch, so lz keeps its old value and
    /// addo stays 0. Jet_Set clamps addo, so all three cases spin the jets at the 400 minimum.
    /// </summary>
    public void Circo_Ling(float co, float lo, float ro) { // from Maker 1337

        co_thru = co;
        lo_thru = lo;

        float addo = 0;

        if (co < 0) {
            lz = 15;
            addo = co + lo; // main movement coming from the 1337 calculation
        }


        if (co > 0) {
            lz = -15;
            addo += co + lo;
            lo = lo * -1;
            addo = addo * -1;
        }


        lx  = -35;

        rxx = ro;

        zzz = lo; // if something happens and mover is destroyed, meaning the mover will continue

        xxx = co; // again continue


        lego = 3;


        Jet_Set(addo);

    }

    /// <summary>
    /// Leaves only a yaw of co degrees per second, with the legs upright. Jet_Set also receives co,
    /// so any co of -200 or higher spins the jets at the 400 minimum.
    /// </summary>
    public void Circo_Recco(float co){ // final step to orbit
        lz = 0;

        lx = 0;

        rxx = co;       // go right

        zzz = 0;

        xxx = 0;

        lego = 3;


        Jet_Set(co);

    }

    /// <summary>
    /// Stops all motion and pitches the legs to -55 quickly with lego 15. Circo_Rekt uses it as the
    /// hit reaction.
    /// </summary>
    public void Circo_Pierce() {

        lego = 15;

        lz  = 0;
        lx  = -55;
        rxx = 0;
        xxx = 0;
        zzz = 0;

    }



    /// <summary>
    /// lz comes out as 30 times diri, so diri -1 gives -30. The legs and jets snap with lego 200
    /// and grow to scale 2, and Viro_LegBoom eases them back after 1 s.
    /// </summary>
    public void Viro_Circ(float viroper, int diri){


        lz = 15 * diri + 15 * diri;
        lx = -35;
        rxx = 0;
        zzz = 0;
        xxx = 0;

        lego = 200;

        js = 2;

        Invoke("Viro_LegBoom", 1);

      

        Pluma();


    }

    private void Viro_LegBoom() {

        lego = 9;
        js = 0.8f;

    }

    /// <summary>
    /// Stops forward and sideways motion but keeps rxx, so a droid that was spinning keeps turning
    /// in place.
    /// </summary>
    public void Frozen() {

        zzz = 0;
        xxx = 0;

    }

    /// <summary>
    /// For le 1, foot is -200, Jet_Set(-400) gives 800 degrees per second and zzz is -300. zzz is
    /// also saved to zzz_stack, which SNK_I_Twiste and Jet_Norm restore from.
    /// </summary>
    public void SNK_I_Chase(float le) { // main slither

        float foot = -200 * le; // pretty close to a constant range, not too fast, not too slow


        Jet_Set(foot - 200);

        lx = -35;

        rxx = 0;

        zzz = foot - 100; // chasing and getting away at the same time

        zzz_stack = zzz;

        xxx = 0;

        lego = 3;

        lz = 0;

    }

    /// <summary>
    /// Adds sideways motion at half the forward speed with the same sign, so zzz -300 gives xxx
    /// -150.
    /// </summary>
    public void SNK_I_Twist() { // adjusting the snake to turn left

        lx = -35;

        xxx = zzz/2;

        lego = 3;

        lz = -15; // jet to the right adjust left

    }

    /// <summary>
    /// Negates xxx and lz instead of setting them, so after SNK_I_Twist it gives xxx 150 and lz 15.
    /// Called without a prior twist, it flips whatever values are current.
    /// </summary>
    public void SNK_I_Twiste() { // opposite of twist, make it go right

        lx = -35;

        xxx *= -1; // flip it

        lego = 3;

        lz *= -1; // flip it

        zzz = zzz_stack; // back to normal

    }

    /// <summary>
    /// Jet_Set(-200) doubles to 400 degrees per second, followed by a slow -150 cruise with a
    /// slight -5 lean.
    /// </summary>
    public void SNK_II_Begin() {


        Jet_Set(-200);

        lx = -5;

        rxx = 0;

        zzz = -150;

        xxx = 0;

        lz = 0;

        lego = 3;

    }


    public void SNK_II_Spat() {

        Jet_SNKI();

        lx = -20;

        rxx = 0;

        zzz = -50;

        xxx = 0;

        lz = 0;

        lego = 3;

    }


    /// <summary>
    /// Starts one boost cycle. It cancels a pending SNK_Plumes and queues it with zero delay;
    /// SNK_Plumes sets zzz -350 and scale 1.5, then queues SNK_II_Spat 0.4 s later, which drops zzz
    /// back to -50. SNK_II_BoostI differs only in its 0.05 s delay.
    /// </summary>
    public void SNK_II_Boost() {

        CancelInvoke("SNK_Plumes");

        Jet_SNKIB();

        lx = -15;

        rxx = 0;

        zzz = -50;

        xxx = 0;

        lz = 0;

        lego = 5;

        js = 1;

        Invoke("SNK_Plumes", 0);

    }

    public void SNK_II_BoostI() {

        CancelInvoke("SNK_Plumes");

        Jet_SNKIB();

        lx = -15;

        rxx = 0;

        zzz = -50;

        xxx = 0;

        lz = 0;

        lego = 5;

        js = 1;

        Invoke("SNK_Plumes", 0.05f); // delay it, weak if they get hit in shooting range (don't want to shoot at one monster)

    }


    /// <summary>
    /// Cancelling a pending SNK_II_Spat means back-to-back boosts extend the -350 burst, and only
    /// the last call's 0.4 s timer ends it.
    /// </summary>
    private void SNK_Plumes() {

        CancelInvoke("SNK_II_Spat");

        holes.GetComponent<Holes>().Doom(-6, fumes.transform);

        Invoke("SNK_II_Spat", 0.4f);


        js = 1.5f;



        zzz = -350;

    }


    public void SNK_Almost() { // stop and summon almost zero plumes from the last boost, delay to let the bullet make it towards target

        zzz = -350;
        holes.GetComponent<Holes>().Doom(-6, fumes.transform);

    }


    /// <summary>
    /// Subtracts hurttt from cores and returns -1 while health remains, or -999 at 0 or below.
    /// cores can go negative, and the dashboard is given that value. A survivor stops and leans
    /// through Circo_Pierce and restarts regeneration. At 0 or below, regeneration stops, the droid
    /// dips forward at 84 to 155 units per second, and Circo_BlowOut runs 1.2 s later.
    /// </summary>
    public int Circo_Rekt(float hurttt) {


        cores = cores - hurttt;




        int ama = 1;


        if (cores > 0){


            Circo_Bleed(66, 222, 55);
            holes.GetComponent<Holes>().Doom(-2, myt);

            ama = -1; // don't allow linee effector if it's just armor

            Circo_Pierce();
            Power_Hurt();

        }

        if (cores <= 0){


            Pauff();

            Circo_Bleed(66, 111, 55);
            holes.GetComponent<Holes>().Doom(-3, bleed.transform);

            ama = -999;

            lego = 3;

            lz = 0;
            lx = -25; // dip forward
            rxx = 0;
            xxx = 0;

            zzz = UnityEngine.Random.Range(-155f, -84f); // a little bit forward, too lazy to make a new localpostion straight ahead for the dip movement

            // A further hit after death runs this branch again and queues another Circo_BlowOut.
            Invoke("Circo_BlowOut", 1.2f);

            Power_Off();




        }



        dashy.GetComponent<DashBoard>().Life_Level(cores);

        return ama;

    }


    /// <summary>
    /// Run after a delay by every *_Rekt handler except SNK_Rekt: a Holes effect at the droid, then
    /// All_Out.
    /// </summary>
    private void Circo_BlowOut(){


        holes.GetComponent<Holes>().Doom(-5, myt);

        All_Out();


    }

    /// <summary>
    /// Rebuilds the two-part burst. Child A takes rate rat, speed sp and size siz from the caller;
    /// child B is fixed at 66 per second, speed 11 to 333 and size 44, and is turned 180 degrees to
    /// spray the other way. Cancelling BleedOff first keeps an older timer from hiding this burst
    /// early, and the new one hides it after 2.5 s.
    /// </summary>
    private void Circo_Bleed(int rat, float sp, float siz){



        CancelInvoke("BleedOff");


        bleed.transform.localPosition = Vector3.zero;  
        bleed.transform.localRotation = Quaternion.identity;   

        bleed.SetActive(false);


        GameObject A = bleed.transform.GetChild(0).gameObject; 
        GameObject B = bleed.transform.GetChild(1).gameObject; 

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();



        A.SetActive  (false); 
        B.SetActive  (false);

        B.transform.localPosition = Vector3.zero;  
        A.transform.localPosition = new Vector3(0, 0, -2);   

        // Particle module structs such as main, shape and emission write through to their
        // ParticleSystem, so setting fields on these locals changes the systems themselves.
        var main_A =  Bla.main;
        var main_B  =  Blb.main;
        var shape_B = Blb.shape;
        var shape_A = Bla.shape;
        var emission_A = Bla.emission;
        var emission_B = Blb.emission;

        emission_A.rateOverTime = rat;
        emission_B.rateOverTime = 66;


        main_B.startSpeed = new ParticleSystem.MinMaxCurve(11, 333);
        main_A.startSpeed = sp;

        shape_B.arc = 360;
        shape_A.arc = 360;

        RPiA.material = part;
        RPiB.material = part;

        main_A.maxParticles = 222;
        main_A.startSize = siz;

        main_B.maxParticles = 222;
        main_B.startSize = 44;

        shape_B.angle = 20f; // smaller the more focused
        shape_B.radius = 2f;

        shape_A.angle = 40f; // smaller the more focused
        shape_A.radius = 2f;



        A.transform.localRotation = Quaternion.identity;
        B.transform.localRotation = Quaternion.Euler(0, 180, 0);
        B.SetActive  (true);
        A.SetActive  (true);

        bleed.SetActive(true);

        Invoke("BleedOff", 2.5f);

    }


    private void BleedOff(){

        bleed.SetActive(false);

    }



    /// <summary>
    /// Returns true once cores is 0 or below. A survivor gets SNK_Bleed, which also sets zzz -400,
    /// and regeneration restarts. On death the gun freezes at 999 and Trainer.MotherGone is called
    /// 2.5 s later through Am_Gone, without the All_Out teardown the other handlers use.
    /// </summary>
    public bool SNK_Rekt(float hurttt) {


        cores = cores - hurttt;


        bool dead = false;


        if (cores > 0){

            SNK_Bleed();

            dead = false;

            Power_Hurt();

        }

        if (cores <= 0){

            Pauff();
            freeze = 999;
            Invoke("Am_Gone", 2.5f);

            dead = true;


            Power_Off();
        }

        dashy.GetComponent<DashBoard>().Life_Level(cores);

        return dead;

    }


    private void Pauff() {

        

    }

    /// <summary>
    /// Places the burst at the exhaust's world position, with its halves 4.5 units to either side
    /// to match the jet offsets, both turned 90 degrees on X and using the blue material. It hides
    /// after 1.5 s and also knocks zzz to -400.
    /// </summary>
    private void SNK_Bleed() {

        CancelInvoke("BleedOff");

        bleed   .transform.position       = fumes.transform.position;

        bleed   .SetActive(false);


        GameObject A = bleed.transform.GetChild(0).gameObject;
        GameObject B = bleed.transform.GetChild(1).gameObject;

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();

        A.SetActive     (false); 
        B.SetActive     (false);

        B.transform.localPosition = new Vector3(-4.5f, 0, 0);     
        A.transform.localPosition = new Vector3( 4.5f, 0, 0);  

        var main_A  =  Bla.main;
        var main_B  =  Blb.main;
        var shape_B  =  Blb.shape;
        var shape_A =  Bla.shape;
        var emission_A   =  Bla.emission;
        var emission_B =  Blb.emission;

        shape_B.arc  = 360;
        shape_A.arc = 360;

        emission_A.rateOverTime   =  111;
        emission_B.rateOverTime =  111;

        main_A.startSpeed  =  222;
        main_B.startSpeed  =  222;

        RPiA.material = blue;
        RPiB.material = blue;

        main_A.maxParticles  =   55;
        main_A.startSize     =  55;

        main_B.maxParticles  =   55;
        main_B.startSize     =  55;

        shape_B.angle         =  90;
        shape_B.radius        =  0.51f;

        shape_A.angle        =  90;
        shape_A.radius       =  0.51f;


        B.transform.localRotation = Quaternion.Euler(90, 0, 0);
        A.transform.localRotation = Quaternion.Euler(90, 0, 0);
        B.SetActive               (true);
        A.SetActive               (true);

        bleed.transform.localRotation = Quaternion.identity;
        bleed .SetActive                (true);



        zzz = -400;

        Invoke("BleedOff", 1.5f);

    }

    private void Am_Gone(){

        trin.GetComponent<Trainer>().MotherGone();


    }

    /// <summary>
    /// A survivor gets Rocket_Bleed and nearly stops at zzz -20, with the legs level. On death,
    /// BloomBack(10) launches the droid at -950, PipeDown brakes it after 0.4 s, and Circo_BlowOut
    /// follows at 1 s.
    /// </summary>
    public bool Rocket_Rekt(float hurttt){ //  from Bull from Bumps turret missiles, not the target

        cores -= hurttt;

        bool Imdead = false;

        if (cores > 0) { // armor

            Rocket_Bleed();


            zzz = -20;


            lx  = 0;
            lz  = 0;

            xxx = 0;
            rxx = 0;


            Imdead = false;

            Power_Hurt();

        }

        if (cores <= 0) { //  dead

            holes.GetComponent<Holes>().Doom(-3, bleed.transform);


            Imdead = true;

            BloomBack(10);

            Invoke("Circo_BlowOut", 1f); // explode a bit later


            Power_Off();
        }

        dashy.GetComponent<DashBoard>().Life_Level(cores);


        return Imdead;
    }

   /// <summary>
   /// A public burst with no movement or health change: child A points along Euler -90 on X with
   /// speed 222 and size 111, and the burst hides after 1.5 s. It also calls RoboCam.Slammed.
   /// </summary>
   public void Rocket_Bleedoo(){ // from Maker first army which is a fake wall that hides explosions

        CancelInvoke("BleedOff");

        came.GetComponent<RoboCam>().Slammed(); // back to big zoom, prevent cheating


        bleed.transform.localPosition = Vector3.zero;    
        bleed.transform.localRotation = Quaternion.identity;     

        bleed.SetActive(false);

        GameObject A = bleed.transform.GetChild(0).gameObject;
        GameObject B = bleed.transform.GetChild(1).gameObject;

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();



        A.SetActive     (false); 
        B.SetActive     (false);

        B.transform.localPosition = Vector3.zero;   
        A.transform.localPosition = new Vector3(0, 0, -2);

        var main_A     =  Bla.main;
        var main_B     =  Blb.main;
        var shape_B     =  Blb.shape;
        var shape_A    =  Bla.shape;
        var emission_A      =  Bla.emission;
        var emission_B    =  Blb.emission;

        emission_A.rateOverTime   =  66;
        emission_B.rateOverTime =  66;

        main_A.startSpeed    =  222;
        main_B.startSpeed    =  222;

        shape_B.arc           =  360;
        shape_A.arc          =  360;

        RPiA.material        =  part;
        RPiB.material        =  part;

        main_A.maxParticles  =  222;
        main_A.startSize     =  111;

        main_B.maxParticles  =  222;
        main_B.startSize     =  44;

        shape_B.angle         =  20f; // smaller the more focused
        shape_B.radius        =  2f;

        shape_A.angle        =  90f; // smaller the more focused
        shape_A.radius       =  2f;



        A.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        B.transform.localRotation = Quaternion.Euler(0, 180, 0);
        B.SetActive               (true);
        A.SetActive               (true);

        bleed.SetActive(true);

        Invoke("BleedOff", 1.5f);

   }

    /// <summary>
    /// Uses random ranges for speed (222 to 355) and size, and stays visible for 4.5 s, the longest
    /// of the bursts.
    /// </summary>
    public void Rocket_Bleed(){ // from Maker second army made from 16 tubes, not the target

        CancelInvoke("BleedOff");
       
                            
        came.GetComponent<RoboCam>().Slammed(); // back to big zoom, prevent cheating

        bleed.transform.localPosition = Vector3.zero;    
        bleed.transform.localRotation = Quaternion.identity;     

        bleed.SetActive(false);


        GameObject A = bleed.transform.GetChild(0).gameObject;
        GameObject B = bleed.transform.GetChild(1).gameObject;

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();

        A.SetActive     (false); 
        B.SetActive     (false);

        B.transform.localPosition = Vector3.zero;   
        A.transform.localPosition = new Vector3(0, 0, -2); 

        var main_A     =  Bla.main;
        var main_B     =  Blb.main;
        var shape_B     =  Blb.shape;
        var shape_A    =  Bla.shape;
        var emission_A      =  Bla.emission;
        var emission_B    =  Blb.emission;

        emission_A.rateOverTime   =  66;
        emission_B.rateOverTime =  66;

        main_A.startSpeed    =  new ParticleSystem.MinMaxCurve(222, 355);
        main_B.startSpeed    =  new ParticleSystem.MinMaxCurve(222, 355);


        shape_B.arc           =  360;
        shape_A.arc          =  360;


        RPiA.material        =  part;
        RPiB.material        =  part;
                             
        main_A.maxParticles  =  222;
        main_A.startSize     =  new ParticleSystem.MinMaxCurve(33, 55);

        main_B.maxParticles  =  222;
        main_B.startSize     =  new ParticleSystem.MinMaxCurve(44, 55);

        shape_B.angle         =  20f;  // smaller the more focused
        shape_B.radius        =  2f;

        shape_A.angle        =  15f; // smaller the more focused
        shape_A.radius       =  2f;



        A.transform.localRotation = Quaternion.identity;
        B.transform.localRotation = Quaternion.Euler(0, 180, 0);
        B.SetActive               (true);
        A.SetActive               (true);

        bleed.SetActive             (true);

        Invoke("BleedOff", 4.5f);

    }



    /// <summary>
    /// A hit and a death differ mainly in burst strength: speed 111 to 222 at rate 66 versus 311 to
    /// 522 at rate 199. On death the droid slides at -310 with everything else cleared, the camera
    /// shakes hard, and Circo_BlowOut follows at 1 s.
    /// </summary>
    public bool Striker_Rekt(float hurttt){

        cores-=hurttt;

        bool dead = false;

        if (cores > 0){

            Striker_Bleed(111, 222, 66);
            holes.GetComponent<Holes>().Doom(-2, myt);

            dead = false;

            Power_Hurt();

        }

        if (cores <= 0){


            Striker_Bleed(311, 522, 199);
            holes.GetComponent<Holes>().Doom(-3, bleed.transform);

            dead = true;

            zzz = -310;
            lx  = 0;
            lz  = 0;
            xxx = 0;
            rxx = 0;


            came.GetComponent<RoboCam>().Shook(1, 9, 0.9f); // quick visual boost

            Invoke("Circo_BlowOut", 1f);

            Power_Off();


        }



        dashy.GetComponent<DashBoard>().Life_Level(cores);



        return dead;

    }


    /// <summary>
    /// spd and spu are the minimum and maximum start speed for both halves, and rat is their
    /// emission rate.
    /// </summary>
    private void Striker_Bleed(float spd, float spu, int rat){ // from Maker


        CancelInvoke("BleedOff");


        bleed.transform.localPosition = Vector3.zero;    
        bleed.transform.localRotation = Quaternion.identity;     

        bleed.SetActive(false);

        GameObject A = bleed.transform.GetChild(0).gameObject;
        GameObject B = bleed.transform.GetChild(1).gameObject;

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();



        A.SetActive  (false); 
        B.SetActive  (false);

        B.transform.localPosition = Vector3.zero;  
        A.transform.localPosition = new Vector3(0, 0, -2); 



        var main_A     =  Bla.main;
        var main_B     =  Blb.main;
        var shape_B     =  Blb.shape;
        var shape_A    =  Bla.shape;
        var emission_A      =  Bla.emission;
        var emission_B    =  Blb.emission;

        emission_A.rateOverTime   =  rat;
        emission_B.rateOverTime =  rat;


        main_A.startSpeed    =  new ParticleSystem.MinMaxCurve(spd, spu);
        main_B.startSpeed    =  new ParticleSystem.MinMaxCurve(spd, spu);

        shape_B.arc           =  360;
        shape_A.arc          =  360;



        RPiA.material        =  part;
        RPiB.material        =  part;
        main_A.maxParticles  =  222;

        main_A.startSize     =  new ParticleSystem.MinMaxCurve(22, 44);   


        main_B.maxParticles  =  222;
        main_B.startSize     =  new ParticleSystem.MinMaxCurve(22, 44);
                             
        shape_B.angle         =  20f; // smaller the more focused
        shape_B.radius        =  2f;

        shape_A.angle        =  90f; // smaller the more focused
        shape_A.radius       =  2f;



        A.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        B.transform.localRotation = Quaternion.Euler(0, 180, 0);
        B.SetActive               (true);
        A.SetActive               (true);

        bleed.SetActive           (true);   

        Invoke("BleedOff", 1.5f);

    }

    /// <summary>
    /// RoboCam.Slammed runs on every hit, fatal or not. In the armour branch, Pluma queues its own
    /// 1.5 s BleedOff alongside Circo_Bleed's 2.5 s one, so the burst is hidden after 1.5 s. A
    /// death stops all motion and blows out after only 0.04 s.
    /// </summary>
    public bool Viro_Rekt(float hurttt){

        cores -= hurttt;


        bool daad = false;


        came.GetComponent<RoboCam>().Slammed(); // back to big zoom, prevent cheating

        if (cores > 0) { // armor


            Circo_Bleed(66, 222, 55);
            holes.GetComponent<Holes>().Doom(-7, myt);


            daad = false;


            lego = 200;

            js = 2;

            Invoke("Viro_LegBoom", 1);

            Pluma();

            Power_Hurt();

        }

        if (cores <= 0) { //  dead

            Pauff();

           



            Circo_Bleed(66, 111, 55);
            holes.GetComponent<Holes>().Doom(-7, bleed.transform);

            daad = true;

            lego = 3;


            lz = 0;
            lx = -0;
            rxx = 0;
            xxx = 0;

            zzz = 0;





            Invoke("Circo_BlowOut", 0.04f);

            Power_Off();


        }



        dashy.GetComponent<DashBoard>().Life_Level(cores);


        return daad;
    }


    /// <summary>
    /// Octo_Back(15, didi) runs before the health check, so every hit, fatal or not, throws the
    /// droid to zzz -925 and xxx -925 * didi. A survivor gets Octo_Bleed and regeneration; a death
    /// shakes the camera and blows out after 1 s.
    /// </summary>
    public bool Octo_Rekt(float hurttt, float didi){


        cores -= hurttt;


        bool daad = false;



        Octo_Back(15, didi); // flop forward


        if (cores > 0){ // still alive


            Octo_Bleed(66, 222, 55);
            holes.GetComponent<Holes>().Doom(-8, bleed.transform);

            daad = false;

            Power_Hurt();

        }

        if (cores <= 0){


            Pauff();




            holes.GetComponent<Holes>().Doom(-8, bleed.transform);

            came.GetComponent<RoboCam>().Shook(5, 6, 0.5f); // quick visual boost


            daad = true;



            Invoke("Circo_BlowOut", 1f); // boom

            Power_Off();


        }



        dashy.GetComponent<DashBoard>().Life_Level(cores);


        return daad;

    }


    private void Octo_BlowOut() {


        holes.GetComponent<Holes>().Doom(-5, myt);

        All_Out();


    }

    /// <summary>
    /// Like Circo_Bleed, except that B's speed is 311 to 533 and B is not turned, so both halves
    /// face the same way.
    /// </summary>
    private void Octo_Bleed(int rat, float sp, float siz) {



        CancelInvoke("BleedOff");


        bleed.transform.localPosition = Vector3.zero;
        bleed.transform.localRotation = Quaternion.identity;

        bleed.SetActive(false);


        GameObject A = bleed.transform.GetChild(0).gameObject;
        GameObject B = bleed.transform.GetChild(1).gameObject;

        ParticleSystem Bla = A.GetComponent<ParticleSystem>();
        ParticleSystem Blb = B.GetComponent<ParticleSystem>();

        ParticleSystemRenderer RPiA = A.GetComponent<ParticleSystemRenderer>();
        ParticleSystemRenderer RPiB = B.GetComponent<ParticleSystemRenderer>();



        A.SetActive(false);
        B.SetActive(false);

        B.transform.localPosition = Vector3.zero;
        A.transform.localPosition = new Vector3(0, 0, -2);

        var main_A = Bla.main;
        var main_B = Blb.main;
        var shape_B = Blb.shape;
        var shape_A = Bla.shape;
        var emission_A = Bla.emission;
        var emission_B = Blb.emission;

        emission_A.rateOverTime = rat;
        emission_B.rateOverTime = 66;


        main_B.startSpeed = new ParticleSystem.MinMaxCurve(311, 533);
        main_A.startSpeed   = sp;

        shape_B.arc = 360;
        shape_A.arc = 360;

        RPiA.material = part;
        RPiB.material = part;

        main_A.maxParticles = 222;
        main_A.startSize = siz;

        main_B.maxParticles = 222;
        main_B.startSize = 44;

        shape_B.angle = 20f; // smaller the more focused
        shape_B.radius = 2f;

        shape_A.angle = 40f; // smaller the more focused
        shape_A.radius = 2f;



        A.transform.localRotation = Quaternion.identity;
        B.transform.localRotation = Quaternion.identity;
        B.SetActive(true);
        A.SetActive(true);

        bleed.SetActive(true);

        Invoke("BleedOff", 2.5f);

    }


    /// <summary>
    /// Swaps in the body and jet ring meshes passed in, hides the head and helmet with fake_mesh,
    /// and locks the gun through DeadJam plus freeze 999. Movement and health are untouched, and
    /// SuitUp restores the meshes on the next activation.
    /// </summary>
    public void Rekt_Mesh(Mesh body_mesh, Mesh jets_mesh){

        DeadJam(); // main gun permenant..


        freeze = 999; // main freeze permenant

         //              dead   gold
        body_B. mesh = body_mesh;               // body
        body_C. mesh = jets_mesh;               // body jets rings
        body_HB.mesh = fake_mesh;              // head
        body_HC.mesh = fake_mesh;               // helmet
                     

        sights.GetComponent<OnSight>().Sight_Dead(); // all sight get disarmed with each robot death

    }




    /// <summary>
    /// Final teardown: a permanent freeze, every body mesh replaced by fake_mesh, the legs hidden
    /// and forward motion stopped (xxx and rxx are kept), then Trainer.MotherGone. Starti restores
    /// the freeze, meshes and legs on the next activation.
    /// </summary>
    private void All_Out() {



        freeze = 999; // main freeze permenant

                     
        body_B. mesh = fake_mesh;               // body
        body_C. mesh = fake_mesh;               // body jets rings
        body_HB.mesh = fake_mesh;              // head
        body_HC.mesh = fake_mesh;               // helmet

        smilegs.SetActive(false);

        zzz = 0;


        trin.GetComponent<Trainer>().MotherGone();


        came.GetComponent<RoboCam>().Shook(5, 5, 0.5f); // quick visual boost


    }

    /// <summary>
    /// Fires a Holes effect at the bleed object and queues BleedOff in 1.5 s without cancelling
    /// pending ones, so it can end a longer bleed burst early.
    /// </summary>
    private void Pluma(){


        holes.GetComponent<Holes>().Doom(-1, bleed.transform);


        Invoke("BleedOff", 1.5f);


    }

    public void Hard_Jam(){

        pau = true;

    }

    public void Slippy(){

        pau = false;

    }

    private void SuitUp(){

        
            body_B.mesh  = voltron.GetComponent< Voltron>().BB();
            body_C.mesh  = voltron.GetComponent< Voltron>().BC();
            body_HB.mesh = voltron.GetComponent< Voltron>().BHB();
            body_HC.mesh = voltron.GetComponent< Voltron>().BHC();




    }


    /// <summary>
    /// Restarts regeneration on each hit. The first Health_Up runs with no delay, then every
    /// corechargerate seconds until Power_Off. For example, with cores 100 and corecharge 5, a
    /// 30-point hit leaves 70 and the first tick gives 75.
    /// </summary>
    private void Power_Hurt(){

        CancelInvoke("Health_Up");
        InvokeRepeating("Health_Up", 0, corechargerate);



    }

    private void Power_Off(){

        CancelInvoke("Health_Up");

    }

    /// <summary>
    /// Adds corecharge and caps at corelimit, so a tick at 98 with charge 5 and limit 100 stops at
    /// 100. The timer keeps running at the cap until Power_Off.
    /// </summary>
    private void Health_Up(){

        cores += corecharge;

        if (cores > corelimit){
            cores = corelimit;
        }

        dashy.GetComponent<DashBoard>().Life_Level(cores);

    }
}
