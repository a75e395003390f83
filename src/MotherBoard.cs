/*
 * Runs the menu, store, stats, dialog and pause screens of a game scene from one component, whose
 * children are found by fixed index: dashboard, results, main menu, weapon store, weapon stats,
 * pause overlay, dialog box and a helper object that is restarted on each screen change. Awake
 * chooses either the first-run tutorial path or the normal start. Both paths wire the store, stats
 * and dialog references after a delay, and every store and dialog handler depends on that wiring.
 * Prices, money, owned weapons and counters live on the shared Voltron.cyber object, while screen
 * switching, clicks and sound go through DashBoard. Integer fields act as modes: childa picks what
 * a delayed On_Childa or Off_Childa shows, gunpy picks the store page, guntype the chosen weapon,
 * equip_step the stage of the equip button, and speaker_type what the dialog's yes button does.
 */
using UnityEngine;
using UnityEngine.UI;

public class MotherBoard : MonoBehaviour {

/// <summary>
/// Child 7. Screen changes switch it off and on at once, so Unity runs its OnDisable and OnEnable
/// again and it restarts.
/// </summary>
GameObject cheater;
GameObject mainmen;
GameObject droid;
GameObject trainer;
GameObject dash;
GameObject resulto;
GameObject came;
GameObject pau;

/// <summary>
/// Flips on every Adlocker call so the two ad types alternate. It starts false, so the first ad
/// shown is type two.
/// </summary>
private bool adlock;

/// <summary>
/// Store page offset: 0 shows weapons 0 to 3 and 4 shows weapons 4 to 7. Guny and the Weapon_C
/// handlers do nothing for any other value.
/// </summary>
int gunpy;
  
GameObject stats;
GameObject statsin;
/// <summary>
/// Stage of the equip button since a weapon was picked; Equip_Weapon explains how 0, 1 and values
/// above 1 are handled and how they advance.
/// </summary>
int equip_step;
Image stat_image;
Sprite stat_sprite;

GameObject damage_amount;
GameObject damage_text;

GameObject rate_amount;
GameObject rate_text;

GameObject kills_amount;
GameObject kills_text;

GameObject deaths_amount;
GameObject deaths_text;

GameObject weapon_Equip;

GameObject speaker; // the above speaker
GameObject speaker_header; // Speaker Header
GameObject speaker_yes; // yes button
GameObject speaker_yes_Text;
GameObject speaker_no; // no button
GameObject speaker_no_Text;
GameObject speaker_maintext; //Speaker Main Text
/// <summary>
/// Read by Speaker_Yes: 1 closes the dialog, 2 starts the in-app purchase, 3 rates, 4 shares and 5
/// starts the trainer tutorial.
/// </summary>
int speaker_type;

GameObject panel; // the Store
GameObject p_0_price;
GameObject p_0_image;
GameObject p_0_selected;

GameObject p_1_price;
GameObject p_1_image;
GameObject p_1_selected;

GameObject p_2_price;
GameObject p_2_image;
GameObject p_2_selected;

GameObject p_3_price;
GameObject p_3_image;
GameObject p_3_selected;

GameObject panel_Bac;

/// <summary>
/// Mode read by On_Childa and Off_Childa one second after it is set. A newer call within that
/// second changes which screens they show.
/// </summary>
int childa;

/// <summary>
/// Weapon index 0 to 7. Guny_1 and Guny_2 set it from the saved gun, the Weapon_C handlers set it
/// to slot plus gunpy, and Rich, Stat_Check, Stat_Final and the dialog headers act on it.
/// </summary>
int guntype;

bool soud;

/// <summary>
/// Link opened by YesRate.
/// </summary>
string andrate = "market://details?id=com.example.arcadegame";
string iorate = "itms-apps://itunes.apple.com/app/idcom.example.arcadegame";

/// <summary>
/// Link opened by YesShare.
/// </summary>
string tweet = "https://twitter.com/ExampleStudio/status/1000000000000000000";

void Awake()
{

// Cyload, Arsenal and Checki run on the tagged Voltron object first, because the rest of Awake and
// the delayed start methods read values from it.
GameObject donner = GameObject.FindGameObjectWithTag("Voltron");

donner.GetComponent<Voltron>().Cyload();

donner.GetComponent<Voltron>().Arsenal();

droid = GameObject.FindGameObjectWithTag("Volt");

// Fixed child indices: 0 dashboard, 1 results, 2 main menu, 5 pause, 7 cheater. Reordering this
// object's children in the hierarchy swaps which screen each field holds, with no error.
mainmen = transform.GetChild(2).gameObject;
dash = transform.GetChild(0).gameObject;
resulto = transform.GetChild(1).gameObject;

cheater = transform.GetChild(7).gameObject;
pau = transform.GetChild(5).gameObject;

pau.SetActive(false);

donner.GetComponent<Voltron>().Checki();

// The trainer is the droid's parent, so both must exist for the tag lookup above to work.
trainer = droid.transform.parent.gameObject;



// MarshalD false sends the player down the tutorial path after 1 second; otherwise Inini schedules
// the normal start. Both run later than Awake, so came and soud, assigned below, are already set
// when they use them.
if(donner.GetComponent<Voltron>().MarshalD() == false)
  {
    Invoke("Tututu", 1);
  }
else
  {
   Inini();
  }


came = GameObject.FindGameObjectWithTag("MainCamera");

soud = donner.GetComponent<Voltron>().Soun();

}

//END OF AWAKE

