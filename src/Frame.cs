/*
 * Holds one snapshot of player progress as plain fields. It covers top-level totals and settings,
 * four values for each of eight gunner slots, a dead flag with kill and death counts for seven
 * named enemies, and a group of experience values. The class is marked serializable and has no
 * constructor, so every field starts at zero or false until a setter fills it. Batch setters
 * assign several fields at once, and one getter returns each field; no method derives, checks or
 * clamps a value, so whatever a caller passes comes back unchanged.
 */
using UnityEngine;

[System.Serializable]
class Frame
{
    //ROBO
    int deaths;
    bool ads;
    /// <summary>
    /// Filled from Avia's muted argument and returned by Soun, so Soun gives back exactly what was
    /// passed as muted.
    /// </summary>
    bool sound;
    /// <summary>
    /// Written from Avia's money argument and read by FeatherDuster; there is no range check, so a
    /// negative value is kept as given.
    /// </summary>
    int bitcoins;
    int highchore;
    int highcoins;
    bool tutorial;
    int adcounts;
    bool rate;
    bool share;
    int kills;
    /// <summary>
    /// Read by Get_Gunner. Its only writer is NewSa's gun argument, and nothing checks the value
    /// against the eight gunner blocks below.
    /// </summary>
    int gunner;

    //ROBO GUNNER 0
    bool g_0_opened;
    /// <summary>
    /// Each of the eight gunner blocks has the same four fields, written together by its own G_n_Re
    /// setter and read by four getters; no block touches another block or the top-level totals.
    /// </summary>
    int g_0_kills;
    int g_0_deaths;
    int g_0_combo;

    //ROBO GUNNER 1
    bool g_1_opened;
    int g_1_kills;
    int g_1_deaths;
    int g_1_combo;

    //ROBO GUNNER 2
    bool g_2_opened;
    int g_2_kills;
    int g_2_deaths;
    int g_2_combo;

    //ROBO GUNNER 3
    bool g_3_opened;
    int g_3_kills;
    int g_3_deaths;
    int g_3_combo;

    //ROBO GUNNER 4
    bool g_4_opened;
    int g_4_kills;
    int g_4_deaths;
    int g_4_combo;

    //ROBO GUNNER 5
    bool g_5_opened;
    int g_5_kills;
    int g_5_deaths;
    int g_5_combo;

    //ROBO GUNNER 6
    bool g_6_opened;
    int g_6_kills;
    int g_6_deaths;
    int g_6_combo;

    //ROBO GUNNER 7
    bool g_7_opened;
    int g_7_kills;
    int g_7_deaths;
    int g_7_combo;

    //CIRCO
    bool circo_dead;
    /// <summary>
    /// The seven enemy blocks, from circo to suro, each hold a dead flag plus kill and death
    /// counts, written as a triple by the matching Frame_Re setter.
    /// </summary>
    int circo_kills;
    int circo_deaths;


    //SNK_I
    bool snk_I_dead;
    int snk_I_kills;
    int snk_I_deaths;

    //SNK_II
    bool snk_II_dead;
    int snk_II_kills;
    int snk_II_deaths;

    //ROCKET
    bool rocket_dead;
    int rocket_kills;
    int rocket_deaths;

    //STRIKER
    bool striker_dead;
    int striker_kills;
    int striker_deaths;

    //VIRO
    bool viro_dead;
    int viro_kills;
    int viro_deaths;

    //OCTO
    bool octo_dead;
    int octo_kills;
    int octo_deaths;

    //SURO
    bool suro_dead;
    int suro_kills;
    int suro_deaths;

    //ROBO EXP 
    int r_suit;
    /// <summary>
    /// Written together by Exp_Sa. Health, power and experience are the only float fields in the
    /// class; everything else is int or bool.
    /// </summary>
    float r_0_health_plus;
    float r_0_power;
    float r_0_exp;
    int r_0_kills;

    /// <summary>
    /// Has its own getter and setter, RE_Updatata and PU_Upatata, and no other method reads or
    /// writes it.
    /// </summary>
    int updatata;

    /// <summary>
    /// Writes six top-level fields in one call. Avia sets the other six, and the two touch disjoint
    /// fields, so filling every top-level field takes both calls in either order.
    /// </summary>
    public void NewSa(int ad_count, int death_count, bool rated, bool shared, int kill_count, int gun)
    {
        adcounts = ad_count;
        deaths = death_count;
        rate = rated;
        share = shared;
        kills = kill_count;
        gunner = gun;

    }

