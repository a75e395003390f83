// The game scene, built the way the scripts look it up.
// Every GetChild index, tag and GetComponent a script does on Awake/OnEnable/Start or in a match finds its object here.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using I2.Loc;
using EZCameraShake;

public static class Scene
{
    static readonly Type MF = typeof(MeshFilter), MR = typeof(MeshRenderer), PS = typeof(ParticleSystem),
        PSR = typeof(ParticleSystemRenderer), AS = typeof(AudioSource), TX = typeof(Text), IM = typeof(Image),
        LOC = typeof(Localize);

    // Handles for the commands and tests (the GameObjects; the same names in typeof(...) still mean the scripts).
    public static GameObject Tron, MotherBoard, Trainer, Droid, Circo, DroneChips, SnakeTail;

    // A child of parent (a root when parent is null) with the given components, in creation order.
    static GameObject N(GameObject parent, string name, params Type[] comps)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        foreach (Type t in comps)
            if (t != PSR || go.GetComponent(PSR) == null) go.AddComponent(t);
        return go;
    }

    static GameObject Tag(this GameObject go, string tag) { go.tag = tag; return go; }
    static GameObject Off(this GameObject go) { go.SetActive(false); return go; }

    static CapsuleCollider Cap(GameObject go, Vector3 center, float radius, float height, int direction, bool trigger = true)
    {
        CapsuleCollider c = go.AddComponent<CapsuleCollider>();
        c.center = center; c.radius = radius; c.height = height; c.direction = direction; c.isTrigger = trigger;
        return c;
    }

    static SphereCollider Sph(GameObject go, Vector3 center, float radius, bool trigger = true)
    {
        SphereCollider c = go.AddComponent<SphereCollider>();
        c.center = center; c.radius = radius; c.isTrigger = trigger;
        return c;
    }

    // A UI row of `n` children, each with the given components (names name0..name{n-1}).
    static void Row(GameObject parent, string name, int n, params Type[] comps)
    {
        for (int i = 0; i < n; i++) N(parent, name + i, comps);
    }

    public static void Build()
    {
        Engine.Reset();
        // A fresh scene in the same process (tests): Voltron.Awake destroys itself while an older cyber lives on,
        // and the plug-in stand-ins keep what they were told across scenes.
        Voltron.cyber = null;
        CameraShaker.Instance = null;
        UnityEngine.Advertisements.Advertisement.shown.Clear();
        LocalizationManager.CurrentLanguage = "English";
        Billing.Store.Current = new Billing.UnpaidStore();

        // Voltron first: everything reads Voltron.cyber or its fields.
        Tron = N(null, "Voltron", typeof(Voltron)).Tag("Voltron");
        Voltron v = Tron.GetComponent<Voltron>();
        foreach (FieldInfo f in typeof(Voltron).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object blank = f.FieldType == typeof(Mesh) ? new Mesh() : f.FieldType == typeof(Material) ? new Material()
                : f.FieldType == typeof(AudioClip) ? new AudioClip() : f.FieldType == typeof(Sprite) ? (object)new Sprite() : null;
            if (blank == null) continue;
            ((UnityEngine.Object)blank).name = f.Name;
            f.SetValue(v, blank);
        }

        // Holes: five effect slots, each AudioSource + Rekka (PS), Oh (PS), Ah (PS) (Holes.cs:124-128, 378-385).
        GameObject holes = N(null, "Holes", typeof(Holes)).Tag("Hole");
        for (int i = 1; i <= 5; i++)
        {
            GameObject slot = N(holes, "Slot" + i, AS);
            N(slot, "Rekka", PS, PSR); N(slot, "Oh", PS, PSR); N(slot, "Ah", PS, PSR);
        }

        // MotherBoard: UI root and game flow; Ads and Purchaser on it (GetComponent at MotherBoard.cs:1185, 1341, 1348).
        MotherBoard = N(null, "MotherBoard", typeof(MotherBoard), typeof(Ads), typeof(Purchaser)).Tag("MotherBoard");
        BuildDash();
        BuildResults();
        N(MotherBoard, "MainMenu").Off();                                    // 2 mainmen
        BuildStore();                                                         // 3 panel
        BuildStats();                                                         // 4 statsin
        N(MotherBoard, "PauseMenu");                                          // 5 pau (Awake hides it)
        BuildSpeaker();                                                       // 6 speaker
        GameObject cheater = N(MotherBoard, "Cheater", typeof(Animation), typeof(Cheater)); // 7, active: boot curtain
        foreach (string side in new[] { "Top", "Bottom" }) Row(N(cheater, side), side, 3, IM);

        // The camera rig (maso, AudioSource) and the camera (RoboCam, CameraShaker) (RoboCam.cs:23-24, 30, 41).
        GameObject rig = N(null, "CamRig", AS);
        GameObject cam = N(rig, "Main Camera", typeof(CameraShaker), typeof(RoboCam)).Tag("MainCamera");
        // GlitchBoard puts itself 100 ahead at scale 3 (GlitchBoard.cs:17-24): a board in front of the camera.
        N(N(cam, "GlitchBoard", typeof(GlitchBoard)), "Arm");

        // The arena. Trainer.Awake (parent first) finds Volt, Field and Hole active, then hides children 0 and 1.
        Trainer = N(null, "Trainer", typeof(Trainer), AS);
        BuildCirco();                                                         // 0
        BuildDroneChips();                                                    // 1
        N(Trainer, "Seizure", typeof(Seizure));                               // 2 not read by index: the jitter
        BuildDroid();                                                         // 3 (DashBoard mutes Trainer/3's AudioSource)
        BuildPro();                                                           // 4 pro
        N(Trainer, "Straight");                                               // 5 straight (Droid.Vecko)
        N(Trainer, "Floor");                                                  // 6 theflooor
        GameObject center = N(Trainer, "CenterDroid", MF, MR);               // 7 the menu robot
        N(N(center, "ArmB", MF, MR), "ArmC", MF, MR);
        for (int i = 1; i <= 9; i++) N(center, "T" + i, MF, MR);
        N(Trainer, "CenterFloor");                                            // 8

        // The snake body chain through Voltron.python_tail (PythoHead.cs:75-88, Viro.cs:156-173), asleep until a fight.
        BuildSnake();
        v.python_tail = SnakeTail;

        Engine.Load();
        WakeLocks();
    }

    // Viro.Starti calls Locked.Viro_Shield/Viro_Snitch, which use the collider Locked.Awake caches (Viro.cs:292,
    // Locked.cs:34, 249-266); a parent's OnEnable runs before its children wake, so a Viro as the first enemy on
    // circo would find them unwoken. The locks wake once here (they need only Voltron and Holes), then circo gets
    // its four enemy scripts, all disabled: Trainer.Backkkk enables one per fight.
    static void WakeLocks()
    {
        Circo.SetActive(true);
        Circo.SetActive(false);
        foreach (Type t in new[] { typeof(Circo), typeof(Striker), typeof(Viro), typeof(Octo) })
            ((Behaviour)Circo.AddComponent(t)).enabled = false;
    }

    static void BuildDash()
    {
        GameObject dash = N(MotherBoard, "Dash", typeof(DashBoard), AS).Off(); // 0: wakes in Tututu/Ini, after MotherBoard
        DashBoard db = dash.GetComponent<DashBoard>();
        db.mute = new AudioMixerSnapshot { name = "mute" };
        db.d = new AudioMixerSnapshot { name = "d" };
        GameObject hud = N(dash, "HUD");                                      // 0 realG
        N(hud, "LifeBar", IM);
        N(hud, "HitLabel", TX, LOC);
        N(hud, "Combo", TX);
        N(hud, "Hands", TX);
        N(N(hud, "DangerLevel"), "DangerNum", TX);
        N(dash, "Kills", TX);                                                 // 1
        N(dash, "Coins", TX);                                                 // 2
        N(dash, "PauseLabel", TX);                                            // 3
        N(dash, "LeftPanel", IM);                                             // 4
        N(dash, "RightPanel", IM);                                            // 5
        N(dash, "PauseButton");                                               // 6
        GameObject life = N(dash, "CoinCounter", TX);                         // 7
        N(N(life, "Strength"), "StrengthBar");
        N(N(life, "Power"), "PowerBar");
        N(life, "StrengthValue", TX);
        N(life, "PowerValue", TX);
    }

    static void BuildResults()
    {
        GameObject res = N(MotherBoard, "Results").Off();                     // 1 resulto / afterresu
        N(res, "R0"); N(res, "R1");
        GameObject rows = N(N(res, "Info"), "Rows");                          // 2/0
        foreach (string s in new[] { "AfterKills", "AfterCoins", "HighKills", "HighCoins" }) N(rows, s, TX);
        N(res, "R3");
        N(res, "Continue");                                                   // 4 conti
        GameObject advice = N(res, "Advice");                                 // 5
        N(advice, "A0"); N(advice, "Advisor", TX, LOC);
        N(res, "R6"); N(res, "R7");
        N(N(res, "AdviceImage"), "Culprit", IM);                              // 8
        GameObject xp = N(res, "XP");                                         // 9
        N(N(xp, "XPFrame"), "XPBar");
        N(xp, "XPText", TX);
    }

    static void BuildStore()
    {
        GameObject store = N(MotherBoard, "Store").Off();                     // 3 panel
        N(store, "S0"); N(store, "S1");
        GameObject images = N(store, "Images");                               // 2
        GameObject prices = N(store, "Prices");                               // 3
        for (int r = 0; r < 2; r++)
        {
            GameObject ir = N(images, "Row" + r), pr = N(prices, "Row" + r);
            for (int c = 0; c < 2; c++)
            {
                int k = 2 * r + c;
                N(N(ir, "Cell" + k), "Img" + k, IM);
                GameObject cell = N(pr, "Cell" + k);
                N(cell, "Price" + k, TX);
                N(cell, "Selected" + k);
            }
        }
        N(store, "StoreBack");                                                // 4 panel_Bac
    }

    static void BuildStats()
    {
        GameObject stats = N(N(MotherBoard, "StatsIn").Off(), "Stats");       // 4 statsin / 0 stats
        N(N(stats, "Frame"), "GunImage", IM);                                 // 0/0
        N(stats, "St1"); N(stats, "St2");
        GameObject table = N(stats, "Table");                                 // 3
        foreach (string s in new[] { "Damage", "Rate", "Kills", "Deaths" })
        {
            GameObject row = N(table, s);
            N(row, "Amount", TX);
            N(row, "Label", TX, LOC);
        }
        N(stats, "EquipButton", TX, LOC);                                     // 4 weapon_Equip
    }

    static void BuildSpeaker()
    {
        GameObject box = N(N(MotherBoard, "Speaker").Off(), "Box");           // 6 speaker / 0
        N(box, "Header", TX);
        N(box, "MainText", TX, LOC);
        GameObject buttons = N(box, "Buttons");
        N(N(buttons, "Yes"), "YesText", TX, LOC);
        N(N(buttons, "No"), "NoText", TX, LOC);
    }

    // Trainer/0: one object for Circo, Striker, Viro and Octo; one script enabled per fight.
    static void BuildCirco()
    {
        Circo = N(Trainer, "Circo").Off();                                   // its four scripts come after Load (WakeLocks)
        Cap(Circo, Vector3.zero, 7f, 1f, 2);                                   // Striker/Viro make it long along Z
        GameObject t0 = N(Circo, "t");                                        // 0 mas: shields / locks / swords
        foreach (string s in new[] { "o", "oo", "ooo" })
            Cap(N(t0, s, typeof(Locked), MR, MF), Vector3.zero, 7f, 1f, 2);
        GameObject head = N(Circo, "Head", MF, MR);                           // 1 head_obj / body
        N(head, "HeadTrauma", PS, PSR);                                       // 1/0 headtrauma / bleeder
        N(N(head, "Front", MF, MR), "Ball", MF, MR);                          // 1/1 (+ 1/1/0)
        N(N(head, "Back", MF, MR), "Lip", MF, MR);                            // 1/2 (+ 1/2/0)
        N(head, "Lazer", AS, MF, MR);                                         // 1/3 lazer / laser
        N(Circo, "Ring", MF, MR);                                             // 2 ringstand / body_Color
        N(Circo, "Fumes", PS, PSR);                                           // 3 fumes
        // ForceField looks at the droid from FixedUpdate and finds it at Start (All.cs:14-22): it can only live
        // under an object that wakes while the droid is active; no script reads circo's child 4.
        N(Circo, "ForceField", typeof(ForceField));                           // 4
    }

    // Trainer/1: the snake head (PythoHead, chip types 1, 2) and the rockets (Rocket, type 3).
    static void BuildDroneChips()
    {
        DroneChips = N(Trainer, "DroneChips").Off();
        foreach (Type t in new[] { typeof(PythoHead), typeof(Rocket) })
            ((Behaviour)DroneChips.AddComponent(t)).enabled = false;
        GameObject head = N(DroneChips, "SnakeHead", MF, MR);                  // 0 snakehead_O_Crab
        N(N(head, "SkullB", MF, MR), "SkullC", MF, MR);
        N(head, "Jaw", MF, MR);
        GameObject rockets = N(DroneChips, "Rockets", MF, MR, typeof(Zomb));  // 1 rockets / piercer
        N(rockets, "Hazer", MF, MR);
        N(rockets, "Blazer");
        GameObject wheel = N(DroneChips, "Wheel");                            // 2 wheel: only ever hidden
        // X/Y/ZSpin are referenced by no script; the spinning wheel parts are the one unclaimed spinner.
        N(wheel, "XSpin", typeof(XSpin)); N(wheel, "YSpin", typeof(YSpin)); N(wheel, "ZSpin", typeof(ZSpin));
        N(DroneChips, "Bleeder", PS, PSR);                                    // 3 bleeder
        Cap(N(DroneChips, "Detector", typeof(DroneDetector)), Vector3.zero, 1f, 3f, 2); // 4 the_detector
        Sph(N(DroneChips, "DroneCore", typeof(DroneCore)), Vector3.zero, 1f); // 5 the_core (NOT tagged Core)
    }

    // Trainer/3: the droid (tag Volt). Active at Load: its OnEnable hides it again until the game logs in.
    static void BuildDroid()
    {
        Droid = N(Trainer, "Droid", typeof(Droid), AS).Tag("Volt");
        GameObject legs = N(Droid, "Legs");                                   // 0 smilegs
        N(N(legs, "BC"), "Fumes");
        N(legs, "L1");
        N(legs, "LeftJet", MF, MR);                                           // 0/2
        N(legs, "RightJet", MF, MR);                                          // 0/3
        for (int i = 1; i <= 3; i++)                                          // 1-3 bullets b, bb, bbb
            Cap(N(Droid, "Bullet" + i, typeof(Bull), MF, MR).Tag("Bull").Off(), Vector3.zero, 1f, 40f, 2);
        GameObject bleed = N(Droid, "Bleed");                                 // 4
        N(bleed, "A", PS, PSR); N(bleed, "B", PS, PSR);
        GameObject body = N(Droid, "Body", MF, MR);                           // 5 body
        GameObject sight = N(body, "Sight", typeof(OnSight), MF, MR).Tag("Field"); // 5/0 tiper; OnSight parent/3 = gun
        Cap(sight, Vector3.zero, 5f, 260f, 2);
        N(body, "BodyJets", MF, MR);                                          // 5/1
        Sph(N(body, "Core", typeof(Core)).Tag("Core"), Vector3.zero, 11f);    // 5/2 the droid's core
        GameObject gun = N(body, "Gun", MF, MR);                              // 5/3 head / Hunter
        N(gun, "Helmet", MF, MR);                                             // 5/3/0
        N(gun, "Tip", MF, MR);                                                // 5/3/1
        N(gun, "XTip", MF, MR);                                               // 5/3/2
    }

    // Trainer/4: the projectile (spit, breath, rocket warning); inactive until used (its FixedUpdate needs targets).
    static void BuildPro()
    {
        GameObject pro = N(Trainer, "Pro", typeof(Projectile)).Off();
        Cap(pro, new Vector3(0, 0, 11f), 11f, 1f, 2);
        N(pro, "Party", PS, PSR);
        N(pro, "MeshI", MF, MR, typeof(Zomb));
        N(pro, "MeshII", MF, MR, typeof(Zomb));
    }

    // tail -> body5 -> body4 -> body3 -> body2 -> body1 -> neck (child 0: neck bleed / Viro's pointer).
    static void BuildSnake()
    {
        SnakeTail = N(null, "SnakeTail", typeof(PythoTail), MF, MR).Off();
        GameObject prev = SnakeTail;
        for (int i = 5; i >= 0; i--)
        {
            GameObject part = N(null, i == 0 ? "SnakeNeck" : "SnakeBody" + i, typeof(PythoBody), MF, MR).Off();
            if (prev == SnakeTail)
            {
                SnakeTail.GetComponent<PythoTail>().censsonet = part;
                SnakeTail.GetComponent<PythoTail>().censsonett = part.transform; // the tail looks along the body
            }
            else prev.GetComponent<PythoBody>().censsone = part;
            prev = part;
        }
        N(prev, "NeckBleed");
    }

    // The language screenshot tool (host option --testchip): TestChip with the plug-in's SetLanguage beside it.
    public static GameObject AddTestChip()
    {
        GameObject chip = N(null, "TestChip", typeof(SetLanguage), typeof(TestChip));
        TestChip tool = chip.GetComponent<TestChip>();
        tool.sasa = "Screen_";
        tool.say = "_S";
        return chip;
    }

    // An object by its path of names from the root, e.g. "MotherBoard/Dash/Coins" (inactive ones too).
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        foreach (GameObject go in Engine.Objects)
        {
            if (go.transform.parent != null || go.name != names[0]) continue;
            Transform t = go.transform;
            for (int i = 1; t != null && i < names.Length; i++)
            {
                Transform next = null;
                foreach (Transform c in t) if (c.name == names[i]) { next = c; break; }
                t = next;
            }
            if (t != null) return t.gameObject;
        }
        return null;
    }

    public static string PathOf(Transform t) => t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
}
