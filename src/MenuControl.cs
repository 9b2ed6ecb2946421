/*
 * Drives a game's main menu scene, with its animated pages, the level select grid, a settings
 * toggle between tilt and button control, a bike shop, and outbound store and ad links. All
 * persistent state lives in PlayerPrefs: per-level completion flags "1" to "23", coins in "para",
 * owned bikes in "market2" to "market4", the chosen bike in "secilen", and the "tilt" and "free"
 * mode flags. Start sets defaults, then kontrol colours and locks the level buttons and
 * donmekontrol marks the next level to play. Button handlers only flip Animator bools, and level
 * loads go through levelgonder or FreeModeButon, which schedule levelAc by name four seconds
 * later. Update redraws the coin label every frame and, once bikekac is set by SkorTablosu, shows
 * the shop panel for the current bike.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using SA.Analytics.Google;

public class MenuControl : MonoBehaviour {
    //animobj -> bölüm seçme anim sayfasını barındıran obje

    public GameObject animobj;
    /// <summary>
    /// Animator taken from animobj in Start; every page change below is done by setting its bools
    /// "TopToPlay", "Menu", "Level", "Settings" and "Loading".
    /// </summary>
    Animator anim;
    
    //level -> bölüm seçim butonlarını barındıran dizi
    public GameObject[] level;
    
    //yeşil -> açık bölüm yeşil olsun diye ya
    public Color yesil;

    //kırmızı -> kilitli olan ışıklar
    public Color kirmizi;

    //donme ac -> Uı  Rotate scritinin çalışması için 
    int donmekac;

    //leveladiney -> yüklenecek bölümün adı
    string leveladiney;

    //Market 
    public GameObject market;
    public GameObject market1;
    public GameObject market2;
    public GameObject market3;
    public GameObject market4;
    public GameObject sec;
    public GameObject al;
    /// <summary>
    /// Bike currently shown in the shop, 1 to 4; it stays 0 until SkorTablosu opens the shop, and
    /// at 0 Update matches no branch and changes no panel.
    /// </summary>
    int bikekac;
    int para;
    public Text genelpara;
    public Text bike2;
    public Text bike3;
    public Text bike4;


    // Use this for initialization
    void Start () {

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run, or a value of 0, falls
        // back to bike 1 as the chosen bike.
        if(PlayerPrefs.GetInt("secilen") == 0)
        {
            PlayerPrefs.SetInt("secilen", 1);
        }
		// All shop panels start hidden; SkorTablosu later shows them.
		market.SetActive (false);
		market1.SetActive (false);
		market2.SetActive (false);
		market3.SetActive (false);
		market4.SetActive (false);

		AdmobMIRETRA._showBanner ();
		Manager.StartTracking ();

		// "ilkgiris" is 0 only until this first launch writes 1, so tilt control becomes the
		// default once and a later choice from the settings page is kept.
		if (PlayerPrefs.GetInt ("ilkgiris") == 0) {
			PlayerPrefs.SetInt ("ilkgiris", 1);
			PlayerPrefs.SetInt ("tilt", 1);
		}
		// Free mode is cleared whenever the menu starts, so it stays 1 only from FreeModeButon
		// until the menu scene is loaded again.
		PlayerPrefs.SetInt ("free", 0);
		anim = animobj.GetComponent<Animator>();
		anim.SetBool("TopToPlay", true);
		// Baseline for donmekontrol: with no completed levels no flag matches there, and button 1
		// keeps the rotation.
		donmekac = 1;
		kontrol ();
		donmekontrol ();
	}


	/// <summary>
	/// Sets each level button's colour, clickability and label from the saved completion flags.
	/// Button 1 is always open; button n, for n from 2 to 24, opens only when key n-1 is 1. Each
	/// flag is checked on its own, so if "3" is 1 but "2" is 0, button 4 is green while button 3
	/// shows LOCK. level needs at least 25 entries, as index 0 is never touched.
	/// </summary>
	void kontrol()
	{
		level[1].GetComponent<Image> ().color = yesil;
		level[1].GetComponent<Button> ().enabled = true;
		level[1].GetComponentInChildren<Text> ().text = "1";

		if (PlayerPrefs.GetInt ("1") == 1) {
			level [2].GetComponent<Image> ().color = yesil;
			level [2].GetComponent<Button> ().enabled = true;
			level [2].GetComponentInChildren<Text> ().text = "2";
		
		} else {
			level [2].GetComponent<Image> ().color = kirmizi;
			level [2].GetComponent<Button> ().enabled = false;
			level[2].GetComponentInChildren<Text>().text = "LOCK";

		}

		if (PlayerPrefs.GetInt ("2") == 1) {
			level [3].GetComponent<Image> ().color = yesil;
			level [3].GetComponent<Button> ().enabled = true;
			level[3].GetComponentInChildren<Text>().text = "3";

		}
		else {
			level [3].GetComponent<Image> ().color = kirmizi;
			level [3].GetComponent<Button> ().enabled = false;
			level[3].GetComponentInChildren<Text>().text = "LOCK";

		}

		if (PlayerPrefs.GetInt ("3") == 1) {
			level [4].GetComponent<Image> ().color = yesil;
			level [4].GetComponent<Button> ().enabled = true;
			level[4].GetComponentInChildren<Text>().text = "4";

		}
		else {
			level [4].GetComponent<Image> ().color = kirmizi;
			level [4].GetComponent<Button> ().enabled = false;
			level[4].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("4") == 1) {
			level [5].GetComponent<Image> ().color = yesil;
			level [5].GetComponent<Button> ().enabled = true;
			level[5].GetComponentInChildren<Text>().text = "5";

		}
		else {
			level [5].GetComponent<Image> ().color = kirmizi;
			level [5].GetComponent<Button> ().enabled = false;
			level[5].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("5") == 1) {
			level [6].GetComponent<Image> ().color = yesil;
			level [6].GetComponent<Button> ().enabled = true;
			level[6].GetComponentInChildren<Text>().text = "6";

		}
		else {
			level [6].GetComponent<Image> ().color = kirmizi;
			level [6].GetComponent<Button> ().enabled = false;
			level[6].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("6") == 1) {
			level [7].GetComponent<Image> ().color = yesil;
			level [7].GetComponent<Button> ().enabled = true;
			level[7].GetComponentInChildren<Text>().text = "7";

		}
		else {
			level [7].GetComponent<Image> ().color = kirmizi;
			level [7].GetComponent<Button> ().enabled = false;
			level[7].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("7") == 1) {
			level [8].GetComponent<Image> ().color = yesil;
			level [8].GetComponent<Button> ().enabled = true;
			level[8].GetComponentInChildren<Text>().text = "8";

		}
		else {
			level [8].GetComponent<Image> ().color = kirmizi;
			level [8].GetComponent<Button> ().enabled = false;
			level[8].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("8") == 1) {
			level [9].GetComponent<Image> ().color = yesil;
			level [9].GetComponent<Button> ().enabled = true;
			level[9].GetComponentInChildren<Text>().text = "9";

		}
		else {
			level [9].GetComponent<Image> ().color = kirmizi;
			level [9].GetComponent<Button> ().enabled = false;
			level[9].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("9") == 1) {
			level [10].GetComponent<Image> ().color = yesil;
			level [10].GetComponent<Button> ().enabled = true;
			level[10].GetComponentInChildren<Text>().text = "10";

		}
		else {
			level [10].GetComponent<Image> ().color = kirmizi;
			level [10].GetComponent<Button> ().enabled = false;
			level[10].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("10") == 1) {
			level [11].GetComponent<Image> ().color = yesil;
			level [11].GetComponent<Button> ().enabled = true;
			level[11].GetComponentInChildren<Text>().text = "11";

		}
		else {
			level [11].GetComponent<Image> ().color = kirmizi;
			level [11].GetComponent<Button> ().enabled = false;
			level[11].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("11") == 1) {
			level [12].GetComponent<Image> ().color = yesil;
			level [12].GetComponent<Button> ().enabled = true;
			level[12].GetComponentInChildren<Text>().text = "12";

		}
		else {
			level [12].GetComponent<Image> ().color = kirmizi;
			level [12].GetComponent<Button> ().enabled = false;
			level[12].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("12") == 1) {
			level [13].GetComponent<Image> ().color = yesil;
			level [13].GetComponent<Button> ().enabled = true;
			level[13].GetComponentInChildren<Text>().text = "13";

		}
		else {
			level [13].GetComponent<Image> ().color = kirmizi;
			level [13].GetComponent<Button> ().enabled = false;
			level[13].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("13") == 1) {
			level [14].GetComponent<Image> ().color = yesil;
			level [14].GetComponent<Button> ().enabled = true;
			level[14].GetComponentInChildren<Text>().text = "14";

		}
		else {
			level [14].GetComponent<Image> ().color = kirmizi;
			level [14].GetComponent<Button> ().enabled = false;
			level[14].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("14") == 1) {
			level [15].GetComponent<Image> ().color = yesil;
			level [15].GetComponent<Button> ().enabled = true;
			level[15].GetComponentInChildren<Text>().text = "15";

		}
		else {
			level [15].GetComponent<Image> ().color = kirmizi;
			level [15].GetComponent<Button> ().enabled = false;
			level[15].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("15") == 1) {
			level [16].GetComponent<Image> ().color = yesil;
			level [16].GetComponent<Button> ().enabled = true;
			level[16].GetComponentInChildren<Text>().text = "16";

		}
		else {
			level [16].GetComponent<Image> ().color = kirmizi;
			level [16].GetComponent<Button> ().enabled = false;
			level[16].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("16") == 1) {
			level [17].GetComponent<Image> ().color = yesil;
			level [17].GetComponent<Button> ().enabled = true;
			level[17].GetComponentInChildren<Text>().text = "17";

		}
		else {
			level [17].GetComponent<Image> ().color = kirmizi;
			level [17].GetComponent<Button> ().enabled = false;
			level[17].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("17") == 1) {
			level [18].GetComponent<Image> ().color = yesil;
			level [18].GetComponent<Button> ().enabled = true;
			level[18].GetComponentInChildren<Text>().text = "18";

		}
		else {
			level [18].GetComponent<Image> ().color = kirmizi;
			level [18].GetComponent<Button> ().enabled = false;
			level[18].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("18") == 1) {
			level [19].GetComponent<Image> ().color = yesil;
			level [19].GetComponent<Button> ().enabled = true;
			level[19].GetComponentInChildren<Text>().text = "19";

		}
		else {
			level [19].GetComponent<Image> ().color = kirmizi;
			level [19].GetComponent<Button> ().enabled = false;
			level[19].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("19") == 1) {
			level [20].GetComponent<Image> ().color = yesil;
			level [20].GetComponent<Button> ().enabled = true;
			level[20].GetComponentInChildren<Text>().text = "20";

		}
		else {
			level [20].GetComponent<Image> ().color = kirmizi;
			level [20].GetComponent<Button> ().enabled = false;
			level[20].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("20") == 1) {
			level [21].GetComponent<Image> ().color = yesil;
			level [21].GetComponent<Button> ().enabled = true;
			level[21].GetComponentInChildren<Text>().text = "21";

		}
		else {
			level [21].GetComponent<Image> ().color = kirmizi;
			level [21].GetComponent<Button> ().enabled = false;
			level[21].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("21") == 1) {
			level [22].GetComponent<Image> ().color = yesil;
			level [22].GetComponent<Button> ().enabled = true;
			level[22].GetComponentInChildren<Text>().text = "22";

		}
		else {
			level [22].GetComponent<Image> ().color = kirmizi;
			level [22].GetComponent<Button> ().enabled = false;
			level[22].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("22") == 1) {
			level [23].GetComponent<Image> ().color = yesil;
			level [23].GetComponent<Button> ().enabled = true;
			level[23].GetComponentInChildren<Text>().text = "23";

		}
		else {
			level [23].GetComponent<Image> ().color = kirmizi;
			level [23].GetComponent<Button> ().enabled = false;
			level[23].GetComponentInChildren<Text>().text = "LOCK";

		}
		if (PlayerPrefs.GetInt ("23") == 1) {
			level [24].GetComponent<Image> ().color = yesil;
			level [24].GetComponent<Button> ().enabled = true;
			level[24].GetComponentInChildren<Text>().text = "24";

		}
		else {
			level [24].GetComponent<Image> ().color = kirmizi;
			level [24].GetComponent<Button> ().enabled = false;
			level[24].GetComponentInChildren<Text>().text = "LOCK";

		}
	}
	/// <summary>
	/// Turns the UIRotate off on all 24 buttons, then turns it on for exactly one. The ifs run in
	/// ascending order without else, so the last matching flag wins and donmekac ends as one more
	/// than the highest completed level. With keys "1", "2" and "5" set to 1, it ends at 6 and only
	/// button 6 rotates, even though button 4 is still locked.
	/// </summary>
	void donmekontrol()
	{

	
		level [1].GetComponentInChildren<UIRotate> ().enabled = false;
		level [2].GetComponentInChildren<UIRotate> ().enabled = false;
		level [3].GetComponentInChildren<UIRotate> ().enabled = false;
		level [4].GetComponentInChildren<UIRotate> ().enabled = false;
		level [5].GetComponentInChildren<UIRotate> ().enabled = false;
		level [6].GetComponentInChildren<UIRotate> ().enabled = false;
		level [7].GetComponentInChildren<UIRotate> ().enabled = false;
		level [8].GetComponentInChildren<UIRotate> ().enabled = false;
		level [9].GetComponentInChildren<UIRotate> ().enabled = false;
		level [10].GetComponentInChildren<UIRotate> ().enabled = false;
		level [11].GetComponentInChildren<UIRotate> ().enabled = false;
		level [12].GetComponentInChildren<UIRotate> ().enabled = false;
		level [13].GetComponentInChildren<UIRotate> ().enabled = false;
		level [14].GetComponentInChildren<UIRotate> ().enabled = false;
		level [15].GetComponentInChildren<UIRotate> ().enabled = false;
		level [16].GetComponentInChildren<UIRotate> ().enabled = false;
		level [17].GetComponentInChildren<UIRotate> ().enabled = false;
		level [18].GetComponentInChildren<UIRotate> ().enabled = false;
		level [19].GetComponentInChildren<UIRotate> ().enabled = false;
		level [20].GetComponentInChildren<UIRotate> ().enabled = false;
		level [21].GetComponentInChildren<UIRotate> ().enabled = false;
		level [22].GetComponentInChildren<UIRotate> ().enabled = false;
		level [23].GetComponentInChildren<UIRotate> ().enabled = false;
		level [24].GetComponentInChildren<UIRotate> ().enabled = false;
		// Each match overwrites the previous one; a level key of 24 is not checked, because there
		// is no button 25.
		if (PlayerPrefs.GetInt ("1") == 1) {
			donmekac = 2;

		}
		if (PlayerPrefs.GetInt ("2") == 1) {
			donmekac = 3;

		}
		if (PlayerPrefs.GetInt ("3") == 1) {
			donmekac = 4;

		}
		if (PlayerPrefs.GetInt ("4") == 1) {
			donmekac = 5;

		}
		if (PlayerPrefs.GetInt ("5") == 1) {
			donmekac = 6;

		}
		if (PlayerPrefs.GetInt ("6") == 1) {
			donmekac = 7;

		}
		if (PlayerPrefs.GetInt ("7") == 1) {
			donmekac = 8;

		}
		if (PlayerPrefs.GetInt ("8") == 1) {
			donmekac = 9;

		}
		if (PlayerPrefs.GetInt ("9") == 1) {
			donmekac = 10;

		}
		if (PlayerPrefs.GetInt ("10") == 1) {
			donmekac = 11;

		}
		if (PlayerPrefs.GetInt ("11") == 1) {
			donmekac = 12;

		}
		if (PlayerPrefs.GetInt ("12") == 1) {
			donmekac = 13;

		}
		if (PlayerPrefs.GetInt ("13") == 1) {
			donmekac = 14;

		}
		if (PlayerPrefs.GetInt ("14") == 1) {
			donmekac = 15;

		}
		if (PlayerPrefs.GetInt ("15") == 1) {
			donmekac = 16;

		}
		if (PlayerPrefs.GetInt ("16") == 1) {
			donmekac = 17;

		}
		if (PlayerPrefs.GetInt ("17") == 1) {
			donmekac = 18;

		}
		if (PlayerPrefs.GetInt ("18") == 1) {
			donmekac = 19;

		}
		if (PlayerPrefs.GetInt ("19") == 1) {
			donmekac = 20;

		}
		if (PlayerPrefs.GetInt ("20") == 1) {
			donmekac = 21;

		}
		if (PlayerPrefs.GetInt ("21") == 1) {
			donmekac = 22;

		}
		if (PlayerPrefs.GetInt ("22") == 1) {
			donmekac = 23;

		}
		if (PlayerPrefs.GetInt ("23") == 1) {
			donmekac = 24;

		}
		// Only donmekac's button is re-enabled, as every other one was switched off above.
		level [donmekac].GetComponentInChildren<UIRotate> ().enabled = true;
	}

	/// <summary>
	/// 
	/// 
	///BÖLÜM SEÇME SAYFASI FONKSİYONLARI 
	/// 
	/// 
	/// 
	/// </summary>


	void levelAc()
	{
		// Called only through Invoke by its name as a string, from levelgonder and FreeModeButon;
		// renaming the method would leave those calls with nothing to run.
		Manager.Client.SendEventHit ("menu","levelac","buton");
		AdmobMIRETRA._hideBanner ();
		// Loads the scene named in leveladiney, "Free" for free mode or the name passed to
		// levelgonder.
		Application.LoadLevel (leveladiney);
	
	}


	/// <summary>
	/// Receives the scene name from the level button, switches the Animator to the loading page,
	/// and runs levelAc four seconds later so the loading animation can play first.
	/// </summary>
	public void levelgonder(string leveladi)
		{
		leveladiney = leveladi;
			anim.SetBool("Level", false);
		    anim.SetBool("Menu", false);
			anim.SetBool("Loading", true);
					Invoke ("levelAc", 4);
		

	}

	/// <summary>
	/// Saves tilt control as 1 and closes the settings page; buttonkontrol saves 0 for button
	/// control instead.
	/// </summary>
	public void tiltkontrol(){
		PlayerPrefs.SetInt ("tilt", 1);
		anim.SetBool ("Settings", false);

	}

	public void buttonkontrol(){
		PlayerPrefs.SetInt ("tilt", 0);
		anim.SetBool ("Settings", false);

	}
    /// <summary>
    /// Leaves the tap-to-play page for the main menu; backButton reverses this pair of bools.
    /// </summary>
    public void TapToPlay_But()
    {
		anim.SetBool ("TopToPlay", false);

        anim.SetBool("Menu", true);
    }

    /// <summary>
    /// Opens the level page and closes settings if open, so only one sub-page is set at a time.
    /// </summary>
    public void LevelSec_But()
    {
        anim.SetBool("Level", true);
		anim.SetBool ("Settings", false);
		AdmobMIRETRA._hideBanner ();
    }

	/// <summary>
	/// Opens the settings page and closes the level page; the analytics event sent here is labelled
	/// "playarcade".
	/// </summary>
	public void Settings_But(){
		Manager.Client.SendEventHit ("menu","playarcade","buton");
		anim.SetBool ("Settings", true);
		anim.SetBool ("Level", false);
		AdmobMIRETRA._hideBanner ();
	}

	/// <summary>
	/// Same delayed load as levelgonder, but always into the "Free" scene. The free flag is written
	/// right after the Invoke is scheduled, which is still four seconds before levelAc runs, so the
	/// loaded scene sees it as 1.
	/// </summary>
	public void FreeModeButon() {
		Manager.Client.SendEventHit ("menu", "freemod", "buton");
		anim.SetBool("Settings", false);
		anim.SetBool("Level", false);
		anim.SetBool("Menu", false);
		anim.SetBool("Loading", true);
		leveladiney = "Free";
		Invoke ("levelAc", 4);
		PlayerPrefs.SetInt ("free", 1);
	}

	/// <summary>
	/// Goes back one step: if the settings or level page is open, both are closed and the main menu
	/// shows again; otherwise the main menu closes and the tap-to-play page returns. The banner is
	/// shown again in both cases.
	/// </summary>
	public void backButton() {

		AdmobMIRETRA._showBanner ();

		if (anim.GetBool ("Settings") || anim.GetBool("Level")) {
			anim.SetBool ("Level", false);
			anim.SetBool ("Settings", false);
		}else {

			anim.SetBool("Menu", false);
			anim.SetBool("TopToPlay", true);
		}
	}
    /// <summary>
    /// 
    /// 
    /// MARKET SAYFASI FONKSİYONLARI
    /// 
    /// </summary>



    // Update is called once per frame
    void Update () {
		 
		 
		// Rebuilt every frame, so any change to "para", such as a purchase, shows on the next
		// frame.
		genelpara.text = "$ " + PlayerPrefs.GetInt ("para");
		// Bike 1 needs no purchase, so its select button is always shown and its buy button
		// hidden.
		if (bikekac == 1) {
			al.SetActive (false);
			sec.SetActive (true);
			market1.SetActive (true);
			market2.SetActive (false);
			market3.SetActive (false);
			market4.SetActive (false);
		}

		if (bikekac == 2) {
			// For bikes 2 to 4 the saved "marketN" flag chooses the button: select if owned, buy
			// otherwise; when owned, the bike's price label is cleared.
			if (PlayerPrefs.GetInt ("market2") == 1) {
				al.SetActive (false);
				sec.SetActive (true);
				bike2.text = string.Empty;
				Debug.Log ("burası");

			} else {
				al.SetActive (true);
				sec.SetActive (false);
				Debug.Log ("digeri");

			}
			// Exactly one of the four bike panels is active, matching bikekac.
			market1.SetActive (false);
			market2.SetActive (true);
			market3.SetActive (false);
			market4.SetActive (false);
		}
		if (bikekac == 3) {
			if (PlayerPrefs.GetInt ("market3") == 1) {
				al.SetActive (false);
				sec.SetActive (true);
				bike3.text = string.Empty;


			} else {
				al.SetActive (true);
				sec.SetActive (false);

			}
			market1.SetActive (false);
			market2.SetActive (false);
			market3.SetActive (true);
			market4.SetActive (false);
		}
		if (bikekac == 4) {
			if (PlayerPrefs.GetInt ("market4") == 1) {
				al.SetActive (false);
				sec.SetActive (true);
				bike4.text = string.Empty;


			} else {
				al.SetActive (true);
				sec.SetActive (false);

			}
			market1.SetActive (false);
			market2.SetActive (false);
			market3.SetActive (false);
			market4.SetActive (true);
		}

    }

	/// <summary>
	/// Steps to the next bike, stopping at 4; pressing again at 4 leaves it at 4.
	/// </summary>
	public void marketIleri() {
		if (bikekac >= 4) {

		} else {
			bikekac++;
		}
	}

	/// <summary>
	/// Steps to the previous bike, stopping at 1; pressing again at 1 leaves it at 1.
	/// </summary>
	public void marketGeri() {
		if (bikekac <= 1) {

		} else {
			bikekac--;
		}
	}

	/// <summary>
	/// Buys the shown bike if the saved coins cover its price: 500 for bike 2, 1500 for bike 3,
	/// 4500 for bike 4. On success it subtracts the price, marks the bike owned, makes it the
	/// chosen bike and swaps the buy button for select. With 2000 coins on bike 3, 500 remain and
	/// "market3" and "secilen" become 1 and 3. With too few coins, or on bike 1, nothing changes.
	/// </summary>
	public void MarketBuy() {
		if (bikekac == 2) {
			if (PlayerPrefs.GetInt("para") >= 500) {
				int para = (PlayerPrefs.GetInt("para") - 500);
				PlayerPrefs.SetInt("para", para);
				PlayerPrefs.SetInt("market2", 1);
				PlayerPrefs.SetInt ("secilen", 2);
				al.SetActive (false);
				sec.SetActive (true);
				bike2.text = "SELECTED";

			}
		}

		if (bikekac == 3) {
			if (PlayerPrefs.GetInt("para") >= 1500) {
				int para = (PlayerPrefs.GetInt("para") - 1500);
				PlayerPrefs.SetInt("para", para);
				PlayerPrefs.SetInt("market3", 1);
				PlayerPrefs.SetInt ("secilen", 3);
				al.SetActive (false);
				sec.SetActive (true);
				bike3.text = "SELECTED";

			}
		}

		if (bikekac == 4) {
			if (PlayerPrefs.GetInt("para") >= 4500) {
				int para = (PlayerPrefs.GetInt("para") - 4500);
				PlayerPrefs.SetInt("para", para);
				PlayerPrefs.SetInt("market4", 1);
				PlayerPrefs.SetInt ("secilen", 4);
				al.SetActive (false);
				sec.SetActive (true);
				bike4.text = "SELECTED";

			}
		}

	}

	/// <summary>
	/// Saves the shown bike number as the chosen bike in "secilen", and labels bikes 2 to 4
	/// SELECTED; with bikekac still 0 nothing is saved.
	/// </summary>
	public void MarketSec() {
		if (bikekac == 1) {
			PlayerPrefs.SetInt ("secilen", 1);
		}
		if (bikekac == 2) {
			PlayerPrefs.SetInt ("secilen", 2);
			bike2.text = "SELECTED";
		}
		if (bikekac == 3) {
			PlayerPrefs.SetInt ("secilen", 3);
			bike3.text = "SELECTED";

		}
		if (bikekac == 4) {
			PlayerPrefs.SetInt ("secilen", 4);
			bike4.text = "SELECTED";

		}
	}


    /// <summary>
    /// 
    /// 
    /// SKOR TABLOSU SAYFASI FONKSİYONLARI
    /// 
    /// 
    /// </summary>





    public void SkorTablosu() {
		// Opens the shop on bike 1; setting bikekac to 1 is what lets Update start switching the
		// shop panels and buttons.
		market.SetActive (true);
		market1.SetActive (true);
		bikekac = 1;
    }

	public void RedHero()
	{
		Manager.Client.SendEventHit ("menu","hero","buton");
		Application.OpenURL ("market://details?id=com.raldetor.CityBikeRider");
	}
	public void Darkness()
	{
		Manager.Client.SendEventHit ("menu","hero","buton");
		Application.OpenURL ("market://details?id=com.elrano.drdarkness");
	}

	public void ReklamB()
	{
		// The int overload of Random.Range excludes its upper bound, so number is 0 to 5 and each
		// of the six links below is equally likely to open.
		int number = UnityEngine.Random.Range (0, 6);
		if (number == 0) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_A/1182/");
		} else if (number == 1) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_B/1182/");
		}  else if (number == 2) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_A/1213/");
		}else if (number == 3) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_B/1213/");
		} else if (number == 4) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_A/1191/");
		}else if (number == 5) {
			Application.OpenURL ("https://record.commissionlounge.com/AFFILIATE_TOKEN_B/1191/");
		}
	}
}