    /// <summary>
    /// The muted argument lands in sound. Example: Avia(true, false, 250, 40, true, 90) makes
    /// MakeMo() true, Soun() false, FeatherDuster() 250, Weed() 40, MarshalD() true and Pot_Gold()
    /// 90.
    /// </summary>
    public void Avia(bool adss, bool muted, int money, int score, bool tutorial_done, int high_coins)
    {
        ads = adss;
        sound = muted;
        bitcoins = money;
        highchore = score;
        tutorial = tutorial_done;
        highcoins = high_coins;
    }

    public int RE_Updatata()
    {
        return updatata;
    }

    /// <summary>
    /// Overwrites rather than adds, so PU_Upatata(5) after PU_Upatata(3) leaves RE_Updatata() at 5.
    /// </summary>
    public void PU_Upatata(int value)
    {
        updatata = value;
    }

    /// <summary>
    /// Cras, Adcou, Killer, Rated and REShare return deaths, adcounts, kills, rate and share as
    /// NewSa last set them, or zero and false if NewSa was never called.
    /// </summary>
    public int Cras()
    {
        return deaths;
    }

    public int Adcou()
    {
        return adcounts;
    }

    public int Killer()
    {
        return kills;
    }

    public bool Rated()
    {
        return rate;
    }

    public bool REShare()
    {
        return share;
    }

    public bool Soun()
    {
        return sound;
    }

    public int FeatherDuster()
    {
        return bitcoins;
    }

    public bool MarshalD()
    {
        return tutorial;
    }

    public int Weed()
    {
        return highchore;
    }

    public int Pot_Gold()
    {
        return highcoins;
    }

    public bool MakeMo()
    {
        return ads;
    }

    //ROBO GUNNER
    public int Get_Gunner()
    {
        return gunner;
    }

    //ROBO GUNNER 0
    public void G_0_Re(bool bought, int kills, int deaths, int comb)
    {
        // The four arguments replace all g_0 fields at once. The kills and deaths parameters hide
        // the class fields of the same name, so the top-level kills and deaths totals stay
        // untouched. Every G_n_Re setter follows this pattern for its own slot.
        g_0_opened = bought;
        g_0_kills = kills;
        g_0_deaths = deaths;
        g_0_combo = comb;

    }
    /// <summary>
    /// The four slot getters return fields as last set; the other seven slots expose the same
    /// getters under their own digit.
    /// </summary>
    public int RE_G_0_Kills()
    {
        return g_0_kills;
    }

    public bool RE_G_0_Opened()
    {
        return g_0_opened;
    }

    public int Re_G_0_Deaths()
    {
        return g_0_deaths;
    }

    public int Re_G_0_Comb()
    {
        return g_0_combo;
    }

    //ROBO GUNNER 1

    public void G_1_Re(bool bought, int kills, int deaths, int comb)
    {
        g_1_opened = bought;
        g_1_kills = kills;
        g_1_deaths = deaths;
        g_1_combo = comb;

    }
    public int RE_G_1_Kills()
    {
        return g_1_kills;
    }

    public bool RE_G_1_Opened()
    {
        return g_1_opened;
    }

    public int Re_G_1_Deaths()
    {
        return g_1_deaths;
    }

    public int Re_G_1_Comb()
    {
        return g_1_combo;
    }

    //ROBO GUNNER 2

    public void G_2_Re(bool bought, int kills, int deaths, int comb)
    {
        g_2_opened = bought;
        g_2_kills = kills;
        g_2_deaths = deaths;
        g_2_combo = comb;

    }
    public int RE_G_2_Kills()
    {
        return g_2_kills;
    }

    public bool RE_G_2_Opened()
    {
        return g_2_opened;
    }

    public int Re_G_2_Deaths()
    {
        return g_2_deaths;
    }

    public int Re_G_2_Comb()
    {
        return g_2_combo;
    }

    //ROBO GUNNER 3

    public void G_3_Re(bool bought, int kills, int deaths, int comb)
    {
        g_3_opened = bought;
        g_3_kills = kills;
        g_3_deaths = deaths;
        g_3_combo = comb;

    }
    public int RE_G_3_Kills()
    {
        return g_3_kills;
    }

    public bool RE_G_3_Opened()
    {
        return g_3_opened;
    }

    public int Re_G_3_Deaths()
    {
        return g_3_deaths;
    }

    public int Re_G_3_Comb()
    {
        return g_3_combo;
    }

    //ROBO GUNNER 4

    public void G_4_Re(bool bought, int kills, int deaths, int comb)
    {
        g_4_opened = bought;
        g_4_kills = kills;
        g_4_deaths = deaths;
        g_4_combo = comb;

    }
    public int RE_G_4_Kills()
    {
        return g_4_kills;
    }