 void Tututu()
 {
  // These three wire the store, stats and dialog. Turo, scheduled 3.5 seconds later, and
  // Speaker_Yes both need them.
  Panel_Start();
  Stat_Start();
  Speaker_Start();
    Voltron.cyber.Licou_Up();
  trainer.GetComponent<Trainer>().Starter_Droid_Tuto();
   dash.SetActive(true);
   // Type 5 makes the yes button of the Turo dialog start the trainer tutorial and the tutorial
   // dash.
   speaker_type = 5;
   Invoke("Turo", 3.5f);
  Voltron.cyber.Charged();
  droid.SetActive(true);
  dash.SetActive(true);
  dash.GetComponent<DashBoard>().Play_Dash();
  dash.GetComponent<DashBoard>().Menu_Click();
  came.GetComponent<RoboCam>().Windy();
  Voltron.cyber.Adcounting();
 }

 /// <summary>
 /// Normal start: the trainer droid starts after 0.12 seconds, and the menus are wired and shown
 /// after 2 seconds.
 /// </summary>
 void Inini()
 {
   Invoke("Ini", 2);
   Invoke("SDDRRR", 0.12f);
 }
 void SDDRRR()
 {
   trainer.GetComponent<Trainer>().Starter_Droid();
 }

 /// <summary>
 /// Until this runs, the store, stats and dialog fields are empty, so their buttons must not be
 /// reachable earlier.
 /// </summary>
 void Ini()
 {
  Panel_Start();
  Stat_Start();
  Speaker_Start();
  dash.SetActive(true);
  dash.GetComponent<DashBoard>().OneOn(mainmen);
  dash.GetComponent<DashBoard>().Main_Reset();
 }

/// <summary>
/// Starts a run. Droid, trainer drop, dashboard play and camera start at once; childa 4 makes
/// Off_Childa, one second later, keep the dashboard on and hide the main menu.
/// </summary>
public void System_On()
{
  childa = 4;

  Voltron.cyber.Licou_Up();
  Voltron.cyber.Charged();
  cheater.SetActive(false);
  cheater.SetActive(true);
  droid.SetActive(true);
  
   Invoke("Off_Childa", 1);

  trainer.GetComponent<Trainer>().Play_Drop();

   dash.SetActive(true);

   dash.GetComponent<DashBoard>().Play_Dash();

   dash.GetComponent<DashBoard>().Menu_Click();

   came.GetComponent<RoboCam>().Windy();

   Voltron.cyber.Adcounting();
}

/// <summary>
/// Ends a run. The dashboard shows its death results now, and childa 1 makes On_Childa show the
/// results screen one second later.
/// </summary>
public void System_Off()
{
  childa = 1;
  Voltron.cyber.Drained();
  cheater.SetActive(false);
  cheater.SetActive(true);

  dash.GetComponent<DashBoard>().Pau_Shutup();

  dash.GetComponent<DashBoard>().DeadResults();

  Invoke("On_Childa", 1);
}

/// <summary>
/// Reads childa when it fires, not when it was scheduled. Value 1 shows results, 4 hides results
/// and shows the main menu, 5 hides both results and main menu, and any other value does nothing.
/// </summary>
void On_Childa()
{
  if(childa == 1)
  {
    resulto.SetActive(true);
  }

  if(childa == 4)
  {
    resulto.SetActive(false);
    dash.SetActive(true);
    mainmen.SetActive(true);
  }

  if(childa == 5)
  {
    resulto.SetActive(false);
    dash.SetActive(true);
    mainmen.SetActive(false);
  }
}


/// <summary>
/// Handles only 1 (hide results) and 4 (dashboard on, main menu off); for 5 or any other value it
/// does nothing.
/// </summary>
void Off_Childa()
{
 if(childa == 1)
 {
   resulto.SetActive(false);
 }

 if(childa == 4)
{
  dash.SetActive(true);
  mainmen.SetActive(false);
}
}

public void Result_Done()
{
    dash.GetComponent<DashBoard>().Need_Advice();
}


/// <summary>
/// Leaves the results screen. When MarshalD is true the player returns to the main menu through
/// Done_NO_Tuto. Otherwise the tutorial start of Tututu repeats: childa 5 makes On_Childa hide
/// results and main menu, and the tutorial dialog opens 2.5 seconds later.
/// </summary>
public void Really_Done()
{
  if(Voltron.cyber.MarshalD() == true )
  {
   Done_NO_Tuto();
  }
  else
  {
    childa = 5;
    cheater.SetActive(false);
    cheater.SetActive(true);
  
   Invoke("On_Childa", 1);

    dash.SetActive(true);

   speaker_type = 5;

   Invoke("Turo", 2.5f);

  Voltron.cyber.Licou_Up();
  Voltron.cyber.Charged();
  droid.SetActive(true);
  dash.SetActive(true);
  dash.GetComponent<DashBoard>().Play_Dash();
  dash.GetComponent<DashBoard>().Menu_Click();
  came.GetComponent<RoboCam>().Windy();
  Voltron.cyber.Adcounting();
  }
}


/// <summary>
/// Switches the store to the second page (weapons 4 to 7) and redraws it.
/// </summary>
public void Nextto()
{
 gunpy = 4;
 dash.GetComponent<DashBoard>().Menu_Click();
 Guny();
}

/// <summary>
/// Switches the store back to the first page (weapons 0 to 3) and redraws it.
/// </summary>
public void Backoo()
{
  gunpy = 0;
 dash.GetComponent<DashBoard>().Menu_Click();
 Guny();
}

/// <summary>
/// childa 4 makes On_Childa hide results and show the main menu one second later; the trainer and
/// dashboard reset at once.
/// </summary>
void Done_NO_Tuto()
{
  childa = 4;
  Voltron.cyber.Licou_Up();
  cheater.SetActive(false);
  cheater.SetActive(true);
  Invoke("On_Childa", 1);
  trainer.GetComponent<Trainer>().Starter_Droid_Menu();
  dash.GetComponent<DashBoard>().Menu_Click();
  dash.GetComponent<DashBoard>().Main_Reset();

  Voltron.cyber.Cyve();
}

public GameObject Trai()
{
  return trainer;
} 

/// <summary>
/// Uses the same On_and_Off call as Weapons with the arguments swapped, returning from the store to
/// the main menu.
/// </summary>
public void Back_Menu()
{

 trainer.GetComponent<Trainer>().Starter_Droid_Menu();

   dash.GetComponent<DashBoard>().Main_Reset();
   dash.GetComponent<DashBoard>().On_and_Off(panel, mainmen);
}


public void SoundToggle()
{
  // Negates the stored state from Soun instead of the cached soud. If Soun returns false, soud
  // becomes true and Mute runs; if it returns true, UnMute runs.
  soud = !Voltron.cyber.Soun();
  if(soud)
    {
      dash.GetComponent<DashBoard>().Mute();
    }
    else if(soud == false)
    {
      dash.GetComponent<DashBoard>().UnMute();
    }
}

public void Sound_On()
{
  dash.GetComponent<DashBoard>().UnMute();
}

public void Sound_Off()
{
  dash.GetComponent<DashBoard>().Mute();
}

/// <summary>
/// Shows the pause overlay and stops droid and camera; Volt_UnPause reverses all three.
/// </summary>
public void Volt_Pause()
{
  pau.SetActive(true);
  droid.GetComponent<Droid>()
.Hard_Jam();
 came.GetComponent<RoboCam>().Stick();
}

public void Volt_UnPause()
{
  droid.GetComponent<Droid>().Slippy();
 pau.SetActive(false);
 came.GetComponent<RoboCam>().Slip();
}


/// <summary>
/// Wires the stats panel from child 4. Its first child holds the picture at child 0 then 0, four
/// rows under child 3 (each with an amount at index 0 and a label at index 1), and the equip button
/// label at child 4.
/// </summary>
void Stat_Start()
{
  statsin = transform.GetChild(4).gameObject;
  stats = statsin.transform.GetChild(0).gameObject;

 GameObject stat_rows = stats.transform.GetChild(3).gameObject;

 GameObject damage_row = stat_rows.transform.GetChild(0).gameObject;
 damage_amount = damage_row.transform.GetChild(0).gameObject;
 damage_text = damage_row.transform.GetChild(1).gameObject;
 
 GameObject rate_row = stat_rows.transform.GetChild(1).gameObject;
 rate_amount = rate_row.transform.GetChild(0).gameObject;
 rate_text = rate_row.transform.GetChild(1).gameObject;

 GameObject kills_row = stat_rows.transform.GetChild(2).gameObject;
 kills_amount = kills_row.transform.GetChild(0).gameObject;
 kills_text = kills_row.transform.GetChild(1).gameObject;

 GameObject deaths_row = stat_rows.transform.GetChild(3).gameObject;
 deaths_amount = deaths_row.transform.GetChild(0).gameObject;
 deaths_text = deaths_row.transform.GetChild(1).gameObject;

 weapon_Equip = stats.transform.GetChild(4).gameObject;

 // The panel starts hidden; the Weapon_C handlers open it.
 statsin.SetActive(false);

 stat_image = stats.transform.GetChild(0).GetChild(0).GetComponent<Image>();

equip_step = 0;
}






/// <summary>
/// Wires the store from child 3 and starts on page 0. Images sit under its child 2, prices and
/// selection marks under its child 3, each as two rows of two, so slot 0 is row 0 column 0 and slot
/// 3 is row 1 column 1.
/// </summary>
void Panel_Start()
{
  gunpy = 0;

  panel = transform.GetChild(3).gameObject;

 GameObject p2 = panel.transform.GetChild(2).gameObject;

 GameObject p2r1 = p2.transform.GetChild(0).gameObject;

 GameObject p2r1c1 = p2r1.transform.GetChild(0).gameObject;
 p_0_image = p2r1c1.transform.GetChild(0).gameObject;

 GameObject p2r1c2 = p2r1.transform.GetChild(1).gameObject;
 p_1_image = p2r1c2.transform.GetChild(0).gameObject;

 GameObject p2r2 = p2.transform.GetChild(1).gameObject;

 GameObject p2r2c1 = p2r2.transform.GetChild(0).gameObject;
 p_2_image = p2r2c1.transform.GetChild(0).gameObject;

 GameObject p2r2c2 = p2r2.transform.GetChild(1).gameObject;
 p_3_image = p2r2c2.transform.GetChild(0).gameObject;

 
 

 GameObject p3 = panel.transform.GetChild(3).gameObject;

 GameObject p3r1 = p3.transform.GetChild(0).gameObject;
 GameObject p3r1c1 = p3r1.transform.GetChild(0).gameObject;
 p_0_price = p3r1c1.transform.GetChild(0).gameObject;
 p_0_selected = p3r1c1.transform.GetChild(1).gameObject;

 GameObject p3r1c2 = p3r1.transform.GetChild(1).gameObject;
 p_1_price = p3r1c2.transform.GetChild(0).gameObject;
 p_1_selected = p3r1c2.transform.GetChild(1).gameObject;

 GameObject p3r2 = p3.transform.GetChild(1).gameObject;
 GameObject p3r2c1 = p3r2.transform.GetChild(0).gameObject;
 p_2_price = p3r2c1.transform.GetChild(0).gameObject;
 p_2_selected = p3r2c1.transform.GetChild(1).gameObject;

 GameObject p3r2c2 = p3r2.transform.GetChild(1).gameObject;
 p_3_price = p3r2c2.transform.GetChild(0).gameObject;
 p_3_selected = p3r2c2.transform.GetChild(1).gameObject;

 string g1 =  Voltron.cyber.G1_UI_Price_Check();
 string g2 = Voltron.cyber.G2_UI_Price_Check();
 string g3 = Voltron.cyber.G3_UI_Price_Check();

 // Slot 0 shows "+" until Guny_1 writes its own price text.
 p_0_image.GetComponent<Image>().sprite = Voltron.cyber.g_0_Image;
 p_0_price.GetComponent<Text>().text = "+";

 p_1_image.GetComponent<Image>().sprite = Voltron.cyber.g_1_Image;
 p_1_price.GetComponent<Text>().text = g1;

 p_2_image.GetComponent<Image>().sprite = Voltron.cyber.g_2_Image;
 p_2_price.GetComponent<Text>().text = g2;

 p_3_image.GetComponent<Image>().sprite = Voltron.cyber.g_3_Image;
 p_3_price.GetComponent<Text>().text = g3;





 // Store back button at child 4. It is hidden while stats are open and restored by Back_Weapon and
 // the dialog buttons.
 panel_Bac = panel.transform.GetChild(4).gameObject;
}

void Pan_Back_OFF()
{
  panel_Bac.SetActive(false);
}

void Pan_Back_On()
{
  panel_Bac.SetActive(true);
}

/// <summary>
/// Opens the store on whatever page gunpy holds. Back_Menu leaves gunpy unchanged, so a store left
/// on page two reopens on page two.
/// </summary>
public void Weapons()
{
dash.GetComponent<DashBoard>().On_and_Off(mainmen, panel);
dash.GetComponent<DashBoard>().Menu_Click();
  Guny();
}



void Guny()
{
  if(gunpy == 0)
  {
    Guny_1();
  }

  if(gunpy == 4)
  {
    Guny_2();
  }
}


/// <summary>
/// Clears all four marks, then marks the slot that matches the saved gun; if the saved gun is 4 to
/// 7, no mark shows on this page. Prices and images are read again each time, so purchases show up
/// on redraw.
/// </summary>
void Guny_1()
{
     p_0_selected.SetActive(false);
     p_1_selected.SetActive(false);
     p_2_selected.SetActive(false);
     p_3_selected.SetActive(false);

    guntype = Voltron.cyber.Get_Gunner();

    if(guntype == 0)
    {
       p_0_selected.SetActive(true);
    }

     if(guntype == 1)
     {
       p_1_selected.SetActive(true);
     }

     if(guntype == 2)
     {
       p_2_selected.SetActive(true);
     }

     if(guntype == 3)
     {
       p_3_selected.SetActive(true);
     }
     

     string g0 = Voltron.cyber.G0_UI_Price_Check();
     string g1 =  Voltron.cyber.G1_UI_Price_Check();
     string g2 = Voltron.cyber.G2_UI_Price_Check();
     string g3 = Voltron.cyber.G3_UI_Price_Check();

     p_0_image.GetComponent<Image>().sprite = Voltron.cyber.G0_UI_Image();
     
     p_0_price.GetComponent<Text>().text = g0;

     p_1_image.GetComponent<Image>().sprite = Voltron.cyber.G1_UI_Image();
     p_1_price.GetComponent<Text>().text = g1;

     p_2_image.GetComponent<Image>().sprite = Voltron.cyber.G2_UI_Image();
     p_2_price.GetComponent<Text>().text = g2;

     p_3_image.GetComponent<Image>().sprite = Voltron.cyber.G3_UI_Image();
     p_3_price.GetComponent<Text>().text = g3;

     trainer.GetComponent<Trainer>().ArmSet();
}

/// <summary>
/// Same as Guny_1 for weapons 4 to 7: gun 4 marks slot 0 and gun 7 marks slot 3.
/// </summary>
void Guny_2()
{
    p_0_selected.SetActive(false);
     p_1_selected.SetActive(false);
     p_2_selected.SetActive(false);
     p_3_selected.SetActive(false);

    guntype = Voltron.cyber.Get_Gunner();

    if(guntype == 4)
    {
       p_0_selected.SetActive(true);
    }

     if(guntype == 5)
     {
       p_1_selected.SetActive(true);
     }

     if(guntype == 6)
     {
       p_2_selected.SetActive(true);
     }

     if(guntype == 7)
     {
       p_3_selected.SetActive(true);
     }

     string g0 = Voltron.cyber.G4_UI_Price_Check();
     string g1 =  Voltron.cyber.G5_UI_Price_Check();
     string g2 = Voltron.cyber.G6_UI_Price_Check();
     string g3 = Voltron.cyber.G7_UI_Price_Check();

     p_0_image.GetComponent<Image>().sprite = Voltron.cyber.G4_UI_Image();
     
     p_0_price.GetComponent<Text>().text = g0;

     p_1_image.GetComponent<Image>().sprite = Voltron.cyber.G5_UI_Image();
     p_1_price.GetComponent<Text>().text = g1;

     p_2_image.GetComponent<Image>().sprite = Voltron.cyber.G6_UI_Image();
     p_2_price.GetComponent<Text>().text = g2;

     p_3_image.GetComponent<Image>().sprite = Voltron.cyber.G7_UI_Image();
     p_3_price.GetComponent<Text>().text = g3;

     trainer.GetComponent<Trainer>().ArmSet();
}


/// <summary>
/// Slot 0 handler. It picks weapon 0 on page one or weapon 4 on page two and fills the stats panel
/// with that weapon's picture, damage, Coil value, kills and deaths. It resets equip_step so the
/// next equip press starts with the ownership check, and it hides the store back button.
/// </summary>
public void Weapon_C0()
{
  if(gunpy == 0)
  {
  dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 0;
  
  stat_image.sprite = Voltron.cyber.G0_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_0_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_0_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_0_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_0_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");

  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");

  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }

  if(gunpy == 4)
  {
    dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 4;
  
  stat_image.sprite = Voltron.cyber.G4_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_4_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_4_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_4_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_4_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }
  
}
/// <summary>
/// Same as Weapon_C0 for slot 1, meaning weapon 1 or weapon 5.
/// </summary>
public void Weapon_C1()
{
  if(gunpy == 0)
  {
  dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 1;
  
  stat_image.sprite = Voltron.cyber.G1_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_1_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_1_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_1_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_1_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }

  if(gunpy == 4)
  {
    dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 5;
  
  stat_image.sprite = Voltron.cyber.G5_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_5_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_5_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_5_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_5_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }
}
/// <summary>
/// Same as Weapon_C0 for slot 2, meaning weapon 2 or weapon 6.
/// </summary>
public void Weapon_C2()
{
  if(gunpy == 0)
  {
    dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 2;
  
  stat_image.sprite = Voltron.cyber.G2_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_2_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_2_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_2_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_2_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }

  if(gunpy == 4)
  {
  dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 6;
  
  stat_image.sprite = Voltron.cyber.G6_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_6_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_6_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_6_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_6_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }
  
}
/// <summary>
/// Same as Weapon_C0 for slot 3, meaning weapon 3 or weapon 7.
/// </summary>
public void Weapon_C3()
{
  if(gunpy == 0)
  {
  dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 3;
  
  stat_image.sprite = Voltron.cyber.G3_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_3_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_3_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_3_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_3_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }

  if(gunpy == 4)
  {
  dash.GetComponent<DashBoard>().OneOn(statsin);

  equip_step = 0;

  guntype = 7;
  
  stat_image.sprite = Voltron.cyber.G7_UI_Image();
  damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_7_Damage();
  damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDA");
  rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_7_Coil();
  rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGR");
  kills_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_7_Kills();
  kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGK");
  deaths_amount.GetComponent<Text>().text = ""+Voltron.cyber.G_7_Deaths();
  deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDT");
  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WEQ");
  dash.GetComponent<DashBoard>().Menu_Click();

  Pan_Back_OFF();
  }
}

/// <summary>
/// The same button goes through stages by equip_step, which rises by one after every press. At
/// stage 0, Stat_Check equips an owned weapon or turns the panel into a price summary. At stage 1,
/// Rich buys. Above 1, Speaker_Broke_Weapon opens.
/// </summary>
public void Equip_Weapon()
{
  dash.GetComponent<DashBoard>().Menu_Click();
  if(equip_step > 1)
  {
    Broke();
  }
  if(equip_step == 0)
  {
    Stat_Check();
  }
  // Checked after Stat_Check may have changed equip_step. Stat_Final's 2 and Back_Weapon's 0 both
  // keep this branch from also running in the same press.
  if(equip_step == 1)
  {
    Rich();
  }
  
  // Example: money 600 and price 500 leave stage 1 after the first press, so the second press
  // buys. Money 300 sets 2, which becomes 3 here, so the next press opens the broke dialog. An
  // owned weapon goes through Back_Weapon's 0 and ends at 1.
  equip_step = equip_step +1;
}

/// <summary>
/// Buys the weapon named by guntype, then opens the success dialog and redraws the current store
/// page so the new price and mark appear.
/// </summary>
void Rich()
{

  if(guntype == 0)
  {
    Voltron.cyber.G_0_Buy();
  }

  if(guntype == 1)
  {
    Voltron.cyber.G_1_Buy();
  }

  if(guntype == 2)
  {
    Voltron.cyber.G_2_Buy();
  }

  if(guntype == 3)
  {
    Voltron.cyber.G_3_Buy();
  }

  if(guntype == 4)
  {
    Voltron.cyber.G_4_Buy();
  }

  if(guntype == 5)
  {
    Voltron.cyber.G_5_Buy();
  }

  if(guntype == 6)
  {
    Voltron.cyber.G_6_Buy();
  }

  if(guntype == 7)
  {
    Voltron.cyber.G_7_Buy();
  }


  Speaker_After_WeaponBuy();

  Guny();
}

void Broke()
{
  Speaker_Broke_Weapon();
}


/// <summary>
/// Asks Voltron whether the chosen weapon is opened. If it is, Gun_Setter equips it, the stats
/// close and the page redraws so the mark moves; if not, Stat_Final shows the purchase summary
/// instead.
/// </summary>
void Stat_Check()
{
  bool check = false;

  if(guntype == 0)
  {
    check = Voltron.cyber.G0_UI_Opened();
  }

  if(guntype == 1)
  {
    check = Voltron.cyber.G1_UI_Opened();
  }

  if(guntype == 2)
  {
    check = Voltron.cyber.G2_UI_Opened();
  }

  if(guntype == 3)
  {
    check = Voltron.cyber.G3_UI_Opened();
  }

  if(guntype == 4)
  {
    check = Voltron.cyber.G4_UI_Opened();
  }

  if(guntype == 5)
  {
    check = Voltron.cyber.G5_UI_Opened();
  }

  if(guntype == 6)
  {
    check = Voltron.cyber.G6_UI_Opened();
  }

  if(guntype == 7)
  {
    check = Voltron.cyber.G7_UI_Opened();
  }
  

  if(check == false)
  {
    Stat_Final();
  }

  if(check == true)
  {
    Voltron.cyber.Gun_Setter(guntype);
    Back_Weapon();
    Guny();
  }
}




/// <summary>
/// Reuses the four stat rows for a purchase: price in the damage row, FeatherDuster in the rate
/// row, a localized term in the kills row, and FeatherDuster minus price in the deaths row. The
/// equip label becomes the buy term.
/// </summary>
void Stat_Final()
{
  int bank = 0;

  weapon_Equip.GetComponent<I2.Loc.Localize>().SetTerm("WBuy");

  if(guntype == 0)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G0_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    // Copies the text that SetTerm("CNah") just wrote into the amount field before the label gets
    // its own term, so this depends on SetTerm filling the Text at once.
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
     bank = Voltron.cyber.FeatherDuster() - Voltron.cyber.G0_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 1)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G1_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G1_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 2)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G2_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
    bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G2_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 3)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G3_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
     bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G3_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 4)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G4_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G4_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 5)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G5_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G5_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 6)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G6_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G6_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  if(guntype == 7)
  {
    damage_amount.GetComponent<Text>().text = ""+Voltron.cyber.G7_UI_Price();
    damage_text.GetComponent<I2.Loc.Localize>().SetTerm("WGP");
    rate_amount.GetComponent<Text>().text = ""+Voltron.cyber.FeatherDuster();
    rate_text.GetComponent<I2.Loc.Localize>().SetTerm("WGC");
    kills_text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
    kills_amount.GetComponent<Text>().text = ""+kills_text.GetComponent<Text>().text;
kills_text.GetComponent<I2.Loc.Localize>().SetTerm("WGU");
bank =  Voltron.cyber.FeatherDuster() - Voltron.cyber.G7_UI_Price();
    deaths_amount.GetComponent<Text>().text = ""+bank;
    deaths_text.GetComponent<I2.Loc.Localize>().SetTerm("WGDD");
  }

  // A negative balance, for example 300 minus 500 giving -200, sets stage 2. Equip_Weapon then
  // never reaches Rich, and the next press opens Speaker_Broke_Weapon.
  if(bank < 0)
  {
    equip_step = 2;
  }

}

