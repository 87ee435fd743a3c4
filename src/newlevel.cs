/*
 * Drives a level-select menu. Buttons pass names to BtnController, which switches the environment
 * panels, the detail panels and the back button on or off. prefrence reads which detail panel is
 * showing and stores 1 or 2 in the static BIKEIndex. level runs only from Start and turns that
 * index into the static loadedLevelName, so a later choice takes effect at the next Start. The
 * play methods show a loading object, then play a Unity Ads ad if one is ready, or else ask the
 * "admob" object to show one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
 
public class newlevel:MonoBehaviour {

	public GameObject loading;
	public GameObject menuObj,levelObj,text1;
	public GameObject image1, image2,missionpanel,scienv,newenv,loading1;
	public GameObject env1,env2,mainmenu,backbtn;
	public GameObject de_aztec,de_dust,de_level,env3;

	/// <summary>
	/// Static, so it keeps its value across instances and scene loads; 0 means no choice yet, and
	/// level skips it.
	/// </summary>
	public static int BIKEIndex = 0;
	public static string loadedLevelName;
	public GameObject loading2;

	void Start()
	{Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		// Needs a scene object named "admob"; if Find returns null, this call throws.
		GameObject.Find ("admob").SendMessage ("RequestInterstitial");

		Debug.Log (newlevel.BIKEIndex);
		level ();
	}
	void Update(){

	}
	public void BtnController(string btnName)
	{
		// An unknown name matches no case and changes nothing; env1, env2 and env3 step forward in
		// a cycle, and env3pre and env2pre step back.
		switch (btnName)
		{
		case "Back":		
			menuObj.SetActive(true);
			levelObj.SetActive(false);
			break;
		case "env2":		
			env2.SetActive(false);
			env3.SetActive(true);
			break;
		case "env1":		
			env2.SetActive(true);
			env1.SetActive(false);
			break;
		case "env3":		
			env3.SetActive(false);
			env1.SetActive(true);
			break;
		case "env3pre":		
			env3.SetActive(true);
			env1.SetActive(false);
			break;
		case "env2pre":		
			env2.SetActive(true);
			env3.SetActive(false);
			break;
		case "env3select":		
			env1.SetActive(false);
			env2.SetActive(false);
			env3.SetActive(false);
			de_level.SetActive(true);
			de_dust.SetActive(false);
			backbtn.SetActive(false);
			break;
		case "env1select":		
			env1.SetActive(false);
			env2.SetActive(false);
			de_aztec.SetActive(true);
			de_dust.SetActive(false);
			backbtn.SetActive(false);
			break;
		case "env2select":		
			env1.SetActive(false);
			env2.SetActive(false);
			de_aztec.SetActive(false);
			de_dust.SetActive(true);
			backbtn.SetActive(false);
			break;
		case "en1back":		
			de_aztec.SetActive(false);
			env1.SetActive(true);
			backbtn.SetActive(true);
			break;
		case "en2back":		
			de_dust.SetActive(false);
			env2.SetActive(true);
			backbtn.SetActive(true);
			break;
		case "en3back":		
			de_level.SetActive(false);
			env3.SetActive(true);
			backbtn.SetActive(true);
			break;
		case "backall":		
			env1.SetActive(false);
			env2.SetActive(false);
			env3.SetActive(false);
			mainmenu.SetActive(true);
			break;
		}
	}	
		public void ActivateMe()
		{
		text1.SetActive (true);
		}
		public void DeactivateMe()
		{
			// Each call starts its own 2-second coroutine, so text1 is hidden once per call.
			StartCoroutine(RemoveAfterSeconds(2));
		}

		IEnumerator RemoveAfterSeconds(int seconds)
		{
			yield return new WaitForSeconds(seconds);
		text1.SetActive (false);

		}
	public void play()
	{
		loading.SetActive (true);
		// The coroutine plays the ad at once when Unity Ads is ready; otherwise the admob ad is
		// shown and a new one requested.
		if (Advertisement.IsReady ()) {
			StartCoroutine (ShowAdWhenReady ());
		} else {
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");

		}



			
	}
public void missiontrue(){

		missionpanel.SetActive (true);
		levelObj.SetActive (false);
}
	public void play1()
	{
		loading1.SetActive (true);
		if (Advertisement.IsReady ()) {
			StartCoroutine (ShowAdWhenReady ());
		} else {
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");

		}




	}
	public void play2()
	{
		loading2.SetActive (true);
		if (Advertisement.IsReady ()) {
			StartCoroutine (ShowAdWhenReady ());
		} else {
			GameObject.Find("admob").SendMessage("ShowInterstitial");
			GameObject.Find ("admob").SendMessage ("RequestInterstitial");

		}




	}
	public void prefrence()
	{
		// de_aztec is checked first, so if both panels are active the index is 1; if neither is
		// active, it stays unchanged.
		if (de_aztec.activeInHierarchy)
		{
			BIKEIndex = 1;

		}
		else if (de_dust.activeInHierarchy)
		{
			BIKEIndex = 2;

		}
	}
	/// <summary>
	/// Index 1 (the aztec panel) gives "Only_de_aztec" and 2 (the dust panel) gives "Only_de_dust".
	/// Any other value leaves loadedLevelName unchanged.
	/// </summary>
	public void level()
	{
		if (BIKEIndex == 1) {
			loadedLevelName = "Only_de_aztec";
		} else if (BIKEIndex == 2) {
			loadedLevelName = "Only_de_dust";
		}
	}

	IEnumerator ShowAdWhenReady() {
		// This checks once per frame; StartCoroutine runs up to the first yield, so a ready ad
		// plays in the same call.
		while (!Advertisement.IsReady()) {
			yield return null;
		}

		Advertisement.Show();
	}

}