    public bool RE_G_4_Opened()
    {
        return g_4_opened;
    }

    public int Re_G_4_Deaths()
    {
        return g_4_deaths;
    }

    public int Re_G_4_Comb()
    {
        return g_4_combo;
    }

    //ROBO GUNNER 5

    public void G_5_Re(bool bought, int kills, int deaths, int comb)
    {
        g_5_opened = bought;
        g_5_kills = kills;
        g_5_deaths = deaths;
        g_5_combo = comb;

    }
    public int RE_G_5_Kills()
    {
        return g_5_kills;
    }

    public bool RE_G_5_Opened()
    {
        return g_5_opened;
    }

    public int Re_G_5_Deaths()
    {
        return g_5_deaths;
    }

    public int Re_G_5_Comb()
    {
        return g_5_combo;
    }

    //ROBO GUNNER 6

    public void G_6_Re(bool bought, int kills, int deaths, int comb)
    {
        g_6_opened = bought;
        g_6_kills = kills;
        g_6_deaths = deaths;
        g_6_combo = comb;

    }
    public int RE_G_6_Kills()
    {
        return g_6_kills;
    }

    public bool RE_G_6_Opened()
    {
        return g_6_opened;
    }

    public int Re_G_6_Deaths()
    {
        return g_6_deaths;
    }

    public int Re_G_6_Comb()
    {
        return g_6_combo;
    }

    //ROBO GUNNER 7

    public void G_7_Re(bool bought, int kills, int deaths, int comb)
    {
        g_7_opened = bought;
        g_7_kills = kills;
        g_7_deaths = deaths;
        g_7_combo = comb;

    }
    public int RE_G_7_Kills()
    {
        return g_7_kills;
    }

    public bool RE_G_7_Opened()
    {
        return g_7_opened;
    }

    public int Re_G_7_Deaths()
    {
        return g_7_deaths;
    }

    public int Re_G_7_Comb()
    {
        return g_7_combo;
    }

    //SNK_I

    public void SNK_I_Frame_Re(bool dead, int kills, int deaths)
    {
        // Overwrites the whole triple. Adding one kill therefore means reading RE_SNK_I_Kills,
        // adding one, and passing back the current dead flag and death count as well. Every enemy
        // setter below works the same way.
        snk_I_dead = dead;
        snk_I_kills = kills;
        snk_I_deaths = deaths;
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

    //SNK_II

    public void SNK_II_Frame_Re(bool dead, int kills, int deaths)
    {
        snk_II_dead = dead;
        snk_II_kills = kills;
        snk_II_deaths = deaths;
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

    //CIRCO

    public void Circo_Frame_Re(bool dead, int kills, int deaths)
    {
        circo_dead = dead;
        circo_kills = kills;
        circo_deaths = deaths;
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

    //ROCKET

    public void Rocket_Frame_Re(bool dead, int kills, int deaths)
    {
        rocket_dead = dead;
        rocket_kills = kills;
        rocket_deaths = deaths;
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

    //STRIKER

    public void Striker_Frame_Re(bool dead, int kills, int deaths)
    {
        striker_dead = dead;
        striker_kills = kills;
        striker_deaths = deaths;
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

    //VIRO

    public void Viro_Frame_Re(bool dead, int kills, int deaths)
    {
        viro_dead = dead;
        viro_kills = kills;
        viro_deaths = deaths;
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

    //OCTO

    public void Octo_Frame_Re(bool dead, int kills, int deaths)
    {
        octo_dead = dead;
        octo_kills = kills;
        octo_deaths = deaths;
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

    //SURO

    public void Suro_Frame_Re(bool dead, int kills, int deaths)
    {
        suro_dead = dead;
        suro_kills = kills;
        suro_deaths = deaths;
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

    //ROBO EXP 

    public void Exp_Sa(int suit, float healthplus, float power, float exp, int kills)
    {
        // Replaces all five experience values. The kills argument goes to r_0_kills, not to the
        // top-level kills field, because the parameter hides that field.
        r_suit = suit;
        r_0_health_plus = healthplus;
        r_0_power = power;
        r_0_exp = exp;
        r_0_kills = kills;
}

    public int RE_Suit()
    {
        return r_suit;
    }

    public float RE_0_Health()
    {
        return r_0_health_plus;
    }

    public float RE_0_Power()
    {
        return r_0_power;
    }

    public float RE_0_EXP()
    {
        return r_0_exp;
    }

    public int RE_0_ROBO_Kills()
    {
        return r_0_kills;
    }
}