/// <summary>
/// Closes the stats panel, restores the store back button and resets the equip stage for the next
/// pick.
/// </summary>
public void Back_Weapon()
{
  equip_step = 0;


  dash.GetComponent<DashBoard>().OneOff(statsin);

  Pan_Back_On();
}



//Some Speaker Pts

void Speaker_Start()
{
 // Wires the dialog from child 6. Its box at index 0 holds the header at 0, main text at 1 and
 // buttons at 2, where yes is button 0 and no is button 1, each with its label as first child.
 speaker = transform.GetChild(6).gameObject;

 GameObject speaker_box = speaker.transform.GetChild(0).gameObject;
 speaker_header = speaker_box.transform.GetChild(0).gameObject;
 speaker_maintext = speaker_box.transform.GetChild(1).gameObject;

 GameObject speaker_buttons = speaker_box.transform.GetChild(2).gameObject;

 speaker_yes = speaker_buttons.transform.GetChild(0).gameObject;
 speaker_yes_Text = speaker_yes.transform.GetChild(0).gameObject;

 speaker_no = speaker_buttons.transform.GetChild(1).gameObject;
 speaker_no_Text = speaker_no.transform.GetChild(0).gameObject;

}

/// <summary>
/// Swaps the stats panel for a success dialog with only a continue button. For guntype 4 to 7 no
/// branch matches, so the header keeps its previous text.
/// </summary>
void Speaker_After_WeaponBuy()
{
   dash.GetComponent<DashBoard>().On_and_Off(statsin, speaker);
   
   speaker_type = 1;

   if(guntype == 0)
   {
     speaker_header.GetComponent<Text>().text = "(";
   }

   if(guntype == 1)
   {
     speaker_header.GetComponent<Text>().text = "(";
   }

   if(guntype == 2)
   {
     speaker_header.GetComponent<Text>().text = ")";
   }

   if(guntype == 3)
   {
     speaker_header.GetComponent<Text>().text = ")";
   } 

  speaker_yes.SetActive(true);
  speaker_no.SetActive(false);

  speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("Cont");
  speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("Congragun");
}

