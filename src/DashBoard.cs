/*
 * Runs an in-match HUD and a post-match results panel built from UI objects that Awake finds by
 * child index. During play, BitUp, Glockeed, Chokeed, Gloc_Pair, Life_Level, Panel_Blinking and
 * Dangerous update counters and start Invoke or InvokeRepeating timers that flip colours until a
 * scheduled stop method cancels them. FixedUpdate eases whichever transform nowT holds toward the
 * scale (fon, lon, 1), so OneOn, OneOff, Life_Line, Life_Level and the XP methods animate simply
 * by changing those shared fields. DeadResults starts a timed chain, ARI to ARII to ARIII to
 * ARIIII to Cont_Up, that counts kills and coins up, awards XP and records high scores through
 * Voltron.cyber. Awake must finish before any public method is called, since the UI references
 * stay null until then.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using I2.Loc;
using UnityStandardAssets.CinematicEffects;

public class DashBoard : MonoBehaviour {

//-------------------   Main Pieces of UI

	Text counter_text,kills,coins,pause;
	Image lp,rp,reallife;
	GameObject paus,conti,realG, the_real, coincounter, came,  holer;
	/// <summary>
	/// coin is the number on screen and bcoin the target that Cointin and Cointin_Main count it up
	/// to; kill counts this match's kills.
	/// </summary>
	int coin,bcoin,kill;

	AudioSource coinsound;
	AudioClip soundcoin,soundcoinH,menuclick,uigrow,uishrink;

	AudioSource trai_Source,vot_Source,mas_Source;

//------------------- Hitel/Combo

	GameObject hitel,hando;
	Text comboo,cumhands;

	/// <summary>
	/// Gates Glockeed and Chokeed; Imp_Drop sets it and Imp_Reset clears it.
	/// </summary>
	bool imp;
	/// <summary>
	/// cumint is the combo length shown in comboo; comba counts combo hits not yet added to bcoin
	/// by Flush_Glock.
	/// </summary>
	int cumint;
	/// <summary>
	/// The two colours that Combo_Blinker, Perf_Blinker, Chookiiing and DangBling alternate between
	/// on each tick.
	/// </summary>
	Color hbo,hbf;
	bool hitblinker;

//----------------Dangernumber

	bool dangerboool;
	GameObject dangerLevel;
	Text dangernumber;

//---------------Typey  FASTIN  |   SLOWOUT  
	Color bland,fab;
	Color cbo,cbf;
	Color lbo,lbf;
	Color pdbo,pdbf;
	/// <summary>
	/// Each flag flips on every tick of its blink method to choose between the matching pair of
	/// colours above.
	/// </summary>
	bool cblinker,lblinker,pblinker;

//---------------Afterlife

	GameObject afterresu;
	Text afterkills,aftercoins,afterkillsH,aftercoinsH;
	/// <summary>
	/// Loaded from Advice_Int in DeadResults; Need_Advice sets it to -1 after showing the advice
	/// image, so the next call closes the panel instead.
	/// </summary>
	int advice_continue;
	string advice_Term;
	GameObject advisor,advice_image,advice_image_child;
	Sprite culp_1,culp_2;
	bool culpy;
	/// <summary>
	/// a-prefixed values are the numbers on screen during the count-up, ab-prefixed values are
	/// their final targets, and H marks the high-score columns.
	/// </summary>
	int acoin,abcoin,akill,abkill,acoinH,abcoinH,akillH,abkillH;

//---------------Switcheroo

	Transform nowT;
	/// <summary>
	/// laterG is the object DownHill deactivates; stacG is the object Ton shows.
	/// </summary>
	GameObject laterG, stacG;
	float lon;
	float fon;
	GameObject moda;
	public AudioMixerSnapshot mute;
	public AudioMixerSnapshot d;
	/// <summary>
	/// quaternote is 60/128 = 0.46875 s, which m_fastin uses as the mixer snapshot transition time;
	/// m_slowout is twelve of those, 5.625 s.
	/// </summary>
	float bpm = 128,quaternote;
	float m_fastin;
	float m_slowout;
	int m_channels;

//--------------COmbabnber
	int comba;
	/// <summary>
	/// Divisor Life_Level uses to turn raw health into a 0 to 1 bar, loaded from R_Health in
	/// Dash_Reset, so Dash_Reset must run before Life_Level.
	/// </summary>
	float robolifeLimit;
	/// <summary>
	/// Public copies of the match results, written in DeadResults.
	/// </summary>
	public int killsinMatch;
	public int killsfromHighScore;
	public int coinsfromMatch;
	public int coinsfromHigScore;

//---------------XP UP YouGo

	Text xp;
	Transform exp_len;
	GameObject xxp;
	Transform strengthform, powerform;
	Text pwt;
	Text dft;

//---------------Go
	void OnEnable(){
		// Clears every pending Invoke on this component, so blink loops and delayed steps from an
		// earlier activation stop.
		CancelInvoke ();
		Starti();
	}

	/// <summary>
	/// Every lookup below depends on the child order in the hierarchy; reordering siblings changes
	/// which object each field gets.
	/// </summary>
	void Awake(){
		GameObject vil = GameObject.FindGameObjectWithTag("Voltron");
		holer  = GameObject.FindGameObjectWithTag("Hole");

		moda = transform.parent.gameObject;
		afterresu = moda.transform.GetChild(1).gameObject;
		GameObject scores = afterresu.transform.GetChild(2).GetChild(0).gameObject;
		conti = afterresu.transform.GetChild(4).gameObject;
			advisor = afterresu.transform.GetChild(5).GetChild(1).gameObject;
			advice_image = afterresu.transform.GetChild(8).gameObject;
			advice_image_child = advice_image.transform.GetChild(0).gameObject;
			
			afterkills = scores.transform.GetChild(0).GetComponent<Text>();
			aftercoins = scores.transform.GetChild(1).GetComponent<Text>();
			afterkillsH = scores.transform.GetChild(2).GetComponent<Text>();
			aftercoinsH = scores.transform.GetChild(3).GetComponent<Text>();

				xxp = afterresu.transform.GetChild(9).gameObject;	
				exp_len = xxp.transform.GetChild(0).GetChild(0);

				xp = xxp.transform.GetChild(1).GetComponent<Text>();

		coincounter = transform.GetChild(7).gameObject;
		counter_text = coincounter.GetComponent<Text>();
				strengthform = coincounter.transform.GetChild(0).GetChild(0);
				powerform = coincounter.transform.GetChild(1).GetChild(0);

			dft = coincounter.transform.GetChild(2).GetComponent<Text>();

			pwt = coincounter.transform.GetChild(3).GetComponent<Text>();
		
		kills = transform.GetChild(1).GetComponent<Text>();
		coins = transform.GetChild(2).GetComponent<Text>();
		pause = transform.GetChild(3).GetComponent<Text>();

		lp = transform.GetChild(4).GetComponent<Image>();

		rp = transform.GetChild(5).GetComponent<Image>();
		
		paus = transform.GetChild(6).gameObject;
		paus.SetActive(false);

		coinsound = GetComponent<AudioSource>();
		soundcoin = Voltron.cyber.soundcoin;
		soundcoinH = Voltron.cyber.soundcoinH ;
		menuclick = Voltron.cyber.menuclick;
		uigrow = Voltron.cyber.uigrow;
		uishrink = Voltron.cyber.uishrink;

		realG = transform.GetChild(0).gameObject;
		the_real = realG.transform.GetChild(0).gameObject;
		hitel = realG.transform.GetChild(1).gameObject;
		comboo = realG.transform.GetChild(2).GetComponent<Text>();
		hando = realG.transform.GetChild(3).gameObject;
		cumhands = hando.GetComponent<Text>();
		dangerLevel = realG.transform.GetChild(4).gameObject;
			dangernumber = dangerLevel.transform.GetChild(0).GetComponent<Text>();

		reallife = the_real.GetComponent<Image>();
					
				// Color is a struct whose default has all channels at zero, so each colour is
				// built by setting all four channels.
				cbo.a = 1f;
				cbo.g = 0f;
				cbo.b= .73f;
				cbo.r = 1f;

				cbf.a = 1f;
				cbf.g = 0f;
				cbf.b = 1f;
				cbf.r = 0f;

				hbo.a = 1f;
				hbo.g = 0f;
				hbo.b= .73f;
				hbo.r = 1f;

				hbf.a = 1f;
				hbf.g = 0f;
				hbf.b = 0f;
				hbf.r = 0f;

				lbo.a = 1f;
				lbo.g = 0f;
				lbo.b= .73f;
				lbo.r = 1f;

				lbf.a = 1f;
				lbf.g = .65f;
				lbf.b = 1f;
				lbf.r = .8f;

				pdbo.a = 1f;
				pdbo.g = .69f;
				pdbo.b = .69f;
				pdbo.r = .69f;

				pdbf.a = 1f;
				pdbf.g = 0f;
				pdbf.b = 1f;
				pdbf.r = 0f;
			
			rp.color = pdbf;
			lp.color = pdbf;
			reallife.color = lbo;
			realG.SetActive(false);


				// With nowT pointed at the_real at the end of Awake, this keeps the life bar at
				// full width.
				fon=1f;

	quaternote = (60/bpm);
		m_fastin = quaternote;
		m_slowout = 12*quaternote;
		Get_Sourc();
		// If Soun() returns true, the muted snapshot is applied and SoundOff called; otherwise the
		// other snapshot and SoundOn, each blended over m_fastin seconds.
		if(vil.GetComponent<Voltron>().Soun()){
					mute.TransitionTo(m_fastin);
					vil.GetComponent<Voltron>().SoundOff();

		}else{
					d.TransitionTo(m_fastin);

					vil.GetComponent<Voltron>().SoundOn();
		}

		// Gives FixedUpdate a target from the start, before any other method retargets nowT.
		nowT = the_real.transform;
		
	}	
	
	void Starti(){
		kill = 0;
	}
	

	/// <summary>
	/// The match HUD resets after one second, or two seconds in the tutorial variant.
	/// </summary>
	public void Play_Dash(){
		Invoke("Dash_Reset",1);
	}
	public void Play_Dash_Tuto(){
		Invoke("Dash_Reset",2);
	}
	/// <summary>
	/// Zeroes the match counters, shows the in-match HUD, resets the life bar to full through
	/// Life_Line, loads the health divisor and clears the danger, blink and combo states.
	/// </summary>
	void Dash_Reset () {
		kills.enabled = true;
		pause.enabled = true;

		coin = 0;
		bcoin = 0;
		kill = 0;
		counter_text.text = "!!!";
		kills.text = ""+kill;
		coins.text = ""+coin;

		coinsound.clip = soundcoin;

		lp.color = pdbo;
		rp.color = pdbo;
		lp.sprite = Voltron.cyber.ld;
		rp.sprite = Voltron.cyber.rd;
		pause.text = "|";
		kills.color = Color.black;
		pause.color = Color.black;

		Voltron.cyber.Current_Bits_Reset();

		realG.SetActive(true);

		Life_Line(the_real);

		paus.SetActive(true);
		coincounter.SetActive(false);

		cumint = 0;

		robolifeLimit = Voltron.cyber.R_Health();

		DangDone();
		L_B_D();
		PD_B_D();
		Reset_Glocker();
	}

	/// <summary>
	/// Menu state: coin and bcoin both come from FeatherDuster, so the coin number appears at once
	/// with no count-up.
	/// </summary>
	public void Main_Reset(){

		kills.enabled = false;
		pause.enabled = false;

		bcoin = Voltron.cyber.FeatherDuster();
		coin = Voltron.cyber.FeatherDuster();
		counter_text.text = ""+ Voltron.cyber.Killer();
		kills.text = "@";
		coins.text = ""+coin;
		pause.text = "$";
	

		coinsound.clip = soundcoin;
		counter_text.color = lbo;

		coins.color = lbo;
		lp.color = pdbo;
		rp.color = pdbo;
		lp.sprite = Voltron.cyber.lmd;
		rp.sprite = Voltron.cyber.rmd;
		Voltron.cyber.Current_Bits_Reset();
		kills.color = Color.black;
		pause.color = Color.black;

		realG.SetActive(false);
		coincounter.SetActive(true);

		MainXP();
		L_B_D();
		PD_B_D();



	}

	void FixedUpdate () {

		// The lerp factor is 9 times the fixed step, so at a 0.02 s step each call closes 18% of
		// the remaining gap.
		nowT.localScale  = Vector3.Lerp(nowT.localScale, new Vector3(fon,lon,1), 9 * Time.deltaTime);
		
	}
	/// <summary>
	/// Called every 0.05 s by BitUp and adds one coin per tick with a sound and a colour flip; a
	/// gap of 5 takes 5 ticks, about 0.25 s, then it cancels itself.
	/// </summary>
	void Cointin(){
		if(coin<bcoin){
		coin++;
		coins.text = ""+coin;
		coinsound.Play();
		Coin_Blink();
		}else{
		cblinker = false;
		coins.color = cbo;
		CancelInvoke("Cointin");	
		}
	}

	void Coin_Blink(){
	 cblinker = !cblinker;
	 	if(cblinker){
			coins.color = cbo;	
		}else{
			coins.color = cbf; 
		}
	}
	void Life_Blink(){
	 lblinker = !lblinker;
	 	if(lblinker){
			reallife.color = lbo;
		}else{
			reallife.color = lbf; 
		}
	}
	/// <summary>
	/// Stops the life blink and puts lbo back to its Awake colour.
	/// </summary>
	void L_B_D(){
		CancelInvoke("Life_Blink");

		lbo.a = 1f;
		lbo.g = 0f;
		lbo.b= .73f;
		lbo.r = 1f;
		reallife.color = lbo;

		CancelInvoke("Life_Blink");
	}

	/// <summary>
	/// Health 60 with limit 120 gives 0.5, so the blink is stopped by L_B_D after 1.5 s; 30/120 =
	/// 0.25 is not above 0.25, so the blink keeps going with no scheduled stop. Zero or less
	/// becomes 0.001, so the bar stays a sliver, and Drained is called.
	/// </summary>
	public void Life_Level(float lev){
		lev = lev/robolifeLimit;
		CancelInvoke("Life_Blink");
		counter_text.color = lbo;
			if(lev<=0){
			lev = .001f;
			Voltron.cyber.Drained();
			}
			if(lev>.25){
					Invoke("L_B_D",1.5f);
			}
			fon = lev;
			InvokeRepeating("Life_Blink",0,.08f);
		
	}

		void Panel_Blink(){
		 pblinker = !pblinker;
	 	if(pblinker){
			lp.color = pdbo;
			rp.color = pdbo;
		}else{
			lp.color = pdbf;
			rp.color = pdbf;
		}
	}

	/// <summary>
	/// Stops the panel blink and puts pdbo back to its grey after Panel_Blinking turned it red.
	/// </summary>
	void PD_B_D(){
		CancelInvoke("Panel_Blink");

		pdbo.a = 1f;
		pdbo.g = .69f;
		pdbo.b = .69f;
		pdbo.r = .69f;

		lp.color = pdbo;
		rp.color = pdbo;

		
	}

	/// <summary>
	/// Turns pdbo red and flips the panels every 0.05 s until PD_B_D runs lev seconds later.
	/// </summary>
	public void Panel_Blinking(float lev){
		pdbo.a = 1f;
		pdbo.g = 0f;
		pdbo.b = 0f;
		pdbo.r = 1f;
		Invoke("PD_B_D", lev);
		InvokeRepeating("Panel_Blink",0,.05f);		
	}

	/// <summary>
	/// Jumps coin to the old target so an unfinished count-up is skipped, then raises the target.
	/// With coin 3, bcoin 7 and coiy 4, coin becomes 7, bcoin 11, and four ticks follow.
	/// </summary>
	public void BitUp(int coiy){
		coinsound.clip = soundcoin;
		CancelInvoke("Cointin");
		coin = bcoin;
		kill++;
		bcoin += coiy;
		kills.text = ""+kill;
		coins.color = Color.black;
		Voltron.cyber.Current_Bits(coiy);
		InvokeRepeating("Cointin",0,.05f);
	}

	void Combo_Blinker(){
	 hitblinker = !hitblinker;
	 	if(hitblinker){
			comboo.color = hbo;	
			cumhands.color = hbo;
		}else{
			comboo.color = hbf; 
			cumhands.color = hbf;
		}
	}
	/// <summary>
	/// The resting grey darkens as the combo grows: cuuu is capped at 10 and vye = 0.04 × cuuu, so
	/// a combo of 5 gives 0.59 and 10 or more gives 0.39.
	/// </summary>
	void Comb_over(){
			CancelInvoke("Combo_Blinker");
			int cuuu = cumint;
			if(cuuu>9){						
				cuuu=10;
			}
			float vye = (.4f*((float)cuuu/10));
			Color alf;
			alf.a = 1f;
		alf.g = .79f-vye;
		alf.b = .79f-vye;
		alf.r = .79f-vye;
			comboo.color = alf;
			cumhands.color = alf;
	}
		void Perf_over(){
			CancelInvoke("Perf_Blinker");
			int cuuu = cumint;
			if(cuuu>9){						
				cuuu=10;
			}
			float vye = (.4f*((float)cuuu/10));
			Color alf;
			alf.a = 1f;
		alf.g = .79f-vye;
		alf.b = .79f-vye;
		alf.r = .79f-vye;
			hitel.GetComponent<Text>().color = alf;
	}
	void Perf_Blinker(){
	 hitblinker = !hitblinker;
	 	if(hitblinker){
			hitel.GetComponent<Text>().color = hbo;	
		}else{
			hitel.GetComponent<Text>().color = hbf; 
		}
	}

	/// <summary>
	/// Acts only while imp is set. The blink lasts 2 × cuuu / 10 seconds, so a combo of 3 blinks
	/// for 0.6 s, capped at 2 s.
	/// </summary>
	public void Glockeed(){
		CancelInvoke("Chookiiing");
		CancelInvoke("Combo_Blinker");
		if(imp){
			hitel.SetActive(false);
			hando.SetActive(true);
			cumint++;
			comba++;
			cumhands.text = "<";
			comboo.text = "" + cumint +"x";
			int cuuu = cumint;
			if(cuuu>9){						
				cuuu=10;
			}
			float whyy = (2 * ((float)cuuu/10));
			InvokeRepeating("Combo_Blinker",0,.02f);
			Invoke("Comb_over",whyy);
		}
	}

	/// <summary>
	/// Moves the pending combo hits into bcoin and Current_Bits, then clears them. The count on
	/// screen catches up only once Cointin runs again.
	/// </summary>
	void Flush_Glock(){
		bcoin += comba;
		Voltron.cyber.Current_Bits(comba);
		comba = 0;
	}

	/// <summary>
	/// Ends the combo while imp is set; comba is zeroed before any flush, so unflushed hits are
	/// dropped. The arrow blinks for one second before Done_Choking shows "x".
	/// </summary>
	public void Chokeed(){
		if(imp){
			Color agid;
				agid.a = 1;
				agid.g = .79f;
				agid.b = .79f;
				agid.r = .79f;
			hitel.SetActive(false);	
			comboo.color = agid;
			comboo.text = "" + 0 +"x";
			cumhands.text = ">";
			cumhands.color = agid;
			cumint = 0;
			comba = 0;
			Perf_over();
			Comb_over();
			InvokeRepeating("Chookiiing",0,.02f);
			Invoke("Done_Choking",1);
		}
	}
	void Chookiiing(){
	 hitblinker = !hitblinker;
	 	if(hitblinker){
	 		cumhands.color = hbo;
		}else{	
			cumhands.color = hbf; 
		}
	}

	void Done_Choking(){
		CancelInvoke("Chookiiing");
		Color agid;
				agid.a = 1;
				agid.g = .79f;
				agid.b = .79f;
				agid.r = .79f;
			cumhands.text = "x";
			cumhands.color = agid;
	}
	void Reset_Glocker(){
			Color agid;
				agid.a = 1;
				agid.g = .79f;
				agid.b = .79f;
				agid.r = .79f;
			hitel.SetActive(false);	
			comboo.color = agid;
			comboo.text = "" + 0 +"x";
			cumhands.text = "x";
			cumhands.color = agid;
			cumint = 0;
			comba = 0;
			Perf_over();
			Comb_over();
	}
	/// <summary>
	/// Flushes the combo, then clamps rating to 0 to 1 and picks a term by band: above 0.9
	/// HPerfect, 0.7 to 0.9 HSuper, 0.5 to 0.7 HNice, each blinking for 2 × rating seconds (0.8
	/// gives 1.6 s); below 0.5 it shows HNice in white with no blink.
	/// </summary>
	public void Gloc_Pair(float rating){
		CancelInvoke("Chookiiing");
		Flush_Glock();
		if(rating>.99f){rating = 1f;}
		if(rating<.00001f){rating = 0f;}
		if(rating>.9f){
			hando.SetActive(false);
			hitel.SetActive(true);
			hitel.GetComponent<Localize>().SetTerm("HPerfect");
			float whyy = (2 * rating);
			InvokeRepeating("Perf_Blinker",0,.02f);
			Invoke("Perf_over",whyy);
		}
		
		if(rating<=.9 && rating>=.7f){
			hando.SetActive(false);
			hitel.SetActive(true);
			hitel.GetComponent<Localize>().SetTerm("HSuper");
			float whyy = (2 * rating);
			InvokeRepeating("Perf_Blinker",0,.02f);
			Invoke("Perf_over",whyy);
		}
		
		if(rating<=.7 && rating>=.5f){
			hando.SetActive(false);
			hitel.SetActive(true);
			hitel.GetComponent<Localize>().SetTerm("HNice");
			float whyy = (2 * rating);
			InvokeRepeating("Perf_Blinker",0,.02f);
			Invoke("Perf_over",whyy);
		}
		if(rating<.5f){
			Perf_over();
			hitel.GetComponent<Localize>().SetTerm("HNice");
			hitel.GetComponent<Text>().color = Color.white;
		}
	}

	public void Imp_Reset(){
		imp = false;
	}
	public void Imp_Drop(){
		imp = true;
	}

	/// <summary>
	/// Cancelling the pending DangDone means each call restarts the two-second display window.
	/// </summary>
	public void Dangerous(int danggg){
			CancelInvoke("DangBling");
			CancelInvoke("DangDone");
			dangerLevel.SetActive(true);
			
			dangernumber.text = ""+danggg;
			InvokeRepeating("DangBling",0,1f);
			Invoke("DangDone",2f);
	}

	void DangBling(){
	 dangerboool = !dangerboool;
	 	if(dangerboool){
			dangernumber.color = hbo;	
		}else{
			dangernumber.color = hbf; 
		}
	}
	void DangDone(){
		CancelInvoke("DangBling");
		dangerLevel.SetActive(false);
	}

	/// <summary>
	/// If advice_continue is negative, closes through Really_Done. Otherwise it shows the advice
	/// image with sprites alternating every 0.5 s, hides the continue button for 2 s and sets
	/// advice_continue to -1 so the next call closes.
	/// </summary>
	public void Need_Advice(){
		if(advice_continue < 0){
			CancelInvoke("Blinky_Culp");
			moda.GetComponent<MotherBoard>().Really_Done();
		}else{
			conti.SetActive (false);
			OneOn(advice_image);

			InvokeRepeating("Blinky_Culp",0,.5f);
			advice_continue = -1;

			Invoke("Conti_Is_Back",2);
		}

	}
	void Conti_Is_Back(){
		conti.SetActive(true);
	}
	void Blinky_Culp(){
		culpy = !culpy;
		if(culpy){
			advice_image_child.GetComponent<Image>().sprite = culp_1;			
		}else{
			advice_image_child.GetComponent<Image>().sprite = culp_2;
		}
	}

	/// <summary>
	/// Fixes the count-up targets and sets the kill and coin columns to zero. The high-score values
	/// are read after MoneyTiem(bcoin), and the timed chain starts after 2 s.
	/// </summary>
	public void DeadResults(){
		advice_continue =  Voltron.cyber.Advice_Int() ;
		advice_Term = "A";
		if(advice_continue>-1){advice_Term = "A"+advice_continue;}
		advice_image.SetActive(false);
	culp_1 = Voltron.cyber.Advicor_Image_1() ;
			culp_2 = Voltron.cyber.Advicor_Image_2() ;
			advisor.GetComponent<Localize>().SetTerm(advice_Term);
		conti.SetActive (false);
		acoin = 0;
		abcoin = bcoin;
		akill = 0;
		abkill = kill;
		Voltron.cyber.MoneyTiem(bcoin);
		abkillH = Voltron.cyber.Weed();
		abcoinH = Voltron.cyber.Pot_Gold();
		coinsfromMatch = abcoin;
		coinsfromHigScore = abcoinH;
		killsinMatch = abkill;
		killsfromHighScore = abkillH;
	afterkills.text = ""+akill;
		aftercoins.text = ""+acoin;
		afterkillsH.text = ""+ abkillH;
		aftercoinsH.text = ""+ abcoinH;
		XP_AfterLife();
		Invoke("ARI",2f);
		lp.color = pdbo;
		rp.color = pdbo;

	Voltron.cyber.Wepo_Stats_Creed(kill,1);
		realG.SetActive(false);
	}
	void Cont_Up(){
		moda.GetComponent<MotherBoard>().ToRate();
				conti.SetActive(true);	
	}
	/// <summary>
	/// Awards 10 XP per kill, so 7 kills give 70. AfterKillin adds one every 0.05 s for one second,
	/// about 20 counts, before ARII takes over.
	/// </summary>
	void ARI(){
		Voltron.cyber.XP_UP(abkill*10);
		if(abkill>0){
			InvokeRepeating("AfterKillin",0, .05f);
			Invoke("ARII",1);
		}
		if(abkill==0){
			ARII();
		}
	}
	/// <summary>
	/// Refreshes the XP bar, then snaps the kill column to its final value and counts coins the
	/// same way.
	/// </summary>
	void ARII(){
		XPerience();
		if(abcoin>0){
			CancelInvoke("AfterKillin");
			akill = abkill;
			afterkills.text = ""+akill;
			InvokeRepeating("AfterCointin",0, .05f);
			Invoke("ARIII",1);
		}
		if(abcoin==0){
			ARIII();
		}
	}

	/// <summary>
	/// Awards one XP per coin. A new kill record is saved, plays the high-score sound and adds a
	/// 1.5 s pause before ARIIII.
	/// </summary>
	void ARIII(){
		CancelInvoke("AfterCointin");
		acoin = abcoin;
		aftercoins.text = ""+acoin;
		Voltron.cyber.XP_UP(acoin);
		
		if(abkill>abkillH){
			Voltron.cyber.HighScore(abkill);
			coinsound.clip = soundcoinH;
			coinsound.Play();
			afterkillsH.text = ""+ abkill;
			Invoke("ARIIII",1.5f);
		}
		if(abkill<=abkillH){
			ARIIII();
		}

	}
	
	/// <summary>
	/// Compares the match's bcoin with the stored coin high score, then reaches Cont_Up, either
	/// after 1.5 s or at once.
	/// </summary>
	void ARIIII(){
		XPerience();
		if(bcoin>abcoinH){
			Voltron.cyber.HighCoins(bcoin);
			coinsound.clip = soundcoinH;
			coinsound.Play();
			aftercoinsH.text = ""+ bcoin;
			Invoke("Cont_Up",1.5f);	
		}
		if(bcoin<=abcoinH){
			
			Cont_Up();
			
		}
		

	}



	void ARV(){
			
		CancelInvoke("AfterCointinH");
		acoinH = abcoinH;
		aftercoinsH.text = ""+ acoinH;
		if(bcoin>abkillH){
			Voltron.cyber.HighCoins(bcoin);
			coinsound.clip = soundcoinH;
			coinsound.Play();
			afterkillsH.text = ""+ abkill;
			aftercoinsH.text = ""+ bcoin;
		}
		conti.SetActive (true);
		
	}

	void AfterKillin(){
		if(akill<abkill){
			akill += 1;
			afterkills.text = ""+akill;
			coinsound.Play();
		}

	}
	void AfterCointin(){
		if(acoin<abcoin){
			acoin += 1;
			aftercoins.text = ""+acoin;
			coinsound.Play();		
		}
	}
	void AfterKillinH(){
		if(akillH<abkillH){
			akillH += 1;
			afterkillsH.text = ""+akillH;
			coinsound.Play();
		}
	}
	void AfterCointinH(){
		if(acoinH<abcoinH){
			acoinH += 1;
			aftercoinsH.text = ""+acoinH;
			coinsound.Play();
			
			
		}
	}

	/// <summary>
	/// Sets the menu coin and kill numbers straight from the stored values, with no count-up.
	/// </summary>
	public void After_Bit_UI(){
		bcoin = Voltron.cyber.FeatherDuster();
				coin = bcoin;
			coins.text = ""+coin;
			kills.text = ""+ Voltron.cyber.Killer();
			coins.color = Color.black;
	}

	/// <summary>
	/// Starts from the stored coin value, raises the target by coiy and passes coiy to MoneyTiem.
	/// Cointin_Main adds up to 20 per 0.05 s, so 50 coins take three ticks: 20, 20, 10.
	/// </summary>
	public void Bit_It_Up(int coiy){
		CancelInvoke("Cointin_Main");
		bcoin = Voltron.cyber.FeatherDuster();
		coin = bcoin;
		coins.text = ""+coin;
		bcoin+=coiy;
		kills.text = ""+ Voltron.cyber.Killer();
		coins.color = Color.black;
		Voltron.cyber.MoneyTiem(coiy);
		InvokeRepeating("Cointin_Main",0,.05f);
	}
	void Cointin_Main(){
		if(coin<bcoin){
		coin = Mathf.Min(coin+20, bcoin);
		coins.text = ""+coin;
		coinsound.Play();
		}else{
		CancelInvoke("Cointin_Main");	
		}
	}

	public void Menu_Click(){
		coinsound.clip = menuclick;
		coinsound.Play();

	}
	public void Ui_Grow(){
		coinsound.clip = uigrow;
		coinsound.Play();

	}

	/// <summary>
	/// The near-zero y target makes FixedUpdate fold the object flat. DownHill deactivates whatever
	/// laterG holds when it fires, so another OneOn, OneOff or Life_Line within that half second
	/// changes which object is hidden.
	/// </summary>
	public void OneOff(GameObject dd){
		nowT = dd.transform;
		laterG = dd;

			lon = .000001f;
			Invoke("DownHill",.5f);
			fon = 1f;
				coinsound.clip = uishrink;
				
				coinsound.Play();
	}
	void DownHill(){
			laterG.SetActive(false);
	}

	
	
	/// <summary>
	/// Activates the object almost flat, and FixedUpdate then grows it back to full scale.
	/// </summary>
	public void OneOn(GameObject dd){
		coinsound.clip = uigrow;
		coinsound.Play();
		nowT = dd.transform;
		laterG = dd;
		laterG.SetActive (true);
		nowT.localScale = new Vector3(1,.0000000001f,.00000001f);
		lon = 1f;
		fon=1f;
		
	}

	/// <summary>
	/// Folds one object away, then after 0.5 s Ton grows the other through OneOn.
	/// </summary>
	public void On_and_Off(GameObject offf, GameObject onnn){
		OneOff(offf);
		stacG = onnn;
		Invoke("Ton",.5f);		
	}
	void Ton(){
			OneOn(stacG);	
	}

	public void Life_Line(GameObject dd){
		
		nowT = dd.transform;
		laterG = dd;
		lon = 1f;
		fon = 1f;
		
	}
	public void XP_All_The_Way_Up(){
	}

	/// <summary>
	/// Points nowT at the XP bar. Experience is capped at 2000 and scaled to 0 to 1, so 500 gives a
	/// width of 0.25.
	/// </summary>
	void XP_AfterLife(){
		nowT = exp_len;
		lon = 1f;
		float sklx = Voltron.cyber.R_Exp();
		if(sklx>2000){sklx = 2000;}
		sklx/=2000;
		if(sklx>1){sklx = 1;}
		fon = sklx;
		xp.text =  ""+Voltron.cyber.R_Exp();
		
	}
	/// <summary>
	/// Same scaling as XP_AfterLife but does not retarget nowT, so it relies on XP_AfterLife having
	/// pointed nowT at the XP bar.
	/// </summary>
	void XPerience(){
		float sklx =Voltron.cyber.R_Exp();
		if(sklx>2000){sklx = 2000;}
		sklx/=2000;
		if(sklx>1){sklx = 1;}
		fon =sklx;
		xp.text =  ""+Voltron.cyber.R_Exp();
		
	}
	/// <summary>
	/// Calls EXP_UP when XP_CheckUp returns false. Bar widths are R_Power / 20 and R_Health_Plus /
	/// 100, so power 10 gives a half-length bar.
	/// </summary>
	void MainXP(){
		if(!Voltron.cyber.XP_CheckUp()){moda.GetComponent<MotherBoard>().EXP_UP();}
		float slk = Voltron.cyber.R_Power()/20f;
		int skl = Mathf.RoundToInt(Voltron.cyber.R_Power());
		pwt.text =  ""+skl;
		powerform.localScale = new Vector3(slk,1,0);

		float qlk = Voltron.cyber.R_Health_Plus()/100f;
		skl = Mathf.RoundToInt(Voltron.cyber.R_Health_Plus());		
		dft.text = ""+skl;
		strengthform.localScale = new Vector3(qlk,1,0);
	}

	/// <summary>
	/// Blends to the muted snapshot over about 0.47 s, zeroes both sources that Get_Sourc found,
	/// and calls the camera's Mas_Off and the hole object's Hole_It_Up.
	/// </summary>
	public void Mute(){
		mute.TransitionTo(m_fastin);
		Voltron.cyber.SoundOff();
		trai_Source.volume = 0;
		vot_Source.volume = 0;
		came.GetComponent<RoboCam>().Mas_Off();
		holer.GetComponent<Holes>().Hole_It_Up();
		}
	public void UnMute(){
			trai_Source.volume = 1;
		vot_Source.volume = 1;
		came.GetComponent<RoboCam>().Mas_On();
			d.TransitionTo(m_fastin);
			Voltron.cyber.SoundOn();
	}

	public void Pau_Shutup(){
		paus.SetActive(false);
	}
	/// <summary>
	/// Reads the sources from the object returned by Trai and from its fourth child; Awake calls
	/// this so Mute and UnMute have their references.
	/// </summary>
	void Get_Sourc(){
		GameObject trai = moda.GetComponent<MotherBoard>().Trai();
		trai_Source = trai.GetComponent<AudioSource>();
		vot_Source = trai.transform.GetChild(3).GetComponent<AudioSource>();
		came = GameObject.FindGameObjectWithTag("MainCamera");
	}
}
