/*
 * Drives the main menu screens. UI buttons call BtnController with a string, and each case toggles
 * a fixed set of panels, weapon models and stat sliders, or triggers ads. Interstitials are
 * requested and shown by sending messages to a scene object named admob. Rewarded video goes
 * through Unity Ads in WatchVideo, ShowAdWhenReady and HandleShowResult, and a finished video
 * credits TotalCoins in PlayerPrefs. cashAdded is shared state: WatchVideo stores it and
 * HandleShowResult reads it later, after the ad closes. The volume panel is hidden by the
 * nextactive coroutine, which Start runs once and the setting button runs again.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using System.Collections.Generic;

public class MainMenu_Script : MonoBehaviour
{
	public GameObject fire;
	public GameObject iap;
	public GameObject iap1;
	public GameObject levelselection;
	public GameObject level1;
	public GameObject level2;
	public GameObject mainmenu;
	public GameObject env2;
	public GameObject 	main,loading,mmenu,gos_Cong,gos_VideoNotAvaiable;
	/// <summary>
	/// Separate from PlayerSelection_Script.BIKEIndex; within this class only the Play case reads
	/// it.
	/// </summary>
	public static int BIKEIndex = 0;
	/// <summary>
	/// Placement passed to Advertisement.Show for rewarded video; WatchVideo replaces an empty
	/// value with null before use.
	/// </summary>
	private string zoneId = "rewardedVideo";
	/// <summary>
	/// Reward amount from the most recent WatchVideo call, added to TotalCoins only when that video
	/// reports Finished.
	/// </summary>
	private int cashAdded;
	public GameObject env,pistol,ak47,m4,maincam,m5,sn1,Shootgun;
	public static string loadedLevelName;
	public GameObject teamselection,titlepnl;
	public GameObject tick,tick1,tick2,scienv,newenv,nextbtn,prebtn;
	public GameObject gernade,healthkit;
	public Slider zoom,range,damage,reload,stability,clip;
	public GameObject volume;
	public GameObject slider1,slider2,slider3,slider4,slider5,slider6;
	public GameObject image;
	void Start ()
	{
		// Hides the volume panel one second after the menu starts.
		StartCoroutine (nextactive(1));
		// The second argument is test mode, here turned off.
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		// GameObject.Find returns null when no active object named admob exists, so every
		// SendMessage call in this class needs that object present in the scene.
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
		// Keeps the device screen from dimming; the setting is global, so it stays in effect after
		// leaving this menu.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update ()
	{
		// Each frame this menu is active, any other timeScale, such as 0 left by a pause, is put
		// back to normal speed.
		Time.timeScale = 1;
	}
	/// <summary>
	/// Single entry point for menu buttons; btnName must match a case exactly, including letter
	/// case, and an unknown name changes nothing.
	/// </summary>
	public void BtnController (string btnName)
	{
		switch (btnName) {
		case "Play":
			loading.SetActive (true);
			// Only index 0 sets a level name; any other index leaves loadedLevelName at whatever
			// it already held.
			if (MainMenu_Script.BIKEIndex == 0) {
				MainMenu_Script.loadedLevelName = "Only_de_aztec"; 
			}
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			GameObject.Find ("admob").SendMessage ("ShowInterstitial");

			// Hides this menu object and schedules adrequest for 0.5 s later to queue the next
			// interstitial.
			this.gameObject.SetActive (false);
			this.Invoke ("adrequest", 0.5f);
			break;
		case "Rate":
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.cydelia.pubg.survival.mission.crossfire.legends.real.army.fps.shooting.master");
			break;
		case "Bot Selection Next":
			break;
		case "Bot Selection Back":
			this.gameObject.SetActive (true);
			break;
		case "More":
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			GameObject.Find ("admob").SendMessage ("ShowInterstitial");
			
			// Switches to level selection with its environment, hiding the main menu, weapon
			// environment, team, title and both shop panels.
			mainmenu.SetActive(false);
			mmenu.SetActive(true);
			levelselection.SetActive(true);
			env2.SetActive(true);
			env.SetActive(false);
			teamselection.SetActive(false);
			titlepnl.SetActive(false);
			iap1.SetActive(false);
			iap.SetActive(false);

			break;
		case "Attachments":

			// A ready Unity Ads video is shown through the parameterless ShowAdWhenReady;
			// otherwise the admob interstitial is shown and then a new one requested.
			if (Advertisement.IsReady ()) {
				StartCoroutine (ShowAdWhenReady ());
			} else {
				GameObject.Find ("admob").SendMessage ("ShowInterstitial");
				GameObject.Find ("admob").SendMessage ("RequestInterstitial");
			}				
			
		
			// Opens the weapon environment and hides the other menu panels.
			env.SetActive (true);
			mmenu.SetActive (true);
			mainmenu.SetActive (false);
			teamselection.SetActive (false);
			levelselection.SetActive (false);
			titlepnl.SetActive (false);
			iap1.SetActive (false);
			iap.SetActive (false);
			break;
		case "Exit":
			Application.Quit ();
			break;
		case "BulletNext":
			break;
		case "BulletBack":
			break;
		// Each weapon case shows exactly one model, hides the other guns plus grenade and health
		// kit, and loads six fixed stat values; Slider.value clamps each value to that slider's
		// own min and max.
		case "1g":
			pistol.SetActive (true);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=5;
			range.value=6;
			damage.value=7;
			reload.value=6;
			stability.value=8;
			clip.value=9;
			break;

		case "2g":
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (true);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=15;
			range.value=10;
			damage.value=12;
			reload.value=15;
			stability.value=20;
			clip.value=18;
			break;

		case "3g":
			pistol.SetActive (false);
			m5.SetActive (true);
			ak47.SetActive (false);
			m4.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=60;
			range.value=50;
			damage.value=50;
			reload.value=60;
			stability.value=55;
			clip.value=60;
			break;

		case "4g":
			pistol.SetActive (false);
			m5.SetActive (false);
			ak47.SetActive (false);
			m4.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (true);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=40;
			range.value=30;
			damage.value=35;
			reload.value=40;
			stability.value=45;
			clip.value=40;
			break;
		case "5g":
			pistol.SetActive (false);
			m4.SetActive (true);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=45;
			range.value=20;
			damage.value=25;
			reload.value=30;
			stability.value=35;
			clip.value=25;
			break;

		case "6g":
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (true);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=80;
			range.value=70;
			damage.value=75;
			reload.value=75;
			stability.value=80;
			clip.value=75;
			break;

		// The previous-button cases repeat a forward case: previousak47 matches 1g, premp5 matches
		// 2g, premp4 matches 3g, previousaksniper matches 4g and previousakshootgun matches 5g.
		case "previousak47":
			pistol.SetActive (true);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=5;
			range.value=6;
			damage.value=7;
			reload.value=6;
			stability.value=8;
			clip.value=9;
			break;

		case "premp5":
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (true);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=15;
			range.value=10;
			damage.value=12;
			reload.value=15;
			stability.value=20;
			clip.value=18;
			break;

		case "premp4":
			pistol.SetActive (false);
			m5.SetActive (true);
			ak47.SetActive (false);
			m4.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=60;
			range.value=50;
			damage.value=50;
			reload.value=60;
			stability.value=55;
			clip.value=60;
			break;
		case "previousaksniper":
			pistol.SetActive (false);
			m5.SetActive (false);
			ak47.SetActive (false);
			m4.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (true);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=40;
			range.value=30;
			damage.value=35;
			reload.value=40;
			stability.value=45;
			clip.value=40;
			break;
		case "previousakshootgun":
			pistol.SetActive (false);
			m4.SetActive (true);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			healthkit.SetActive (false);
			zoom.value=45;
			range.value=20;
			damage.value=25;
			reload.value=30;
			stability.value=35;
			clip.value=25;
			break;
		// Returns from the weapon view to the main menu object and its camera.
		case "weaponback":
			main.SetActive (true);
			env.SetActive (false);
			maincam.SetActive (true);

			break;
		case "sceneselectionnext":
			break;

		// Opens team selection and hides the main menu, environment, level selection, title and
		// shop panels.
		case "team":
			mainmenu.SetActive(false);
			teamselection.SetActive(true);
			env.SetActive(false);
			levelselection.SetActive(false);
			titlepnl.SetActive(false);
			iap1.SetActive(false);
			iap.SetActive(false);
			break;
		case "teamback":
			mainmenu.SetActive(true);
			teamselection.SetActive(false);

			break;
		// The three team cases keep exactly one of the three ticks visible.
		case "alpha":
			tick.SetActive(true);
			tick1.SetActive(false);
			tick2.SetActive(false);

			break;
		case "beta":
			tick.SetActive(false);
			tick1.SetActive(true);
			tick2.SetActive(false);

			break;
		case "gema":
			tick.SetActive(false);
			tick1.SetActive(false);
			tick2.SetActive(true);
			break;
		// Swaps between the two environments and leaves visible only the arrow that leads back to
		// the other one.
		case "envnext":
			scienv.SetActive (false);
			newenv.SetActive (true);
			prebtn.SetActive (true);
			nextbtn.SetActive (false);
			break;
		case "envpre":
			newenv.SetActive (false);
			scienv.SetActive (true);
			prebtn.SetActive (false);
			nextbtn.SetActive (true);
			break;
		// Grenade view hides every gun, the six stat sliders and the image; the health kit is left
		// as it was.
		case "gernade":
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			gernade.SetActive (true);
			slider1.SetActive (false);
			slider2.SetActive (false);
			slider3.SetActive (false);
			slider4.SetActive (false);
			slider5.SetActive (false);
			slider6.SetActive (false);
			image.SetActive (false);
			break;
		// Returns to the sn1 model with the same stats as 6g and shows the sliders and image
		// again.
		case "previousgernade":
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive(true);
			Shootgun.SetActive (false);
			gernade.SetActive (false);
			zoom.value=80;
			range.value=70;
			damage.value=75;
			reload.value=75;
			stability.value=80;
			clip.value=75;
			slider1.SetActive (true);
			slider2.SetActive (true);
			slider3.SetActive (true);
			slider4.SetActive (true);
			slider5.SetActive (true);
			slider6.SetActive (true);
			image.SetActive (true);
			break;
		// Health kit view hides the guns, the grenade, the sliders and the image.
		case "gernadenext":
			healthkit.SetActive (true);
				pistol.SetActive (false);
				m4.SetActive (false);
				ak47.SetActive (false);
				m5.SetActive (false);
				sn1.SetActive (false);
				Shootgun.SetActive (false);
				gernade.SetActive (false);
			slider1.SetActive (false);
			slider2.SetActive (false);
			slider3.SetActive (false);
			slider4.SetActive (false);
			slider5.SetActive (false);
			slider6.SetActive (false);
			image.SetActive (false);
			break;
		// Back from the health kit to the grenade; sliders are not touched here, so they stay
		// hidden from gernadenext.
		case "healthback":
			gernade.SetActive (true);
			healthkit.SetActive (false);
			pistol.SetActive (false);
			m4.SetActive (false);
			ak47.SetActive (false);
			m5.SetActive (false);
			sn1.SetActive (false);
			Shootgun.SetActive (false);
			image.SetActive (false);
			break;
		// iap and iap1 are two shop pages swapped by iapnext and iapprevious; iapback returns to
		// the weapon environment and iapback1 to the main menu.
		case "iap":
			iap.SetActive (true);
			env.SetActive (false);
			break;
		case "iapback":
			env.SetActive (true);
			iap.SetActive (false);
			iap1.SetActive (false);
			break;

		case "iapnext":
			iap.SetActive (false);
			iap1.SetActive (true);
			break;
		case "iapprevious":
			iap1.SetActive (false);
			iap.SetActive (true);
			break;
		case "shopback":
			env.SetActive (false);
			mainmenu.SetActive (true);
			break;
		case "iapback1":
			mainmenu.SetActive (true);
			iap1.SetActive (false);
			iap.SetActive (false);
			break;
		// Hides the panel again after 5 s; if pressed within the first second, the coroutine
		// started in Start can hide it sooner.
		case "setting":
			volume.SetActive(true);
			StartCoroutine(nextactive(5));
			break;
		}
	}
	/// <summary>
	/// Rewarded video entry; bonusPoints must be an integer string, e.g. "100" sets cashAdded to
	/// 100, and int.Parse throws on anything else before an ad is tried.
	/// </summary>
	public void WatchVideo(string bonusPoints)
	{
		cashAdded = int.Parse(bonusPoints);
		if (string.IsNullOrEmpty(zoneId))
			zoneId = null;
		// HandleShowResult runs once the video closes; this is the only path in the class that
		// grants coins.
		var options = new ShowOptions { resultCallback = HandleShowResult };
		StartCoroutine (ShowAdWhenReady(options));
	}
	/// <summary>
	/// Shows the ad at once if ready, otherwise closes the congratulation panel and shows the
	/// not-available panel for 2 s. The loop afterwards only waits until an ad is ready again and
	/// shows nothing more.
	/// </summary>
	IEnumerator ShowAdWhenReady (ShowOptions options)
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show (zoneId, options);
		} else {
			CloseDialogue();
			gos_VideoNotAvaiable.SetActive(true);
			Invoke("VideoNotShow",2f);
		}
		while (!Advertisement.IsReady())
			yield return null;
	}
	/// <summary>
	/// Runs through Invoke from the Play case.
	/// </summary>
	void adrequest()
	{
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");
	}
	void VideoNotShow()
	{
		gos_VideoNotAvaiable.SetActive(false);
	}
	
	
	/// <summary>
	/// Finished adds cashAdded to TotalCoins, where GetInt gives 0 for a missing key, then closes
	/// and reopens gos_Cong so it ends visible. Skipped grants nothing. Failed shows the
	/// not-available panel for 2 s, as ShowAdWhenReady does.
	/// </summary>
	void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") + cashAdded );
			CloseDialogue();
			Congratulaion();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogWarning ("Video failed to show.");
			CloseDialogue();
			gos_VideoNotAvaiable.SetActive(true);
			Invoke("VideoNotShow",2f);
			break;
		}
	}
	
	
	#region Congratulaion
	public void Congratulaion()
	{
		gos_Cong.SetActive(true);
	}
	
	public void CloseDialogue()
	{
		gos_Cong.SetActive(false);
	}
	#endregion


	/// <summary>
	/// WaitForSeconds counts scaled time, so the delay depends on Update keeping timeScale at 1.
	/// </summary>
	IEnumerator nextactive(int seconds)
	{
		yield return new WaitForSeconds(seconds);
		volume.SetActive (false);
	}
	/// <summary>
	/// Waits frame by frame until Unity Ads is ready, then shows the default placement with no
	/// result callback, so no coins are granted.
	/// </summary>
	IEnumerator ShowAdWhenReady ()
	{
		while (!Advertisement.IsReady())
			yield return null;
		Advertisement.Show ();
	}
}