/// <summary>
/// Public entry that opens the same one-button dialog with the ExpUp text. Type 1 means yes just
/// closes it.
/// </summary>
public void EXP_UP()
{
  dash.GetComponent<DashBoard>().On_and_Off(statsin, speaker);
   
   speaker_type = 1;

     speaker_header.GetComponent<Text>().text = "*****";

  speaker_yes.SetActive(true);
  speaker_no.SetActive(false);

  speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("Cont");
  speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("ExpUp");
}

/// <summary>
/// Type 2 makes yes start the in-app purchase through Do_IAP; the no button closes the dialog.
/// </summary>
void Speaker_Broke_Weapon()
{
   dash.GetComponent<DashBoard>().On_and_Off(statsin, speaker);

   speaker_type = 2;

   if(guntype == 0)
   {
     speaker_header.GetComponent<Text>().text = "(";
   }

   if(guntype == 1)
   {
     speaker_header.GetComponent<Text>().text = "(";
   }

   if(guntype == 2)
   {
     speaker_header.GetComponent<Text>().text = ")";
   }

   if(guntype == 3)
   {
     speaker_header.GetComponent<Text>().text = ")";
   } 

  speaker_yes.SetActive(true);
  speaker_no.SetActive(true);

  speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("CYa");
speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");

speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("CBroke");
}

