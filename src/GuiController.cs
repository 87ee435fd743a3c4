/*
 * Drives the in-level UI: the play, pause, settings, game-over and mission-complete panels, plus
 * the HUD texts. The static pause, gameOver and missionComplete flags are shared with
 * GameController. Start resets these flags and Time.timeScale so a reloaded scene begins running.
 * Update refreshes the HUD and then calls GameManager, which shows the panel for the first flag
 * that is set. BtnController finds out which panel is present, then resumes, restarts or loads the
 * menu, often showing a Unity Ads ad when ready, or else messaging an object named admob.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class GuiController : MonoBehaviour 
{
	/// <summary>
	/// Static, so these values outlive a scene load; Start sets them back to false.
	/// </summary>
	public static bool pause = false;
	public static bool gameOver = false;
	public static bool missionComplete = false;
	
	public GameObject ps1;
	public GameObject ps2;
	
	public static string strGameOverReason;
	public string[ ] message;
	public GameObject loadingPanel;
	public GameObject GamePlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;
	public GameObject settingPannel;
	public Text missionBonusText;
	public Text timeBonusText;
	public Text totalScoreText;
	public Text timeText;
	public Text enemiesText;	
	bool isMissionCompleteApear = false;
	int killed;

	public void Setting()
	{
		GamePlayPanel.SetActive (false);
		settingPannel.SetActive (true);
	
		// With timeScale 0, Time.deltaTime is 0, so GameController's countdown also halts.
		Time.timeScale = 0;
	}
	public void settingsResume()
	{
		GamePlayPanel.SetActive (true);
		settingPannel.SetActive (false);
		Time.timeScale = 1;
	}

	void Start()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		Time.timeScale = 1;
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;

		PlayerPrefs.SetInt("missionComplete", 0);
	}
	void OnEnable()
	{
	}
	/// <summary>
	/// Checked in the order pause, game over, mission complete; only one branch runs per frame.
	/// </summary>
	void GameManager()
	{
		if(pause)
		{
			PausePanel.SetActive(true);
		}

		else if(gameOver)
		{
			Debug.Log("gameover");
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			GameOverPanel.SetActive(true);
		}
		
		else if(missionComplete)
		{
			PausePanel.SetActive(false);
			GamePlayPanel.SetActive(false);
			
			// GameManager runs every frame, so this guard queues the dialogue only once; it
			// appears one scaled second later.
			if(isMissionCompleteApear==false)
			{
				Debug.Log(missionComplete);
				isMissionCompleteApear = true;
				Invoke("MissionCompleteDialogueApear",1);
			}
		}
	}
	void MissionCompleteDialogueApear()
	{
		MissionCompletePanel.SetActive(true);
	}
	void Update()
	{
		
		// The whole HUD refresh runs only when timeBonusText is assigned.
		if(timeBonusText)
		{
			timeBonusText.text = MissionComplete.timeBonus+"   seconds";
			missionBonusText.text = MissionComplete.missionCompleteBonus+"  coins";
			totalScoreText.text = PlayerPrefs.GetInt("TotalCoins")+"   coins";
			
			string strTiming = null;
			// The cast happens before % and /; timeCount 125.7 becomes 125, giving 2 minutes and 5
			// seconds, shown as 02:05.
			int sec = (int)GameController.timeCount%60;
			int min = (int)GameController.timeCount/60;
			
			if(sec<10)
			{
				strTiming = "0"+min+":"+"0"+sec;
			}
			else
			{
				// The minute field always gets one leading zero; starting from 480 seconds, the
				// minutes stay a single digit.
				strTiming = "0"+min+":"+sec;
			}
			
			timeText.text = strTiming;
			if(GameController.timeCount<10)
			{
				timeText.color = Color.red;
			}
			
			// The number killed: the start-of-round total minus the enemies still alive.
			// With 10 total and 7 alive, the text reads "10/3".
			killed = GameController.TotalEnemies-(GameObject.FindGameObjectsWithTag("Flesh")).Length;
			enemiesText.text = GameController.TotalEnemies+"/"+killed;
		}
		
		GameManager();

	}
	/// <summary>
	/// Pause is handled on its own. Every other name acts only inside the block whose panel
	/// GameObject.Find locates, and Find returns active objects only. So Restart and Menu behave
	/// per panel.
	/// </summary>
	public void BtnController(string btnName)
	{
		if(btnName=="Pause")
		{
			GamePlayPanel.SetActive(false);
			PausePanel.SetActive(true);
			pause = true;
			Time.timeScale = 0;
		}
		if (GameObject.Find ("PausePanel")) {
			if(btnName=="Resume")
			{
				// The ad coroutine keeps waiting while play resumes, and the ad shows once Unity
				// Ads reports ready.
				StartCoroutine (ShowAdWhenReady ());
				pause = false;
				GamePlayPanel.SetActive(true);
				PausePanel.SetActive(false);
				Time.timeScale = 1;
			}
			else if(btnName=="Restart")
			{
				// Prefers a Unity Ads ad; otherwise it shows the admob interstitial and requests
				// the next one.
				if (Advertisement.IsReady())
				{
					StartCoroutine (ShowAdWhenReady ());
				}
				else {
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
					GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				}
				// The time scale is restored before the reload, because Time.timeScale carries
				// over across scene loads.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			else if(btnName=="Menu")
			{
				Time.timeScale = 1;
				SliderController.dogSelection=false;
				Application.LoadLevel("Menu");
			}
		}
		if (GameObject.Find ("GameOverPanel")) {
			if (btnName == "Restart") {
				if (Advertisement.IsReady())
				{
					StartCoroutine (ShowAdWhenReady ());
				}
				else {
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
					GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				}
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			} else if (btnName == "Menu") {
				SliderController.dogSelection=false;
				Application.LoadLevel("Menu");
			} else if (btnName == "DogSelection") {
				// Loads the menu, which opens on the dog selection.
				SliderController.dogSelection=true;
				// Sets the static scene name first, so this load reads the value just stored.
				PlayerSelection_Script.loadedLevelName="Menu";
				Application.LoadLevel (PlayerSelection_Script.loadedLevelName);
			}
		}
		if (GameObject.Find ("MissionCompletePanel")) {
			// Next only restores the time scale and shows the loading panel; no scene is loaded
			// here.
			if (btnName == "Next") {
				Time.timeScale = 1;
				loadingPanel.SetActive (true);
			} else if (btnName == "Menu") {
				if (Advertisement.IsReady())
				{
					StartCoroutine (ShowAdWhenReady ());
				}
				else {
					GameObject.Find ("admob").SendMessage ("ShowInterstitial");
					GameObject.Find ("admob").SendMessage ("RequestInterstitial");
				}
					SliderController.dogSelection=false;
					Application.LoadLevel ("Menu");
			} else if (btnName == "DogSelection") {
				SliderController.dogSelection=true;
				PlayerSelection_Script.loadedLevelName="Menu";
				Application.LoadLevel (PlayerSelection_Script.loadedLevelName);
			}
		}
	}
	/// <summary>
	/// Polls once per frame until an ad is ready, then shows it.
	/// </summary>
	IEnumerator ShowAdWhenReady()
	{
		while (!Advertisement.IsReady())
			yield return null;
		Advertisement.Show();
	}
}
