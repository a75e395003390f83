/*
 * Holds the game's persistent player state in one component that survives scene loads: currency,
 * options, tallies for each gun and each enemy type, suit experience, and the meshes and sound of
 * the equipped gun. Awake loads every save file, rebuilds the loadout from the saved gun index and
 * runs a one-time experience adjustment; changes reach disk only when Cyve writes all files again.
 * Enemy choice runs through Enemy_Shuffle, which walks either a fixed tutorial order or seven
 * enemy types, skipping defeated ones, and each served type sets a threat level from its win ratio
 * and the bits earned this run. Several getters take a method name, run it with SendMessage, and
 * return the field that method wrote.
 */
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class Voltron : MonoBehaviour
{
    /// <summary>
    /// Static handle to the first instance that ran Awake; any later instance compares itself
    /// against it and destroys its own GameObject.
    /// </summary>
    public static Voltron cyber;
  /// <summary>
  /// These private meshes, together with gunshots, casing, g_damage and g_coil, hold the equipped
  /// gun's loadout. Arsenal copies them from the g_N fields of the selected gun, and the getters
  /// near the end of the class return them.
  /// </summary>
  private Mesh bullet;
  private Mesh bullet_tip;
  private Mesh xtip;
  private Mesh sight;
  public Mesh jets;
  private Mesh body_color;
  private Mesh body_bland;
  public Mesh center_bland;
  private Mesh d_arm_B;
  private Mesh d_arm_C;
  public Mesh t1;
  public Mesh t2;
  public Mesh t3;
  public Mesh t4;
 public Mesh t5;
 public Mesh t6;
 public Mesh t7;
 public Mesh t8;
 public Mesh t9;
 public Mesh handboD;
  public Mesh handboC;
  /// <summary>
  /// Each g_N block describes gun N, 0 to 7: public meshes, sound and sprite, which Unity
  /// serializes and shows in the Inspector, plus a price, an opened flag, kill and death tallies,
  /// and damage and coil values that Arsenal overwrites with fixed numbers.
  /// </summary>
  public Mesh g_0_c;
  public Mesh g_0_b;
  public Mesh g_0_bullet;
  public Mesh g_0_bullet_tip;
  public Mesh g_0_sight;
  public Mesh g_0_xtip;
  public AudioClip g_0_s;
  public Sprite g_0_Image;
  public Mesh g0_arm_B;
  public Mesh g0_arm_C;
  /// <summary>
  /// Gun 0 starts opened with price 0, so a first run already owns it; CySetta later sets this flag
  /// to false.
  /// </summary>
  private int g_0_price = 0;
  private bool g_0_opened = true;
  private int g_0_kills;
  private int g_0_deaths;
  private float g_0_damage;
  private float g_0_coil;
  /// <summary>
  /// The combo value is only carried through this gun's save and load; nothing in this class
  /// changes it.
  /// </summary>
  private int g_0_combo = 0;
  public Mesh g_1_c;
  public Mesh g_1_b;
  public Mesh g_1_bullet;
  public Mesh g_1_bullet_tip;
  public Mesh g_1_sight;
  public Mesh g_1_xtip;
  public AudioClip g_1_s;
  public Sprite g_1_Image;
  public Mesh g1_arm_B;
  public Mesh g1_arm_C;
  /// <summary>
  /// For some guns these initial prices differ from Arsenal's table, for example gun 2 starts at
  /// 1000 and becomes 750. Arsenal runs in Awake, so the table is what the price getters report.
  /// </summary>
  private int g_1_price = 500;
  private bool g_1_opened;
  private int g_1_kills;
  private int g_1_deaths;
  private float g_1_damage;
  private float g_1_coil;
  private int g_1_combo = 0;
  public Mesh g_2_c;
  public Mesh g_2_b;
  public Mesh g_2_bullet;
  public Mesh g_2_bullet_tip;
  public Mesh g_2_sight;
  public Mesh g_2_xtip;
  public AudioClip g_2_s;
  public Sprite g_2_Image;
  public Mesh g2_arm_B;
  public Mesh g2_arm_C;
  private int g_2_price = 1000;
  private bool g_2_opened;
  private int g_2_kills;
  private int g_2_deaths;
  private float g_2_damage;
  private float g_2_coil;
  private int g_2_combo = 0;
  public Mesh g_3_c;
  public Mesh g_3_b;
  public Mesh g_3_bullet;
  public Mesh g_3_bullet_tip;
  public Mesh g_3_sight;
  public Mesh g_3_xtip;
  public AudioClip g_3_s;
  public Sprite g_3_Image;
  public Mesh g3_arm_B;
  public Mesh g3_arm_C;
  private int g_3_price = 1000;
  private bool g_3_opened;
  private int g_3_kills;
  private int g_3_deaths;
  private float g_3_damage;
  private float g_3_coil;
  private int g_3_combo = 0;
  public Mesh g_4_c;
  public Mesh g_4_b;
  public Mesh g_4_bullet;
  public Mesh g_4_bullet_tip;
  public Mesh g_4_sight;
  public Mesh g_4_xtip;
  public AudioClip g_4_s;
  public Sprite g_4_Image;
  public Mesh g4_arm_B;
  public Mesh g4_arm_C;
  private int g_4_price = 1000;
  private bool g_4_opened;
  private int g_4_kills;
  private int g_4_deaths;
  private float g_4_damage;
  private float g_4_coil;
  private int g_4_combo = 0;
  public Mesh g_5_c;
  public Mesh g_5_b;
  public Mesh g_5_bullet;
  public Mesh g_5_bullet_tip;
  public Mesh g_5_sight;
  public Mesh g_5_xtip;
  public AudioClip g_5_s;
  public Sprite g_5_Image;
  public Mesh g5_arm_B;
  public Mesh g5_arm_C;
  private int g_5_price = 1000;
  private bool g_5_opened;
  private int g_5_kills;
  private int g_5_deaths;
  private float g_5_damage;
  private float g_5_coil;
  private int g_5_combo = 0;
  public Mesh g_6_c;
  public Mesh g_6_b;
  public Mesh g_6_bullet;
  public Mesh g_6_bullet_tip;
  public Mesh g_6_sight;
  public Mesh g_6_xtip;
  public AudioClip g_6_s;
  public Sprite g_6_Image;
  public Mesh g6_arm_B;
  public Mesh g6_arm_C;
  private int g_6_price = 1000;
  private bool g_6_opened;
  private int g_6_kills;
  private int g_6_deaths;
  private float g_6_damage;
  private float g_6_coil;
  private int g_6_combo = 0;
  public Mesh g_7_c;
  public Mesh g_7_b;
  public Mesh g_7_bullet;
  public Mesh g_7_bullet_tip;
  public Mesh g_7_sight;
  public Mesh g_7_xtip;
  public AudioClip g_7_s;
  public Sprite g_7_Image;
  public Mesh g7_arm_B;
  public Mesh g7_arm_C;
  private int g_7_price = 1000;
  private bool g_7_opened;
  private int g_7_kills;
  private int g_7_deaths;
  private float g_7_damage;
  private float g_7_coil;
  private int g_7_combo = 0;
  private AudioClip gunshots;
  public AudioClip fume_sound;
  /// <summary>
  /// Index of the selected gun. It is loaded from newsssaves.dat, set by the buy methods or
  /// Gun_Setter, and read by Arsenal and Wepo_Stats_Creed.
  /// </summary>
  private int gunner = 0;
  private string casing;
  private float g_damage;
  private float g_coil;
  public AudioClip soundcoin;
  public AudioClip soundcoinH;
  public AudioClip menuclick;
  public AudioClip uigrow;
  public AudioClip uishrink;
  public AudioClip windy;
  public AudioClip icymenu;
  /// <summary>
  /// Sprite pair that Advice_Int copies from the current enemy type, for Advicor_Image_1 and
  /// Advicor_Image_2.
  /// </summary>
  private Sprite bad_culprit_1;
  private Sprite bad_culprit_2;
  /// <summary>
  /// Active suit values. Suito and the R_ getters refill them from the suit-0 fields whenever
  /// r_suit is 0, which Suito forces.
  /// </summary>
  private float r_health;
  private int r_suit;
  private float r_power;
  private float r_powerRate;
  private float r_exp;
  /// <summary>
  /// Suit-0 values: health_plus and power are bonuses granted by XP_O, exp accumulates through
  /// XP_UP, and r_0_kills records the lifetime kills at the last level-up.
  /// </summary>
  private float r_0_health;
  private float r_0_health_plus;
  private float r_0_power;
  private float r_0_exp;
  private float r_0_powerRate;
  private int r_0_kills;
  public GameObject killCirco;
  public Mesh circo;
  public Mesh circo_ball;
  public Mesh cri;
  public Mesh crii;
  public Mesh criii;
  public Mesh cbci;
  public Mesh cbcii;
  public Mesh cbciii;
  public Mesh cfri;
  public Mesh cfrii;
  public Mesh cfriii;
  public Mesh clpi;
  public Mesh clpii;
  public Mesh clpiii;
  public Mesh cli;
  public Mesh csi;
  public Mesh csii;
  public Mesh csiii;
  public Mesh csiiii;
  public Mesh csdb;
  public Mesh csdc;
  public Mesh right_blow;
  public Mesh left_blow;
  public AudioClip c_charge;
  public AudioClip c_laser;
  /// <summary>
  /// Each enemy type has a dead flag and two tallies. The *_kills field counts calls to
  /// *_Killed_Droid and *_deaths counts calls to *_IsDead. A set flag makes the shuffle skip that
  /// type until Reset_Chips clears it.
  /// </summary>
  public bool circo_dead = false;
  private int circo_kills;
  private int circo_deaths;
  public Sprite bad_circo_1;
  public Sprite bad_circo_2;
  public GameObject python;
  public GameObject python_tail;
  public Mesh snkhB;
  public Mesh snkhC;
  public Mesh snkhhB;
  public Mesh snkhhC;
  public Mesh snkhhhB;
  public Mesh snkhhhC;
  public Mesh snkj;
  public Mesh snkjj;
  public Mesh snkjjj;
  public Mesh snkb;
  public Mesh snkbb;
  public Mesh snkbbb;
  public Mesh snkt;
  public Mesh snktt;
  public Mesh snkttt;
  public Mesh snk_desi;
  public Mesh snk_desii;
  public Mesh snk_neck;
  public Mesh pytho_spit;
  public Mesh pytho_ice;
  public Mesh pytho_charge;
  public Mesh snk_boost_I;
  public Mesh snk_boost_II;
  public Mesh snkdb;
  public Mesh snkdc;
  public bool snk_I_dead = false;
  private int snk_I_kills;
  private int snk_I_deaths;
  public bool snk_II_dead = false;
  private int snk_II_kills;
  private int snk_II_deaths;
  public Sprite bad_SNK_I_1;
  public Sprite bad_SNK_I_2;
  public Sprite bad_SNK_II_1;
  public Sprite bad_SNK_II_2;
  public Mesh roc_I_R;
  public Mesh roc_I_C;
  public Mesh roc_I_TR;
  public Mesh roc_I_TC;
  public Mesh roc_II_R;
  public Mesh roc_II_C;
  public Mesh roc_II_TR;
  public Mesh roc_II_TC;
  public Mesh roc_III_R;
  public Mesh roc_III_C;
  public Mesh roc_Blaze;
  public Mesh roc_tc;
  public Mesh roc_tr;
  public Mesh roc_tb;
  public Mesh roc_tl;
  public Mesh roc_td;
  public Mesh rock_db;
  public Mesh rock_dc;
  public bool rocket_dead = false;
  private int rocket_kills;
  private int rocket_deaths;
  public Sprite bad_rocket_1;
  public Sprite bad_rocket_2;
  public Mesh striker_body_B;
  public Mesh striker_body_C;
  public Mesh striker_wings;
  public Mesh striker_lazer;
  public Mesh striker_body_DBR;
  public Mesh striker_body_DCR;
  public Mesh striker_bullets;
  public Mesh striker_body_DBL;
  public Mesh striker_body_DCL;
  public Mesh striker_db;
  public Mesh striker_dc;
  public bool striker_dead = false;
  private int striker_kills;
  private int striker_deaths;
  public AudioClip gatling;
  public Sprite bad_striker_1;
  public Sprite bad_striker_2;
  public Mesh viro_D;
  public Mesh viro_C;
  public Mesh viro_legs;
  public Mesh viro_rings;
  public Mesh viro_shied;
  public Mesh viro_snitch;
  public Mesh viro_liza;
  public Mesh viro_gun;
  public Mesh viro_lip;
  public Mesh viro_R2;
  public Mesh viro_R3;
  public Mesh viro_R4;
  public AudioClip v_laser;
  public AudioClip v_charge;
  public bool viro_dead;
  private int viro_kills;
  private int viro_deaths;
  public Sprite bad_viro_1;
  public Sprite bad_viro_2;
  public Mesh octo_ring;
  public Mesh octo_ring2;
  public Mesh octo_r1;
  public Mesh octo_r2;
  public Mesh octo_r3;
  public Mesh octo_1;
  public Mesh octo_2;
  public Mesh octo_3;
  public Mesh octo_s1;
  public Mesh octo_s2;
  public Mesh octo_s3;
  public Mesh octo_d1;
  public Mesh octo_d2;
  public Mesh octo_d3;
  public AudioClip o_laser;
  public bool octo_dead;
  private int octo_kills;
  private int octo_deaths;
  public Sprite bad_octo_1;
  public Sprite bad_octo_2;
  public bool suro_dead;
  private int suro_kills;
  private int suro_deaths;
  public Sprite bad_suro_1;
  public Sprite bad_suro_2;
  public Mesh crabi;
  public Mesh crabii;
  public Mesh crabhn;
  public Mesh crabhnn;
  public Mesh crableg;
  public Mesh crablegg;
  public Mesh baroi;
  public Mesh baroii;
  public Sprite ld;
  public Sprite lmd;
  public Sprite rd;
  public Sprite rmd;
  /// <summary>
  /// short_sprite, short_string, short_float and short_mesh are return slots. A method run by name
  /// through SendMessage writes one of them, and the caller then returns it.
  /// </summary>
  public Sprite short_sprite;
  private string short_string;
  private float short_float;
  public Material red;
  public Material grey;
  public Material blue;
  public Material white;
  public Material particle;
  public Material deep_blue;
  public Material solid;
  public Mesh rock;
  public Mesh particles;
  private Mesh short_mesh;
  public Mesh fake_mesh;
  /// <summary>
  /// Threat for the enemy being served. CoinThreats and CurThreat set it, and Current_Bits_Reset
  /// sets it back to zero.
  /// </summary>
  public int threatlevel;
  /// <summary>
  /// Lifetime kill count. It drives the tutorial completion check, the suit bonuses in XP_O and the
  /// migration in Strento_Powo.
  /// </summary>
  private int kills;
  public AudioClip rhit1;
  public AudioClip rhit2;
  public AudioClip rhit3;
  public AudioClip rhit4;
  public AudioClip rhit5;
  public AudioClip boom;
  private GameObject pupil;
  private bool tester = false;
  private bool ads = false;
  private bool muted = false;
  /// <summary>
  /// Saved currency. It pays for guns, and it scales the starting threat, the bits threshold and
  /// the LevoStarter value.
  /// </summary>
  private int bitcoins = 0;
  private int highscore;
  private int highcoins;
  private bool tutorial_done = false;
  private bool in_play = false;
  private int deaths;
  private int adcounts;
  private bool rate = false;
  private bool share = false;
  /// <summary>
  /// Index of the current enemy type, 0 to 6 in normal play; Level_Color maps it to a type.
  /// </summary>
  private int chip_type = 0;
  /// <summary>
  /// Bits earned during the current run. Current_Bits adds to it and Current_Bits_Reset clears it.
  /// </summary>
  public int currentbits = 0;
  public int currentthreat = 0;
  /// <summary>
  /// Step added to chip_type when the chosen type is dead. It is only ever set to 1 here, so
  /// skipping always moves forward.
  /// </summary>
  private int chip_direction = 1;
  /// <summary>
  /// Number of enemies served since the last Reset_Chips. Shuffle_Real resets after seven and
  /// Shuffle_Tuto after five.
  /// </summary>
  private int chips_served = 0;
  /// <summary>
  /// Position in the tutorial order, 0 to 4. Shuffle_Real increments it but never reads it.
  /// </summary>
  private int licou = 0;
  /// <summary>
  /// Highest enemy index in normal play; Awake sets it to 6 again.
  /// </summary>
  private int ene_limi = 6;
  /// <summary>
  /// Run bits above which each CurThreat call raises currentthreat. It is computed in
  /// Current_Bits_Reset and stays 0 until that first runs.
  /// </summary>
  private int bits_threshold;
  /// <summary>
  /// One-time migration marker. Checko_Updata raises it from 0 to 1, and Clave saves it with the
  /// rest.
  /// </summary>
  private int updatata;

  private void Awake()
  {
    // Caps rendering at 50 frames per second.
    Application.targetFrameRate = 50;
    // The first instance is kept across scene loads and becomes the shared handle; any other
    // instance destroys its own GameObject.
    if (cyber == null)
    {
      DontDestroyOnLoad(gameObject);
      cyber = this;
    }
    else if(cyber != this)
    {
            Destroy(gameObject);
    }
    ene_limi = 6;
    // Loading must come before Arsenal, so the saved gun index picks the loadout, and before
    // Checko_Updata, so the saved kills and marker are seen.
    Cyload();
    Arsenal();
    Checko_Updata();
    chip_direction = 1;
  }

  public void Checki()
  {

  }

  /// <summary>
  /// Returns every saved value to its starting state and writes all files through Cyve, so the
  /// reset survives a restart. Gun 0 ends up not opened here, unlike its field initializer, and
  /// both powerRate fields go back to 10.
  /// </summary>
  public void CySetta()
  {
    kills = 0;
    gunner = 0;
    tutorial_done = false;
    threatlevel = 0;
    muted = false;
    bitcoins = 0;
    highcoins = 0;
    highscore = 0;
    in_play = false;
    deaths = 0;
    adcounts = 0;
    rate = false;
    share = false;
    licou = 0;
    chips_served = 0;
    chip_type = 0;
    chip_direction = 1;
    currentbits = 0;
    currentthreat = 0;
    g_0_opened = false;
    g_0_kills = 0;
    g_0_deaths = 0;
    g_1_opened = false;
    g_1_kills = 0;
    g_1_deaths = 0;
    g_2_opened = false;
    g_2_kills = 0;
    g_2_deaths = 0;
    g_3_opened = false;
    g_3_kills = 0;
    g_3_deaths = 0;
    g_4_opened = false;
    g_4_kills = 0;
    g_4_deaths = 0;
    g_5_opened = false;
    g_5_kills = 0;
    g_5_deaths = 0;
    g_6_opened = false;
    g_6_kills = 0;
    g_6_deaths = 0;
    g_7_opened = false;
    g_7_kills = 0;
    g_7_deaths = 0;
    circo_dead = false;
    circo_kills = 0;
    circo_deaths = 0;
    snk_I_dead = false;
    snk_I_kills = 0;
    snk_I_deaths = 0;
    snk_II_dead = false;
    snk_II_kills = 0;
    snk_II_deaths = 0;
    rocket_dead = false;
    rocket_kills = 0;
    rocket_deaths = 0;
    striker_dead = false;
    striker_kills = 0;
    striker_deaths = 0;
    viro_dead = false;
    viro_kills = 0;
    viro_deaths = 0;
    octo_dead = false;
    octo_kills = 0;
    octo_deaths = 0;
    suro_dead = false;
    suro_kills = 0;
    suro_deaths = 0;
    r_0_health_plus = 0;
    r_0_health = 0;
    r_0_power = 0;
    r_0_exp = 0;
    r_0_kills = 0;
    r_0_powerRate = 10;
    r_suit = 0;
    r_power = 0;
    r_health = 0;
    r_exp = 0;
    r_powerRate = 10;
    updatata = 0;
    Cyve();
  }

  public bool Tes()
  {
    return tester;
  }

  private void Start()
  {
    // Finds the object tagged Volt once scene objects exist, which is why this runs in Start and
    // not in Awake.
    pupil = GameObject.FindGameObjectWithTag("Volt");
  }

  /// <summary>
  /// Maps saved bitcoins to a level from 0 to 4 in bands of 50. The checks run in order without
  /// else, so a boundary value takes the later band: 150 ends at 2 and 200 ends at 3.
  /// </summary>
  private void Threats()
  {
    if (bitcoins < 100)
    {
      threatlevel = 0;
    }
    if (bitcoins >= 100 && bitcoins <= 150)
    {
      threatlevel = 1;
    }
    if (bitcoins >= 150 && bitcoins <= 200)
    {
      threatlevel = 2;
    }
    if (bitcoins >= 200 && bitcoins <= 250)
    {
      threatlevel = 3;
    }
    if (bitcoins > 250)
    {
      threatlevel = 4;
    }
  }

  public void GetTrainer(GameObject t)
  {
  }

  public void Pointer(int coin)
  {

  }

  public void TargetCircuit(Transform thatone)
  {

  }

  public bool Log()
  {
    return in_play;
  }

  /// <summary>
  /// Marks play as active and rebuilds the loadout. A gun bought or chosen through Gun_Setter only
  /// becomes the equipped one after Arsenal runs here.
  /// </summary>
  public void Charged()
  {
    in_play = true;
    Arsenal();
  }

  public void Drained()
  {
    in_play = false;
  }

  /// <summary>
  /// Until the tutorial is done the argument is ignored and the fixed tutorial order is used;
  /// afterwards the argument is the requested enemy index.
  /// </summary>
  public void Enemy_Shuffle(int chii)
  {
    if (!tutorial_done)
    {
      Shuffle_Tuto();
    }
    else 
    {
        Shuffle_Real(chii);
    }
  }

  private void Shuffle_Real(int chi)
  {
    // The request is stored first. If a round has just finished, Reset_Chips overwrites it with 0,
    // so a new round always starts at the first type.
    chip_type = chi;
    licou++;
    // ene_limi + 1 is 7, one serve for each type; reaching it revives every type and starts the
    // count again.
    if (chips_served >= ene_limi+1)
    {
      Reset_Chips();
      chips_served = 0;
    }
    // Out-of-range indexes wrap. Below 0 goes to 6 and above 6 goes to 0, so a skip from 6 with
    // direction 1 lands on 0.
    if (chip_type < 0)
    {
      chip_type = ene_limi;
    }
    if (chip_type > ene_limi)
    {
      chip_type = 0;
    }
    Level_Color(chip_type);
  }

  /// <summary>
  /// Serves a fixed five-step order chosen by licou: indexes 3, 0, 1, 4, 2, which Level_Color sends
  /// to rocket, circo, the first snake, striker and the second snake. After five serves every type
  /// is revived.
  /// </summary>
  private void Shuffle_Tuto()
  {
    if (chips_served >= 5)
    {
      Reset_Chips();
      chips_served = 0;
    }
    if (licou == 0)
    {
      Level_Color(3);
    }
    if (licou == 1)
    {
      Level_Color(0);
    }
    if (licou == 2)
    {
      Level_Color(1);
    }
    if (licou == 3)
    {
      Level_Color(4);
    }
    if (licou == 4)
    {
      Level_Color(2);
      // Setting -1 before the increment below makes licou 0 again, so the order restarts.
      licou = -1;
    }
    licou++;
  }

 /// <summary>
 /// Restarts the tutorial order and revives every type. chip_type is set to 3 after Reset_Chips has
 /// set it to 0, which matches the first tutorial enemy.
 /// </summary>
 public void Licou_Up()
  {
    licou = 0;
    Reset_Chips();
    chip_type = 3;
  }

  /// <summary>
  /// Clears the dead flag of the seven types Level_Color can serve and rewinds the index to 0;
  /// suro_dead is left as it is.
  /// </summary>
  private void Reset_Chips()
  {
    circo_dead = false;
    snk_I_dead = false;
    rocket_dead = false;
    snk_II_dead = false;
    striker_dead = false;
    viro_dead = false;
    octo_dead = false;
    chip_type = 0;
  }

  public int Chip_Return()
  {
    return chip_type;
  }

  /// <summary>
  /// Dispatches an index to its enemy type. Anything below 1 goes to circo and anything above 5
  /// goes to octo, so every int reaches some type.
  /// </summary>
  private void Level_Color(int chippy)
  {
    if (chippy < 1)
    {
      Circo_Threat();
    }
    if (chippy == 1)
    {
      SNK_I_Threat();
    }
    if (chippy == 2)
    {
      SNK_II_Threat();
    }
    if (chippy == 3)
    {
      Rocket_Threat();
    }
    if (chippy == 4)
    {
      Striker_Threat();
    }
    if (chippy == 5)
    {
      Viro_Threat();
    }
    if (chippy > 5)
    {
      Octo_Threat();
    }
  }

  /// <summary>
  /// Each *_Threat method follows the same steps. A living type is served: chips_served rises,
  /// chip_type is set to its index, and its ratio feeds CoinThreats. A dead type is skipped by
  /// adding chip_direction and calling Enemy_Shuffle again with the next index.
  /// </summary>
  private void Circo_Threat()
  {
    if (!circo_dead)
    {
      // The ratio is *_kills over *_deaths, with deaths raised to at least 1 and the result capped
      // at 1. For example, 3 and 2 give 1, 1 and 4 give 0.25, and 2 and 0 give 1.
      int die = circo_deaths;
      int kille = circo_kills;
      if (die < 1)
      {
        die = 1;
      }
      // Multiplying by 1f forces float division; as integers, 1 / 4 would give 0.
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chips_served++;
      chip_type = 0;
      CoinThreats(per);
    }
    else
    {
        // In the tutorial this recursive call ignores the stepped index, because Shuffle_Tuto
        // picks by licou instead.
        chip_type+=chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void SNK_I_Threat()
  {
    if (!snk_I_dead)
    {
      int die = snk_I_deaths;
      int kille = snk_I_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
        chip_type = 1;
        chips_served++;
      CoinThreats(per);
    }
    else
    {
        chip_type += chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void SNK_II_Threat()
  {
    if (!snk_II_dead)
    {
      int die = snk_II_deaths;
      int kille = snk_II_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chip_type = 2;
      chips_served++;
      CoinThreats(per);
    }
    else
    {
        chip_type += chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void Rocket_Threat()
  {
    if (!rocket_dead)
    {
      int die = rocket_deaths;
      int kille = rocket_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chip_type = 3;
      chips_served++;
      CoinThreats(per);
    }
    else
    {
        chip_type += chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void Striker_Threat()
  {
    if (!striker_dead)
    {
      int die = striker_deaths;
      int kille = striker_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chip_type = 4;
      chips_served++;
      CoinThreats(per);
    }
    else
    {
        chip_type += chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void Viro_Threat()
  {
    if (!viro_dead)
    {
      int die = viro_deaths;
      int kille = viro_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chip_type = 5;
      chips_served++;
      CoinThreats(per);
    }
    else
    {
        chip_type += chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }

  private void Octo_Threat()
  {
    if (!octo_dead)
    {
      int die = octo_deaths;
      int kille = octo_kills;
      if (die < 1)
      {
        die = 1;
      }
      float per = 1f*kille / die;
      if (per > 1)
      {
        per = 1;
      }
      chip_type = 6;
      chips_served++;
      CoinThreats(per);
    }
    else
    {
      chip_type+=chip_direction;
      Enemy_Shuffle(chip_type);
    }
  }
    /// <summary>
    /// Same pattern as the other threat methods, assigning index 7.
    /// </summary>
    private void Suro_Threat()
    {
        if (!suro_dead)
        {
            int die = suro_deaths;
            int kille = suro_kills;
            if (die < 1)
            {
                die = 1;
            }
            float per = 1f*kille / die;
            if (per > 1)
            {
                per = 1;
            }
            chip_type = 7;
            chips_served++;
            CoinThreats(per);
        }
        else
        {
            chip_type += chip_direction;
            Enemy_Shuffle(chip_type);
        }
    }

    private void CoinThreats(float kill_ratio)
  {
    // Half the run bits, scaled by the ratio, give the coin figure. A ratio of 0 gives threat 0 no
    // matter how many bits were earned.
    float coins = currentbits * (0.5f * kill_ratio);
    
    // uno is coins divided by 10 and capped at 10. For example, 120 bits at ratio 1 give coins 60
    // and level 6, and 200 or more bits at ratio 1 reach the cap.
    float uno = coins / 100 * 10;
    if(uno > 10)
    {
        uno = 10;
    }
    // Mathf.RoundToInt rounds halves to the even integer, so 2.5 becomes 2 and 3.5 becomes 4.
    threatlevel = Mathf.RoundToInt(uno);
    CurThreat();    
  }

  /// <summary>
  /// currentthreat grows by one on every serve while run bits exceed bits_threshold, so it builds
  /// up across serves in a run and is added on top of the level from CoinThreats. For example, with
  /// a start of 1, a threshold of 40 and 50 bits, the first serve raises it to 2 and adds 2.
  /// </summary>
  private void CurThreat()
  {
      if (currentbits > bits_threshold)
      {
          currentthreat++;
      }
      threatlevel+=currentthreat;
  }

  public void Current_Bits(int bits)
  {
    currentbits += bits;
  }

  /// <summary>
  /// Prepares a new run: clears run bits and threat, and derives the starting extra threat and the
  /// bits threshold from saved bitcoins.
  /// </summary>
  public void Current_Bits_Reset()
  {
        chip_direction = 1;
        currentbits = 0;
        threatlevel = 0;
        // Starting extra threat from saved bitcoins: 0 gives 0, 1000 gives 5 and 2000 gives 10,
        // with no cap.
        currentthreat = Mathf.RoundToInt(bitcoins / 2000f * 10);
        // The threshold falls as bitcoins grow: 0 gives 60 and 250 gives 40, and 500 or more falls
        // to 20 after the floor below.
        bits_threshold = 60 - Mathf.RoundToInt(40 * (bitcoins / 500f));
        if(bits_threshold < 20)
        {
            bits_threshold = 20;
        }
        // More than five lifetime kills marks the tutorial done, so the next Enemy_Shuffle uses
        // Shuffle_Real; the flag reaches disk only at the next Cyve.
        if (kills > 5)
    {
      TutorialDone();
    }
  }

    /// <summary>
    /// Scales at 1 per 100 saved bitcoins, for example 1000 gives 10, with no cap.
    /// </summary>
    public int LevoStarter()
    {
        return Mathf.RoundToInt(20 * (bitcoins / 2000f));
    }

  /// <summary>
  /// Uses the current chip_type to pick the sprites for Advicor_Image_1 and 2. It returns that
  /// index when the type's *_kills are at least its *_deaths, and -1 otherwise. The sprites are
  /// updated even when -1 is returned.
  /// </summary>
  public int Advice_Int()
  {
    int con = chip_type;
    bool enemy_ahead = true;
    if (con < 1)
    {
      bad_culprit_1 = bad_circo_1;
      bad_culprit_2 = bad_circo_2;
      enemy_ahead = Circo_Advice();
    }
    if (con == 1)
    {
      bad_culprit_1 = bad_SNK_I_1;
      bad_culprit_2 = bad_SNK_I_2;
      enemy_ahead = SNK_I_Advice();
    }
    if (con == 2)
    {
      bad_culprit_1 = bad_SNK_II_1;
      bad_culprit_2 = bad_SNK_II_2;
      enemy_ahead = SNK_II_Advice();
    }
    if (con == 3)
    {
      bad_culprit_1 = bad_rocket_1;
      bad_culprit_2 = bad_rocket_2;
      enemy_ahead = Rocket_Advice();
    }
    if (con == 4)
    {
      bad_culprit_1 = bad_striker_1;
      bad_culprit_2 = bad_striker_2;
      enemy_ahead = Striker_Advice();
    }
    if (con == 5)
    {
      bad_culprit_1 = bad_viro_1;
      bad_culprit_2 = bad_viro_2;
      enemy_ahead = Viro_Advice();
    }
    if (con > 5)
    {
      bad_culprit_1 = bad_octo_1;
      bad_culprit_2 = bad_octo_2;
      enemy_ahead = Octo_Advice();
    }
    if (enemy_ahead == false)
    {
      con = -1;
    }
    return con;
  }

  private bool Circo_Advice()
  {
    int die = circo_deaths;
    int kille = circo_kills;
    bool enemy_ahead = false;
    if (die < 1)
    {
      die = 1;
    }
    // Integer division happens before the float conversion, so per reaches 1 exactly when kills
    // are at least the raised deaths: 3 over 2 gives 1, and 1 over 2 gives 0.
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool SNK_I_Advice()
  {
    bool enemy_ahead = false;
    int die = snk_I_deaths;
    int kille = snk_I_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool SNK_II_Advice()
  {
    bool enemy_ahead = false;
    int die = snk_II_deaths;
    int kille = snk_II_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool Rocket_Advice()
  {
    bool enemy_ahead = false;
    int die = rocket_deaths;
    int kille = rocket_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool Striker_Advice()
  {
    bool enemy_ahead = false;
    int die = striker_deaths;
    int kille = striker_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool Viro_Advice()
  {
    bool enemy_ahead = false;
    int die = viro_deaths;
    int kille = viro_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  private bool Octo_Advice()
  {
    bool enemy_ahead = false;
    int die = octo_deaths;
    int kille = octo_kills;
    if (die < 1)
    {
      die = 1;
    }
    float per = kille / die;
    if (per >= 1)
    {
      enemy_ahead = true;
      per = 1;
    }
    return enemy_ahead;
  }

  public Sprite Advicor_Image_1()
  {
    return bad_culprit_1;
  }

  public Sprite Advicor_Image_2()
  {
    return bad_culprit_2;
  }

  /// <summary>
  /// SendMessage runs the method with the given name, such as Price_G3, on this GameObject's
  /// components. That method writes short_string, so the text returned is the one it produced.
  /// </summary>
  public string Short_Strings(string message)
  {
    SendMessage(message);
    return short_string;
  }

  /// <summary>
  /// An opened gun shows " +" instead of a number; an unopened gun 5 yields "1700" once Arsenal has
  /// set its price.
  /// </summary>
  public void Price_G0()
  {
    string price_text = "" + g_0_price;
    if (g_0_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G1()
  {
    string price_text = "" + g_1_price;
    if (g_1_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G2()
  {
    string price_text = "" + g_2_price;
    if (g_2_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G3()
  {
    string price_text = "" + g_3_price;
    if (g_3_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G4()
  {
    string price_text = "" + g_4_price;
    if (g_4_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G5()
  {
    string price_text = "" + g_5_price;
    if (g_5_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G6()
  {
    string price_text = "" + g_6_price;
    if (g_6_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  public void Price_G7()
  {
    string price_text = "" + g_7_price;
    if (g_7_opened)
    {
      price_text = " +";
    }
    short_string = price_text;
  }

  /// <summary>
  /// Same pattern with the names Damage_Gn, Coil_Gn or Kill_Gn; kill counts arrive converted to
  /// float.
  /// </summary>
  public float Short_float(string message)
  {
    SendMessage(message);
    return short_float;
  }

  private void Damage_G0()
  {
    short_float = g_0_damage;
  }

  private void Damage_G1()
  {
    short_float = g_1_damage;
  }

  private void Damage_G2()
  {
    short_float = g_2_damage;
  }

  private void Damage_G3()
  {
    short_float = g_3_damage;
  }

  private void Damage_G4()
  {
    short_float = g_4_damage;
  }

  private void Damage_G5()
  {
    short_float = g_5_damage;
  }

  private void Damage_G6()
  {
    short_float = g_6_damage;
  }

  private void Damage_G7()
  {
    short_float = g_7_damage;
  }

  private void Coil_G0()
  {
    short_float = g_0_coil;
  }

  private void Coil_G1()
  {
    short_float = g_1_coil;
  }

  private void Coil_G2()
  {
    short_float = g_2_coil;
  }

  private void Coil_G3()
  {
    short_float = g_3_coil;
  }

  private void Coil_G4()
  {
    short_float = g_4_coil;
  }

  private void Coil_G5()
  {
    short_float = g_5_coil;
  }

  private void Coil_G6()
  {
    short_float = g_6_coil;
  }

  private void Coil_G7()
  {
    short_float = g_7_coil;
  }

  private void Kill_G0()
  {
    short_float = g_0_kills;
  }

  private void Kill_G1()
  {
    short_float = g_1_kills;
  }

  private void Kill_G2()
  {
    short_float = g_2_kills;
  }

  private void Kill_G3()
  {
    short_float = g_3_kills;
  }

  private void Kill_G4()
  {
    short_float = g_4_kills;
  }

  private void Kill_G5()
  {
    short_float = g_5_kills;
  }

  private void Kill_G6()
  {
    short_float = g_6_kills;
  }

  private void Kill_G7()
  {
    short_float = g_7_kills;
  }

  /// <summary>
  /// Same pattern with the names Sprite_G0 to Sprite_G7.
  /// </summary>
  public Sprite Short_Sprite(string message)
  {
    SendMessage(message);
    return short_sprite;
  }

  private void Sprite_G0()
  {
    short_sprite = g_0_Image;

  }

  private void Sprite_G1()
  {
    short_sprite = g_1_Image;

  }

  private void Sprite_G2()
  {
    short_sprite = g_2_Image;

  }

  private void Sprite_G3()
  {
    short_sprite = g_3_Image;

  }

  private void Sprite_G4()
  {
    short_sprite = g_4_Image;

  }

  private void Sprite_G5()
  {
    short_sprite = g_5_Image;

  }

  private void Sprite_G6()
  {
    short_sprite = g_6_Image;

  }

  private void Sprite_G7()
  {
    short_sprite = g_7_Image;

  }

  /// <summary>
  /// Copies the selected gun's meshes, sound, damage and coil into the equipped fields. A gunner
  /// below 1 selects gun 0, and a value above 7 matches no branch, so the earlier loadout stays. It
  /// then refreshes the suit values and rewrites every gun's damage, coil and price from the fixed
  /// table.
  /// </summary>
  public void Arsenal()
  {
    if (gunner < 1)
    {
      // casing is the equipped gun's tag, G0 to G7, returned by Get_Casing.
      casing = "G0";
      body_bland = g_0_b;
      body_color = g_0_c;
      bullet = g_0_bullet;
      bullet_tip = g_0_bullet_tip;
      gunshots = g_0_s;
      sight = g_0_sight;
      xtip = g_0_xtip;
      // POWER
      g_0_coil = 0.1f;
      g_0_damage = 20;
      // g_damage and g_coil are the values Damages and G_Coil return during play.
      g_damage = g_0_damage;
      g_coil = g_0_coil;
      d_arm_B = g0_arm_B;
      d_arm_C = g0_arm_C;
      g_0_price = 0;
    }
    if (gunner == 1)
    {
      casing = "G1";
      body_bland = g_1_b;
      body_color = g_1_c;
      bullet = g_1_bullet;
      bullet_tip = g_1_bullet_tip;
      gunshots = g_1_s;
      sight = g_1_sight;
      xtip = g_1_xtip;

      g_1_coil = 0.1f;
      g_1_damage = 23;
      g_damage = g_1_damage;
      g_coil = g_1_coil;
      d_arm_B = g1_arm_B;
      d_arm_C = g1_arm_C;
      g_1_price = 500;
    }
    if (gunner == 2)
    {
      casing = "G2";
      body_bland = g_2_b;
      body_color = g_2_c;
      bullet = g_2_bullet;
      bullet_tip = g_2_bullet_tip;
      gunshots = g_2_s;
      sight = g_2_sight;
      xtip = g_2_xtip;

      g_2_coil = 0.1f;
      g_2_damage = 26;
      g_damage = g_2_damage;
      g_coil = g_2_coil;
      d_arm_B = g2_arm_B;
      d_arm_C = g2_arm_C;
      g_2_price = 750;
    }
    if (gunner == 3)
    {
      casing = "G3";
      body_bland = g_3_b;
      body_color = g_3_c;
      bullet = g_3_bullet;
      bullet_tip = g_3_bullet_tip;
      gunshots = g_3_s;
      sight = g_3_sight;
      xtip = g_3_xtip;

      g_3_coil = 0.1f;
      g_3_damage = 28;
      g_damage = g_3_damage;
      g_coil = g_3_coil;
      d_arm_B = g3_arm_B;
      d_arm_C = g3_arm_C;
      g_3_price = 800;
    }
    if (gunner == 4)
    {
      casing = "G4";
      body_bland = g_4_b;
      body_color = g_4_c;
      bullet = g_4_bullet;
      bullet_tip = g_4_bullet_tip;
      gunshots = g_4_s;
      sight = g_4_sight;
      xtip = g_4_xtip;
      g_4_coil = 0.15f;
      g_4_damage = 32;
      g_damage = g_4_damage;
      g_coil = g_4_coil;
      d_arm_B = g4_arm_B;
      d_arm_C = g4_arm_C;
      g_4_price = 1000;
    }
    if (gunner == 5)
    {
      casing = "G5";
      body_bland = g_5_b;
      body_color = g_5_c;
      bullet = g_5_bullet;
      bullet_tip = g_5_bullet_tip;
      gunshots = g_5_s;
      sight = g_5_sight;
      xtip = g_5_xtip;

      g_5_coil = 0.13f;
      g_5_damage = 38;
      g_damage = g_5_damage;
      g_coil = g_5_coil;
      d_arm_B = g5_arm_B;
      d_arm_C = g5_arm_C;
      g_5_price = 1700;
    }
    if (gunner == 6)
    {
      casing = "G6";
      body_bland = g_6_b;
      body_color = g_6_c;
      bullet = g_6_bullet;
      bullet_tip = g_6_bullet_tip;
      gunshots = g_6_s;
      sight = g_6_sight;
      xtip = g_6_xtip;

      g_6_coil = 0.1f;
      g_6_damage = 34;
      g_damage = g_6_damage;
      g_coil = g_6_coil;
      d_arm_B = g6_arm_B;
      d_arm_C = g6_arm_C;
      g_6_price = 1350;
    }
    if (gunner == 7)
    {
      casing = "G7";
      body_bland = g_7_b;
      body_color = g_7_c;
      bullet = g_7_bullet;
      bullet_tip = g_7_bullet_tip;
      gunshots = g_7_s;
      sight = g_7_sight;
      xtip = g_7_xtip;

      g_7_coil = 0.12f;
      g_7_damage = 42;
      g_damage = g_7_damage;
      g_coil = g_7_coil;
      d_arm_B = g7_arm_B;
      d_arm_C = g7_arm_C;
      g_7_price = 2000;
    }
    // Suito runs on every loadout rebuild, so suit health and power are refreshed whenever play
    // starts through Charged.
    Suito();

    // Rewriting the whole table keeps prices and stats fixed in code. None of these values are
    // saved, so a load never changes them, and the per-gun getters report them whichever gun is
    // equipped.
    g_0_coil = 0.1f;
    g_0_damage = 20;
    g_0_price = 0;

    g_1_coil = 0.1f;
    g_1_damage = 23;
    g_1_price = 500;

    g_2_coil = 0.1f;
    g_2_damage = 26;
    g_2_price = 750;

    g_3_coil = 0.1f;
    g_3_damage = 28;
    g_3_price = 800;

    g_4_coil = 0.15f;
    g_4_damage = 32;
    g_4_price = 1000;

    g_5_coil = 0.13f;
    g_5_damage = 38;
    g_5_price = 1700;

    g_6_coil = 0.1f;
    g_6_damage = 34;
    g_6_price = 1350;

    g_7_coil = 0.12f;
    g_7_damage = 42;
    g_7_price = 2000;
  }

  public float Damages()
  {
    // Values under 19 are raised to 20, the damage of gun 0.
    if (g_damage < 19)
    {
      g_damage = 20;
    }
    return g_damage;
  }

  /// <summary>
  /// Each save method overwrites its own file in persistentDataPath with a new Frame holding one
  /// group of fields, serialized with BinaryFormatter; gun 0 uses g0.dat.
  /// </summary>
  private void G0_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g0.dat");
    Frame data = new Frame();
    data.G_0_Re(g_0_opened, g_0_kills, g_0_deaths, g_0_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  /// <summary>
  /// Each load reads its file back only when it exists. A missing file leaves the current values,
  /// so a first run keeps the field initializers.
  /// </summary>
  private void G0_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g0.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g0.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_0_opened = data.RE_G_0_Opened();
      g_0_kills = data.RE_G_0_Kills();
      g_0_deaths = data.Re_G_0_Deaths();
      g_0_combo = data.Re_G_0_Comb();
      stream.Close();
    }
  }

  public int G0_UI_Price()
  {
    return g_0_price;
  }

  public string G0_UI_Price_Check()
  {
    string price_text = "" + g_0_price;
    if (g_0_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G0_UI_Image()
  {
    return g_0_Image;
  }

  public bool G0_UI_Opened()
  {
    return g_0_opened;
  }

  public int G_0_Kills()
  {
    return g_0_kills;
  }

  public int G_0_Deaths()
  {
    return g_0_deaths;
  }

  public float G_0_Damage()
  {
    return g_0_damage;
  }

  public float G_0_Coil()
  {
    return g_0_coil;
  }

  /// <summary>
  /// When affordable, spends the price, marks the gun opened, selects it and saves at once. The
  /// equipped loadout changes only when Arsenal next runs, for example through Charged. With too
  /// few bitcoins nothing changes.
  /// </summary>
  public void G_0_Buy()
  {
    if (bitcoins >= g_0_price)
    {
      bitcoins -= g_0_price;
      g_0_opened = true;
      gunner = 0;
      Cyve();
    }
  }

  /// <summary>
  ///                 GUN 1
  /// </summary>


  private void G1_Save()
  {
    // Gun 1 record in g1.dat: opened flag, kills, deaths and combo, in the same layout as gun 0.
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g1.dat");
    Frame data = new Frame();
    data.G_1_Re(g_1_opened, g_1_kills, g_1_deaths, g_1_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  /// <summary>
  /// Restores gun 1's record when g1.dat exists.
  /// </summary>
  private void G1_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g1.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g1.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_1_opened = data.RE_G_1_Opened();
      g_1_kills = data.RE_G_1_Kills();
      g_1_deaths = data.Re_G_1_Deaths();
      g_1_combo = data.Re_G_1_Comb();
      stream.Close();
    }
  }

  public int G1_UI_Price()
  {
    return g_1_price;
  }

  public string G1_UI_Price_Check()
  {
    string price_text = "" + g_1_price;
    if (g_1_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G1_UI_Image()
  {
    return g_1_Image;
  }

  public bool G1_UI_Opened()
  {
    return g_1_opened;
  }

  public int G_1_Kills()
  {
    return g_1_kills;
  }

  public int G_1_Deaths()
  {
    return g_1_deaths;
  }

  public float G_1_Damage()
  {
    return g_1_damage;
  }

  public float G_1_Coil()
  {
    return g_1_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 1, at 500 after Arsenal has run.
  /// </summary>
  public void G_1_Buy()
  {
    if (bitcoins >= g_1_price)
    {
      bitcoins -= g_1_price;
      g_1_opened = true;
      gunner = 1;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 2 record in g2.dat.
  /// </summary>
  private void G2_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g2.dat");
    Frame data = new Frame();
    data.G_2_Re(g_2_opened, g_2_kills, g_2_deaths, g_2_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G2_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g2.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g2.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_2_opened = data.RE_G_2_Opened();
      g_2_kills = data.RE_G_2_Kills();
      g_2_deaths = data.Re_G_2_Deaths();
      g_2_combo = data.Re_G_2_Comb();
      stream.Close();
    }
  }

  public int G2_UI_Price()
  {
    return g_2_price;
  }

  public string G2_UI_Price_Check()
  {
    string price_text = "" + g_2_price;
    if (g_2_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G2_UI_Image()
  {
    return g_2_Image;
  }

  public bool G2_UI_Opened()
  {
    return g_2_opened;
  }

  public int G_2_Kills()
  {
    return g_2_kills;
  }

  public int G_2_Deaths()
  {
    return g_2_deaths;
  }

  public float G_2_Damage()
  {
    return g_2_damage;
  }

  public float G_2_Coil()
  {
    return g_2_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 2, at 750 after Arsenal has run.
  /// </summary>
  public void G_2_Buy()
  {
    if (bitcoins >= g_2_price)
    {
      bitcoins -= g_2_price;
      g_2_opened = true;
      gunner = 2;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 3 record in g3.dat.
  /// </summary>
  private void G3_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g3.dat");
    Frame data = new Frame();
    data.G_3_Re(g_3_opened, g_3_kills, g_3_deaths, g_3_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G3_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g3.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g3.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_3_opened = data.RE_G_3_Opened();
      g_3_kills = data.RE_G_3_Kills();
      g_3_deaths = data.Re_G_3_Deaths();
      g_3_combo = data.Re_G_3_Comb();
      stream.Close();
    }
  }

  public int G3_UI_Price()
  {
    return g_3_price;
  }

  public string G3_UI_Price_Check()
  {
    string price_text = "" + g_3_price;
    if (g_3_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G3_UI_Image()
  {
    return g_3_Image;
  }

  public bool G3_UI_Opened()
  {
    return g_3_opened;
  }

  public int G_3_Kills()
  {
    return g_3_kills;
  }

  public int G_3_Deaths()
  {
    return g_3_deaths;
  }

  public float G_3_Damage()
  {
    return g_3_damage;
  }

  public float G_3_Coil()
  {
    return g_3_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 3, at 800.
  /// </summary>
  public void G_3_Buy()
  {
    if (bitcoins >= g_3_price)
    {
      bitcoins -= g_3_price;
      g_3_opened = true;
      gunner = 3;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 4 record in g4.dat.
  /// </summary>
  private void G4_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g4.dat");
    Frame data = new Frame();
    data.G_4_Re(g_4_opened, g_4_kills, g_4_deaths, g_4_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G4_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g4.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g4.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_4_opened = data.RE_G_4_Opened();
      g_4_kills = data.RE_G_4_Kills();
      g_4_deaths = data.Re_G_4_Deaths();
      g_4_combo = data.Re_G_4_Comb();
      stream.Close();
    }
  }

  public int G4_UI_Price()
  {
    return g_4_price;
  }

  public string G4_UI_Price_Check()
  {
    string price_text = "" + g_4_price;
    if (g_4_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G4_UI_Image()
  {
    return g_4_Image;
  }

  public bool G4_UI_Opened()
  {
    return g_4_opened;
  }

  public int G_4_Kills()
  {
    return g_4_kills;
  }

  public int G_4_Deaths()
  {
    return g_4_deaths;
  }

  public float G_4_Damage()
  {
    return g_4_damage;
  }

  public float G_4_Coil()
  {
    return g_4_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 4, at 1000.
  /// </summary>
  public void G_4_Buy()
  {
    if (bitcoins >= g_4_price)
    {
      bitcoins -= g_4_price;
      g_4_opened = true;
      gunner = 4;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 5 record in g5.dat.
  /// </summary>
  private void G5_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g5.dat");
    Frame data = new Frame();
    data.G_5_Re(g_5_opened, g_5_kills, g_5_deaths, g_5_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G5_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g5.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g5.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_5_opened = data.RE_G_5_Opened();
      g_5_kills = data.RE_G_5_Kills();
      g_5_deaths = data.Re_G_5_Deaths();
      g_5_combo = data.Re_G_5_Comb();
      stream.Close();
    }
  }

  public int G5_UI_Price()
  {
    return g_5_price;
  }

  public string G5_UI_Price_Check()
  {
    string price_text = "" + g_5_price;
    if (g_5_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G5_UI_Image()
  {
    return g_5_Image;
  }

  public bool G5_UI_Opened()
  {
    return g_5_opened;
  }

  public int G_5_Kills()
  {
    return g_5_kills;
  }

  public int G_5_Deaths()
  {
    return g_5_deaths;
  }

  public float G_5_Damage()
  {
    return g_5_damage;
  }

  public float G_5_Coil()
  {
    return g_5_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 5, at 1700.
  /// </summary>
  public void G_5_Buy()
  {
    if (bitcoins >= g_5_price)
    {
      bitcoins -= g_5_price;
      g_5_opened = true;
      gunner = 5;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 6 record in g6.dat.
  /// </summary>
  private void G6_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g6.dat");
    Frame data = new Frame();
    data.G_6_Re(g_6_opened, g_6_kills, g_6_deaths, g_6_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G6_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g6.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g6.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_6_opened = data.RE_G_6_Opened();
      g_6_kills = data.RE_G_6_Kills();
      g_6_deaths = data.Re_G_6_Deaths();
      g_6_combo = data.Re_G_6_Comb();
      stream.Close();
    }
  }

  public int G6_UI_Price()
  {
    return g_6_price;
  }

  public string G6_UI_Price_Check()
  {
    string price_text = "" + g_6_price;
    if (g_6_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G6_UI_Image()
  {
    return g_6_Image;
  }

  public bool G6_UI_Opened()
  {
    return g_6_opened;
  }

  public int G_6_Kills()
  {
    return g_6_kills;
  }

  public int G_6_Deaths()
  {
    return g_6_deaths;
  }

  public float G_6_Damage()
  {
    return g_6_damage;
  }

  public float G_6_Coil()
  {
    return g_6_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 6, at 1350.
  /// </summary>
  public void G_6_Buy()
  {
    if (bitcoins >= g_6_price)
    {
      bitcoins -= g_6_price;
      g_6_opened = true;
      gunner = 6;
      Cyve();
    }
  }

  /// <summary>
  /// Gun 7 record in g7.dat.
  /// </summary>
  private void G7_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/g7.dat");
    Frame data = new Frame();
    data.G_7_Re(g_7_opened, g_7_kills, g_7_deaths, g_7_combo);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void G7_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/g7.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/g7.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      g_7_opened = data.RE_G_7_Opened();
      g_7_kills = data.RE_G_7_Kills();
      g_7_deaths = data.Re_G_7_Deaths();
      g_7_combo = data.Re_G_7_Comb();
      stream.Close();
    }
  }

  public int G7_UI_Price()
  {
    return g_7_price;
  }

  public string G7_UI_Price_Check()
  {
    string price_text = "" + g_7_price;
    if (g_7_opened)
    {
      price_text = " +";
    }
    return price_text;
  }

  public Sprite G7_UI_Image()
  {
    return g_7_Image;
  }

  public bool G7_UI_Opened()
  {
    return g_7_opened;
  }

  public int G_7_Kills()
  {
    return g_7_kills;
  }

  public int G_7_Deaths()
  {
    return g_7_deaths;
  }

  public float G_7_Damage()
  {
    return g_7_damage;
  }

  public float G_7_Coil()
  {
    return g_7_coil;
  }

  /// <summary>
  /// Same purchase rule for gun 7, at 2000.
  /// </summary>
  public void G_7_Buy()
  {
    if (bitcoins >= g_7_price)
    {
      bitcoins -= g_7_price;
      g_7_opened = true;
      gunner = 7;
      Cyve();
    }
  }

  private void Suito()
  {
    // r_suit is forced to 0, so only the suit-0 branch runs. Health is the base 100 plus the
    // level-up bonus, for example 100 + 75 = 175.
    r_suit = 0;
    if (r_suit == 0)
    {
        r_0_health = 100;
        r_0_powerRate = 10;
      r_health = r_0_health + r_0_health_plus;
      r_exp = r_0_exp;
      r_power = r_0_power;
      r_powerRate = r_0_powerRate;
    }
  }

  /// <summary>
  /// Each R_ getter refreshes the active value from the suit-0 field before returning it, so
  /// changes from XP_O show without calling Suito first.
  /// </summary>
  public float R_Power()
  {
    if (r_suit == 0)
    {
      r_power = r_0_power;
    }
    return r_power;
  }

  public float R_PowerRate()
  {
    if (r_suit == 0)
    {
      r_powerRate = r_0_powerRate;
    }
    return r_powerRate;
  }

  public float R_Health()
  {
    if (r_suit == 0)
    {
      r_0_health = 100;
      r_health = r_0_health + r_0_health_plus;
    }
    return r_health;
  }

  /// <summary>
  /// Returns 0 for any suit other than 0.
  /// </summary>
  public float R_Health_Plus()
  {
    float bla = 0;
    if (r_suit == 0)
    {
      bla = r_0_health_plus;
    }
    return bla;
  }

  public float R_Exp()
  {
    if (r_suit == 0)
    {
      r_exp = r_0_exp;
    }
    return r_exp;
  }

  /// <summary>
  /// Adds to the stored experience. The active value is clamped to 2000 once above 1999, while
  /// r_0_exp keeps the full sum.
  /// </summary>
  public void XP_UP(float xp)
  {
    if (r_suit == 0)
    {
      r_0_exp += xp;
      r_exp = r_0_exp;
    }
    if (r_exp > 1999)
    {
      r_exp = 2000;
    }
  }

  /// <summary>
  /// Returns false when a level-up happened and true otherwise.
  /// </summary>
  public bool XP_CheckUp()
  {
    bool no_level_up = true;
    if (r_suit == 0)
    {
      no_level_up = XP_O();
    }
    return no_level_up;
  }

  /// <summary>
  /// When experience passes 1999, the bonuses are recomputed from lifetime kills, not added to: 750
  /// kills give power 10 and health 75. Experience then restarts at 0.
  /// </summary>
  private bool XP_O()
  {
    bool no_level_up = true;
    if (r_exp > 1999)
    {
      // By kills get power...
      float pow = 20 * (kills / 1500f);
      float hea = 100 * (kills / 1000f);
      r_0_health_plus = hea;
      r_0_power = pow;
      r_0_exp = 0;
      r_exp = 0;
      r_0_kills = kills;
      no_level_up = false;
    }
      // Caps: the health bonus stops at 100, reached at 1000 kills, and power at 20, reached at
      // 1500 kills. Once power is capped the method reports true, even on the call that leveled
      // up.
      if(r_0_health_plus > 99)
    {
      r_0_health_plus = 100;
    }
      if(r_0_power > 19)
    {
      r_0_power = 20;
      no_level_up = true;
    }
    return no_level_up;
  }

  /// <summary>
  /// robosuit0.dat holds the suit index, health bonus, power, experience and kills at the last
  /// level-up.
  /// </summary>
  private void R_0_Saves()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/robosuit0.dat");
    Frame data = new Frame();
    data.Exp_Sa(r_suit, r_0_health_plus, r_0_power, r_0_exp, r_0_kills);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  /// <summary>
  /// The loaded r_suit is set back to 0 the next time Suito runs.
  /// </summary>
  private void R_0_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/robosuit0.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/robosuit0.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      r_suit = data.RE_Suit();
      r_0_health_plus = data.RE_0_Health();
      r_0_power = data.RE_0_Power();
      r_0_exp = data.RE_0_EXP();
      r_0_kills = data.RE_0_ROBO_Kills();
      stream.Close();
    }
  }

  public Mesh Get_Arm_C()
  {
    return d_arm_C;
  }

  public Mesh Get_Arm_B()
  {
    return d_arm_B;
  }

  public int Get_Gunner()
  {
    return gunner;
  }

  public Mesh BB()
  {
    return handboD;
  }

  public Mesh BC()
  {
    return handboC;
  }

  public Mesh BHB()
  {
    return body_bland;
  }

  public Mesh BHC()
  {
    return body_color;
  }

  public Mesh Sight_Mesh()
  {
    return sight;
  }
                  
  public Mesh Get_Bullet()
  {
    return bullet;
  }

  public Mesh Get_Bullet_Tip()
  {
    return bullet_tip;
  }

  public Mesh Get_XtraTip()
  {
    return xtip;
  }

  public string Get_Casing()
  {
    return casing;
  }

  public AudioClip Get_Gunsound()
  {
    return gunshots;
  }

  /// <summary>
  /// Changes the index only: no price check, no save, and the loadout waits for Arsenal.
  /// </summary>
  public void Gun_Setter(int gun)
  {
    gunner = gun;
  }
  
  public float G_Coil()
  {
    return g_coil;
  }

  /// <summary>
  /// Adds k kills and d deaths to the tallies of the selected gun; an index outside 0 to 7 records
  /// nothing. The totals reach disk on the next Cyve.
  /// </summary>
  public void Wepo_Stats_Creed(int k, int d)
  {
    if(gunner == 0)
        {
            g_0_kills += k;
            g_0_deaths += d;
        }
    if (gunner == 1)
        {
            g_1_kills += k;
            g_1_deaths += d;
        }
        if (gunner == 2)
        {
            g_2_kills += k;
            g_2_deaths += d;
        }
        if (gunner == 3)
        {
            g_3_kills += k;
            g_3_deaths += d;
        }
        if (gunner == 4)
        {
            g_4_kills += k;
            g_4_deaths += d;
        }
        if (gunner == 5)
        {
            g_5_kills += k;
            g_5_deaths += d;
        }
        if (gunner == 6)
        {
            g_6_kills += k;
            g_6_deaths += d;
        }
        if (gunner == 7)
        {
            g_7_kills += k;
            g_7_deaths += d;
        }
    }

  /// <summary>
  /// Public entry point that writes every save file.
  /// </summary>
  public void Cyve()
  {
    Clave();
  }

  public void Cyload()
  {
    CLoad();
  }

  /// <summary>
  /// Writes the twenty files in turn, one for each group of fields, each replacing its previous
  /// contents.
  /// </summary>
  private void Clave()
  {
    Skysave();
    NewSaves();
    G0_Save();
    G1_Save();
    G2_Save();
    G3_Save();
    G4_Save();
    G5_Save();
    G6_Save();
    G7_Save();
    Circo_Save();
    SNK_I_Save();
    SNK_II_Save();
    Rocket_Save();
    Striker_Save();
    Viro_Save();
    Octo_Save();
    Suro_Save();
    R_0_Saves();
    Updatata_Save();
  }

  /// <summary>
  /// Reads the same twenty files in the same order, skipping any that are missing.
  /// </summary>
  private void CLoad()
  {
    SkyLoad();
    NewLoad();
    G0_Load();
    G1_Load();
    G2_Load();
    G3_Load();
    G4_Load();
    G5_Load();
    G6_Load();
    G7_Load();
    Circo_Load();
    SNK_I_Load();
    SNK_II_Load();
    Rocket_Load();
    Striker_Load();
    Viro_Load();
    Octo_Load();
    Suro_Load();
    R_0_Load();
    Updatata_Load();
  }

  /// <summary>
  /// newsssaves.dat holds the ad count, deaths, rated and shared flags, lifetime kills and the
  /// selected gun.
  /// </summary>
  private void NewSaves()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/newsssaves.dat");
    Frame data = new Frame();
    data.NewSa(adcounts, deaths, rate, share, kills, gunner);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  /// <summary>
  /// avian.dat holds the ads and mute flags, bitcoins, high score, tutorial flag and high coins.
  /// </summary>
  private void Skysave()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/avian.dat");
    Frame data = new Frame();
    data.Avia(ads, muted, bitcoins, highscore, tutorial_done, highcoins);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void NewLoad()
  {
    if (File.Exists(Application.persistentDataPath + "/newsssaves.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/newsssaves.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      adcounts = data.Adcou();
      deaths = data.Cras();
      rate = data.Rated();
      share = data.REShare();
      kills = data.Killer();
      gunner = data.Get_Gunner();
      stream.Close();
    }
  }

  private void SkyLoad()
  {
    if (File.Exists(Application.persistentDataPath + "/avian.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/avian.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      bitcoins = data.FeatherDuster();
      muted = data.Soun();
      tutorial_done = data.MarshalD();
      highscore = data.Weed();
      ads = data.MakeMo();
      highcoins = data.Pot_Gold();
      stream.Close();
    }
  }

  public void Failed()
  {
    // Counts a player death without saving.
    deaths++;
  }

  public void Adcounting()
  {
    adcounts++;
  }

  public void AdReset()
  {
    adcounts = 0;
  }

  public int Deaths_Return()
  {
    return deaths;
  }

  public int AdcountReturn()
  {
    return adcounts;
  }

  public bool Rated()
  {
    return rate;
  }

  public bool ReShare()
  {
    return share;
  }

  public int Killer()
  {
    return kills;
  }

  /// <summary>
  /// Grants 100 bitcoins on every call. The flag and the coins are written only at the next Cyve.
  /// </summary>
  public void Rating()
  {
    rate = true;
    bitcoins += 100;
  }

  public void Shared()
  {
    share = true;
  }

  public void SoundOff()
  {
    muted = true;
  }

  public void SoundOn()
  {
    muted = false;
  }

  public void HighScore(int score)
  {
    // Stores the value as given, with no comparison against the current one.
    highscore = score;
  }

  public void HighCoins(int coins)
  {
    highcoins = coins;
  }

  public void TutorialDone()
  {
    tutorial_done = true;
  }

  /// <summary>
  /// Adds 2000 and saves immediately, unlike MoneyTiem, which leaves saving to a later Cyve.
  /// </summary>
  public void MoneyGram()
  {
    bitcoins += 2000;
    Cyve();
  }

  public void MoneyTiem(int amount)
  {
    bitcoins += amount;
  }

  public void In_Training()
  {
    in_play = true;
  }

  public void Out_Training()
  {
    in_play = false;
  }

  public bool Return_Log_Status()
  {
    return in_play;
  }

  public bool Soun()
  {
    return muted;
  }

  public int FeatherDuster()
  {
    return bitcoins;
  }

  public bool MarshalD()
  {
    return tutorial_done;
  }

  public int Weed()
  {
    return highscore;
  }

  public int Pot_Gold()
  {
    return highcoins;
  }

  public bool MakeMo()
  {
    return ads;
  }

  /// <summary>
  /// Same SendMessage pattern for mesh names, such as Viro_R2 to Viro_R4.
  /// </summary>
  public Mesh Cash_Mesh(string message)
  {
    SendMessage(message);
        return short_mesh;
  }

  public int RE_SNK_I_Kills()
  {
    return snk_I_kills;
  }

  public bool RE_SNK_I_Dead()
  {
    return snk_I_dead;
  }

  public int Re_SNK_I_Deaths()
  {
    return snk_I_deaths;
  }

  /// <summary>
  /// Raises this type's *_kills, marks it dead for the shuffle and counts a player death.
  /// SNK_I_IsDead does the reverse: it raises *_deaths and lifetime kills. Each enemy type has the
  /// same pair.
  /// </summary>
  public void SNK_I_Killed_Droid()
  {
    snk_I_kills++;
    snk_I_dead = true;
    deaths++;
  }

  public void SNK_I_IsDead()
  {
    snk_I_dead = true;
    snk_I_deaths++;
    kills++;
  }

  /// <summary>
  /// snki.dat holds the first snake's dead flag and tallies; each enemy type has its own file with
  /// the same three values.
  /// </summary>
  private void SNK_I_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/snki.dat");
    Frame data = new Frame();
    data.SNK_I_Frame_Re(snk_I_dead, snk_I_kills, snk_I_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void SNK_I_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/snki.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/snki.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      snk_I_dead = data.RE_SNK_I_Dead();
      snk_I_kills = data.RE_SNK_I_Kills();
      snk_I_deaths = data.Re_SNK_I_Deaths();
      stream.Close();
    }
  }

  public int RE_SNK_II_Kills()
  {
    return snk_II_kills;
  }

  public bool RE_SNK_II_Dead()
  {
    return snk_II_dead;
  }

  public int Re_SNK_II_Deaths()
  {
    return snk_II_deaths;
  }

  public void SNK_II_Killed_Droid()
  {
    snk_II_kills++;
    snk_II_dead = true;
    deaths++;
  }

  public void SNK_II_IsDead()
  {
    snk_II_dead = true;
    snk_II_deaths++;
    kills++;
  }

  private void SNK_II_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/snkii.dat");
    Frame data = new Frame();
    data.SNK_II_Frame_Re(snk_II_dead, snk_II_kills, snk_II_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void SNK_II_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/snkii.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/snkii.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      snk_II_dead = data.RE_SNK_II_Dead();
      snk_II_kills = data.RE_SNK_II_Kills();
      snk_II_deaths = data.Re_SNK_II_Deaths();
      stream.Close();
    }
  }

  public int RE_Circo_Kills()
  {
    return circo_kills;
  }

  public bool RE_Circo_Dead()
  {
    return circo_dead;
  }

  public int Re_Circo_Deaths()
  {
    return circo_deaths;
  }

  public void Circo_Killed_Droid()
  {
    circo_kills++;
    circo_dead = true;
    deaths++;
  }

  public void Circo_IsDead()
  {
    circo_dead = true;
    circo_deaths++;
    kills++;
  }

  private void Circo_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/circo.dat");
    Frame data = new Frame();
    data.Circo_Frame_Re(circo_dead, circo_kills, circo_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Circo_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/circo.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/circo.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      circo_dead = data.RE_Circo_Dead();
      circo_kills = data.RE_Circo_Kills();
      circo_deaths = data.Re_Circo_Deaths();
      stream.Close();
    }
  }

  public int RE_Rocket_Kills()
  {
    return rocket_kills;
  }

  public bool RE_Rocket_Dead()
  {
    return rocket_dead;
  }

  public int Re_Rocket_Deaths()
  {
    return rocket_deaths;
  }

  public void Rocket_Killed_Droid()
  {
    rocket_kills++;
    deaths++;
    rocket_dead = true;
  }

  /// <summary>
  /// Unlike the other types, the rocket's defeat adds no lifetime kill here; Rocket_ShotDowns adds
  /// it separately.
  /// </summary>
  public void Rocket_IsDead()
  {
    rocket_dead = true;
    rocket_deaths++;
  }

  public void Rocket_ShotDowns()
  {
    kills++;
  }

  private void Rocket_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/rocket.dat");
    Frame data = new Frame();
    data.Rocket_Frame_Re(rocket_dead, rocket_kills, rocket_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Rocket_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/rocket.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/rocket.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      rocket_dead = data.RE_Rocket_Dead();
      rocket_kills = data.RE_Rocket_Kills();
      rocket_deaths = data.Re_Rocket_Deaths();
      stream.Close();
    }
  }

  public int RE_Striker_Kills()
  {
    return striker_kills;
  }

  public bool RE_Striker_Dead()
  {
    return striker_dead;
  }

  public int Re_Striker_Deaths()
  {
    return striker_deaths;
  }

  public void Striker_Killed_Droid()
  {
    striker_kills++;
    striker_dead = true;
    deaths++;
  }

  public void Striker_IsDead()
  {
    striker_dead = true;
    striker_deaths++;
    kills++;
  }

  private void Striker_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/striker.dat");
    Frame data = new Frame();
    data.Striker_Frame_Re(striker_dead, striker_kills, striker_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Striker_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/striker.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/striker.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      striker_dead = data.RE_Striker_Dead();
      striker_kills = data.RE_Striker_Kills();
      striker_deaths = data.Re_Striker_Deaths();
      stream.Close();
    }
  }

  public int RE_Viro_Kills()
  {
    return viro_kills;
  }

  public bool RE_Viro_Dead()
  {
    return viro_dead;
  }

  public int Re_Viro_Deaths()
  {
    return viro_deaths;
  }

  public void Viro_Killed_Droid()
  {
    viro_kills++;
    viro_dead = true;
    deaths++;
  }

  public void Viro_IsDead()
  {
    viro_dead = true;
    viro_deaths++;
    kills++;
  }

  /// <summary>
  /// Viro_R2 to Viro_R4 are the targets of Cash_Mesh and write short_mesh.
  /// </summary>
  private void Viro_R2()
  {
    short_mesh = viro_R2;
  }

  private void Viro_R3()
  {
    short_mesh = viro_R3;
  }

  private void Viro_R4()
  {
    short_mesh = viro_R4;
  }

  private void Viro_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/viro.dat");
    Frame data = new Frame();
    data.Viro_Frame_Re(viro_dead, viro_kills, viro_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Viro_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/viro.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/viro.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      viro_dead = data.RE_Viro_Dead();
      viro_kills = data.RE_Viro_Kills();
      viro_deaths = data.Re_Viro_Deaths();
      stream.Close();
    }
  }

  public int RE_Octo_Kills()
  {
    return octo_kills;
  }

  public bool RE_Octo_Dead()
  {
    return octo_dead;
  }

  public int Re_Octo_Deaths()
  {
    return octo_deaths;
  }

  public void Octo_Killed_Droid()
  {
    octo_kills++;
    octo_dead = true;
    deaths++;
  }

  public void Octo_IsDead()
  {
    octo_dead = true;
    octo_deaths++;
    kills++;
  }

  private void Octo_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/octo.dat");
    Frame data = new Frame();
    data.Octo_Frame_Re(octo_dead, octo_kills, octo_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Octo_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/octo.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/octo.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      octo_dead = data.RE_Octo_Dead();
      octo_kills = data.RE_Octo_Kills();
      octo_deaths = data.Re_Octo_Deaths();
      stream.Close();
    }
  }

  public int RE_Suro_Kills()
  {
    return suro_kills;
  }

  public bool RE_Suro_Dead()
  {
    return suro_dead;
  }

  public int Re_Suro_Deaths()
  {
    return suro_deaths;
  }

  public void Suro_Killed_Droid()
  {
    suro_kills++;
    suro_dead = true;
    deaths++;
  }

  public void Suro_IsDead()
  {
    suro_dead = true;
    suro_deaths++;
    kills++;
  }

  private void Suro_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/suro.dat");
    Frame data = new Frame();
    data.Suro_Frame_Re(suro_dead, suro_kills, suro_deaths);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Suro_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/suro.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/suro.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      suro_dead = data.RE_Suro_Dead();
      suro_kills = data.RE_Suro_Kills();
      suro_deaths = data.Re_Suro_Deaths();
      stream.Close();
    }
  }

  /// <summary>
  /// Runs Strento_Powo only while the marker is 0, then sets it to 1. The marker is saved only by
  /// the next Cyve, so until then every start repeats the step.
  /// </summary>
  private void Checko_Updata()
  {
    if (updatata == 0)
    {
      Strento_Powo();
      updatata++;
    }
  }

  /// <summary>
  /// Players with more than five kills get suit experience set to 1990, so a little over 9 more
  /// experience pushes it past the 1999 test in XP_O.
  /// </summary>
  private void Strento_Powo()
  {
    if (kills > 5)
    {
      r_0_exp = 1990;
    }
  }

  /// <summary>
  /// updatata.dat holds only the migration marker.
  /// </summary>
  private void Updatata_Save()
  {
    BinaryFormatter formatter = new BinaryFormatter();
    FileStream stream = File.Create(Application.persistentDataPath + "/updatata.dat");
    Frame data = new Frame();
    data.PU_Upatata(updatata);
    formatter.Serialize(stream, data);
    stream.Close();
  }

  private void Updatata_Load()
  {
    if (File.Exists(Application.persistentDataPath + "/updatata.dat"))
    {
      BinaryFormatter formatter = new BinaryFormatter();
      FileStream stream = File.Open(Application.persistentDataPath + "/updatata.dat", FileMode.Open);
      Frame data = (Frame)formatter.Deserialize(stream);
      stream.Close();
      updatata = data.RE_Updatata();
      stream.Close();
    }
  }
}