/// <summary>
/// speaker_type stays 2, but the yes button is hidden, so only the no button, which closes the
/// dialog, can be pressed while the purchase runs.
/// </summary>
void Do_IAP()
{
 Speak_On();

 speaker_header.GetComponent<Text>().text = "$";

 speaker_yes.SetActive(false);
 speaker_no.SetActive(true);

speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CBac");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IConnect");



// The purchase starts only after the waiting text is on screen.
GetComponent<Purchaser>().BuyConsumable();
}

/// <summary>
/// Same box as Do_IAP with the success text and a continue label on the closing button.
/// </summary>
public void Purchase_Worked()
{
  Speak_On();

 speaker_header.GetComponent<Text>().text = "$"; 

 speaker_yes.SetActive(false);
 speaker_no.SetActive(true);

speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("Cont");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IConnectW");
}

/// <summary>
/// Same box as Do_IAP with the failure text.
/// </summary>
public void Purchase_Failed()
{
  Speak_On();

 speaker_header.GetComponent<Text>().text = "$";

 speaker_yes.SetActive(false);
 speaker_no.SetActive(true);

 speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CBac");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IConnectF");
}

public void Speaker_Yes()
{
    // Types 3 and 4 set speaker_type to 1 through Thankings. The type 1 check has already run by
    // then, so the thank-you dialog stays open instead of closing in the same press.
    if(speaker_type == 1)
    {
      Speaker_No();
    }

    if(speaker_type == 2)
    {
      Do_IAP();
    }

    if(speaker_type == 3)
    {
      YesRate();
    }

    if(speaker_type == 4)
    {
       YesShare();
    }

     if(speaker_type == 5)
    {
      trainer.GetComponent<Trainer>().Tutor_Trainer();
      dash.GetComponent<DashBoard>().Play_Dash_Tuto();
      Speaker_No();
    }

    // Restores the store back button after every yes press, whatever opened the dialog.
    Pan_Back_On();
    
    dash.GetComponent<DashBoard>().Menu_Click();
}

/// <summary>
/// Closes the dialog and restores the store back button.
/// </summary>
public void Speaker_No()
{
   dash.GetComponent<DashBoard>().OneOff(speaker);
   Pan_Back_On();
}


void Speak_On()
{
  dash.GetComponent<DashBoard>().OneOn(speaker);
}


void Do_Rate()
{
 Speak_On();

 speaker_header.GetComponent<Text>().text = "][";

 speaker_yes.SetActive(true);
 speaker_no.SetActive(true);

speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("CYa");
speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IRate");
}
void Do_Share()
{
 Speak_On();

 speaker_header.GetComponent<Text>().text = "*****";

 speaker_yes.SetActive(true);
 speaker_no.SetActive(true);

speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("CYa");
speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IShare");
}


/// <summary>
/// The yes label is set even though the yes button is hidden, so only the no button can close the
/// thank-you.
/// </summary>
void Do_Thank()
{
Speak_On();

 speaker_header.GetComponent<Text>().text = "][";

 speaker_yes.SetActive(false);
 speaker_no.SetActive(true);

speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("CYa");
speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("IThank");
}

/// <summary>
/// Tutorial prompt with only a continue button; with speaker_type 5 set by its callers, yes starts
/// the trainer tutorial.
/// </summary>
void Turo()
{
Speak_On();

 speaker_header.GetComponent<Text>().text = "@";

 speaker_yes.SetActive(true);
 speaker_no.SetActive(false);

speaker_yes_Text.GetComponent<I2.Loc.Localize>().SetTerm("Cont");
speaker_no_Text.GetComponent<I2.Loc.Localize>().SetTerm("CNah");
speaker_maintext.GetComponent<I2.Loc.Localize>().SetTerm("Tuto");

}

public void ToRate()
{
  // An ad shows only when Deaths_Return is above 5 and AdcountReturn is above 2. For example, 6
  // deaths with a count of 3 reach Adlocker; 5 deaths or a count of 2 do not.
  if(Voltron.cyber.Deaths_Return() > 5)
  {
 BeforeRate();
  }
}

 void BeforeRate()
{
   if(Voltron.cyber.AdcountReturn() > 2)
   {
     Adlocker();
   } 
}

 void Adlocker()

{
 // Flipped before the check, so calls alternate type two, type one, type two. Both branches reset
 // the ad count, so the next ad needs the count to pass 2 again.
 adlock = !adlock;
 
 if(adlock)
 {
   GetComponent<Ads>().DoAdsTypeTwo();
   Voltron.cyber.AdReset();
 }
 

 if(adlock == false)
 {
   GetComponent<Ads>().DoAdsTypeOne();
   Voltron.cyber.AdReset();
 }
}

/// <summary>
/// Offers rating until Rated returns true, then offers sharing only while ReShare returns false.
/// </summary>
void R_Before_S()
{
 if( Voltron.cyber.Rated() == false)
 {
   Ratings();
 }
 else
 {
   Sharing();
 }
}

 void Sharing()
 {
   if( Voltron.cyber.ReShare() == false)
   {
     Sharings();
   }
 }
void Sharings()
{
  speaker_type = 4;
  Do_Share();
} 

void Ratings()
{
  speaker_type = 3;
  Do_Rate();
}


/// <summary>
/// Opens the andrate link, records the rating through Rating, then replaces the dialog with the
/// thank-you.
/// </summary>
public void YesRate()
{
  Application.OpenURL(andrate);

  Voltron.cyber.Rating();
// finnised the rating section
  Thankings();
}

/// <summary>
/// Opens the tweet link, records the share through Shared, then replaces the dialog with the
/// thank-you.
/// </summary>
public void YesShare()
{
   Application.OpenURL(tweet);

  Voltron.cyber.Shared();
  Thankings();
}

/// <summary>
/// Type 1 means a later yes press simply closes this dialog.
/// </summary>
void Thankings()
{
    speaker_type = 1;
    Do_Thank();
}
 /// <summary>
 /// Passes a fixed amount of 250 to the dashboard's Bit_It_Up.
 /// </summary>
 void Pay_250()
 {
   dash.GetComponent<DashBoard>().Bit_It_Up(250);
 }

public void The_RESSEETTAA()
{
}
}
