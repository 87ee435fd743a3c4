/*
 * Drives the level's UI panels from static flags that gc1 sets. Each frame, Update refreshes the
 * timer, enemy and bonus labels, and GameManager shows the pause, game-over or mission-complete
 * panel. BtnController receives button names from the UI and pauses, resumes, restarts or leaves
 * the level. It shows a Unity ad when one is ready and otherwise asks the object named "admob" to
 * show and reload an interstitial. Time.timeScale is 0 while the pause or settings panel is open.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class graphicaluser1 : MonoBehaviour {

	public static bool gameOver = false;
	public static bool missionComplete = false;
	public static string strGameOverReason;
	public string[] message;
	public static bool pause = false;

	public GameObject ps1;
	public GameObject ps2;

public GameObject loadingPanel;
	public GameObject GamePlayPanel;
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject MissionCompletePanel;
	public  GameObject settingPannel;

	public Text missionBonusText;
	public Text timeBonusText;
	public Text totalScoreText;

	
	public Text timeText;
	public Text enemiesText;
	
	
	bool isMissionCompleteApear;
	int killed;

	public void Setting(){
		GamePlayPanel.SetActive (false);
		settingPannel.SetActive (true);
		Time.timeScale = 0;
	}

	public void settingsResume(){
		GamePlayPanel.SetActive (true);
		settingPannel.SetActive (false);
		Time.timeScale = 1;
	}
	void Start () {
		
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
		GameObject.Find("admob").SendMessage("RequestInterstitial");
		Time.timeScale = 1;
		// Static fields keep their values across Application.LoadLevel, so without this reset a
		// restarted level would begin already paused, lost or won.
		pause = false;
		gameOver = false;
		missionComplete = false;
		isMissionCompleteApear = false;
		PlayerPrefs.SetInt ("missionComplete", 0);
		
	}

	void OnEnable () {
		
	}
	
	void GameManager () {
		
		// Checked in priority order, pause first; the mission-complete panel opens one second
		// after the flag is seen, and isMissionCompleteApear keeps that Invoke from being queued
		// again each frame.
		if(pause){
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
			
			if(isMissionCompleteApear == false){
				
				Debug.Log(missionComplete);
				isMissionCompleteApear = true;
				Invoke("MissionCompleteDialogueApear",1f);
				
			}
			
		}
		
		
		
		
	}
	
	void MissionCompleteDialogueApear()
	{
		MissionCompletePanel.SetActive(true);
		
	}
	
	void Update () {
		
		
		
		
		
		// Skipped when timeBonusText is not assigned; both bonus labels read complete1's static
		// fields.
		if(timeBonusText)
		{
			
			timeBonusText.text = complete1.timeBonus + "   seconds";
			missionBonusText.text = complete1.missionCompleteBonus + "   coins";
			totalScoreText.text = PlayerPrefs.GetInt("TotalCoins") + "   coins";
			
			
			string  strTime = null;
			// gc1 starts at 480, so minutes stay single-digit and the fixed "0" prefix suits them:
			// 125.4 seconds left becomes 2 min 5 s, shown "02:05".
			int sec = (int)gc1.timeCount % 60;
			int min = (int)gc1.timeCount / 60;
			
			if(sec < 10)
			{
				strTime = "0" +min + ":0" + sec;
			}
			
			else 
				strTime = "0" +min + ":" + sec;
			
			
			timeText.text = strTime;
			
			if(gc1.timeCount < 10)
			{
				// Nothing here sets the color back, so it stays red once the last ten seconds
				// begin.
				timeText.color = Color.red;
			}
			
			// Example: 12 enemies at start and 9 still tagged "Flesh" gives killed 3, shown as
			// "12/3".
			killed = gc1.TotalEnemies - GameObject.FindGameObjectsWithTag("Flesh").Length;
			
			enemiesText.text = gc1.TotalEnemies +"/" + killed;
			
			
		}
		
		
		GameManager();
		
		
	}
	
	public void BtnController(string btnName)
	{
		
		if(btnName == "Pause")
		{
			GamePlayPanel.SetActive(false);
			PausePanel.SetActive(true);
			
			
			pause = true;
			
			Time.timeScale = 0;
			
		}
		// GameObject.Find returns only active objects, so each block below reacts only while its
		// panel is open; a "Pause" press that has just opened PausePanel matches none of its
		// branches.
		if(GameObject.Find("PausePanel"))
		{
			
			
			if(btnName == "Resume")
			{
				StartCoroutine(ShowAdWhenReady());
				
				
				pause = false;
				GamePlayPanel.SetActive(true);
				PausePanel.SetActive(false);
				
				Time.timeScale = 1;
				
				
			}
			else if(btnName == "Restart")
			{
				
				// If the ad is already ready, the coroutine runs through to Advertisement.Show
				// inside StartCoroutine, before LoadLevel reloads the scene.
				if(Advertisement.IsReady())
				{
					StartCoroutine(ShowAdWhenReady());
				}
				else
				{
					
					GameObject.Find("admob").SendMessage("ShowInterstitial");
					GameObject.Find("admob").SendMessage("RequestInterstitial");

				}
				
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
				
				
				
			}
			
			else if(btnName == "Menu")
			{
				Time.timeScale = 1;
				SliderController.dogSelection = false;
				Application.LoadLevel("Menu");
				
				
				
				
			}
			
			
			
		}
		
		if(GameObject.Find("GameOverPanel"))
		{
			
			if(btnName == "Restart")
			{
				
				if(Advertisement.IsReady())
				{
					StartCoroutine(ShowAdWhenReady());
				}
				else
				{
					GameObject.Find("admob").SendMessage("ShowInterstitial");
					GameObject.Find("admob").SendMessage("RequestInterstitial");
				}
				
				Time.timeScale = 1;
				
				Application.LoadLevel(Application.loadedLevel);
				
				
				
				
				
			}
			
			else if(btnName == "Menu")
			{
				SliderController.dogSelection = false;
				Application.LoadLevel("Menu");
				
				
				
				
				
			}
			
			else if(btnName == "DogSelection")
			{
				SliderController.dogSelection = true;
				PlayerSelection_Script.loadedLevelName = "Menu"; 
				Application.LoadLevel(PlayerSelection_Script.loadedLevelName);
				
				
				
				
				
				
			}
			
			
			
		}
		
		
		
		if(GameObject.Find("MissionCompletePanel"))
		{
			
			
			// Next only restores time and shows loadingPanel; no scene is loaded here.
			if(btnName == "Next")
			{
				Time.timeScale = 1;
				
				
				loadingPanel.SetActive(true);
				
				
				
				
			}
			
			
			else if(btnName == "Menu")
			{
				
				
				if(Advertisement.IsReady())
				{
					StartCoroutine(ShowAdWhenReady());
				}
				else
				{
					
					GameObject.Find("admob").SendMessage("ShowInterstitial");
					GameObject.Find("admob").SendMessage("RequestInterstitial");

				}
				SliderController.dogSelection = false;
				Application.LoadLevel("Menu");
				
				
				
				
			}
			
			else if(btnName == "DogSelection")
			{
				SliderController.dogSelection = true;
				PlayerSelection_Script.loadedLevelName = "Menu"; 
				Application.LoadLevel(PlayerSelection_Script.loadedLevelName);
				
				
				
				
				
				
			}
			
			
			
			
			
		}
		
		
		
		
		
		
		
		
	}
	
	// Wait until the ad is ready and then show it once.
	IEnumerator ShowAdWhenReady()
	{
		// Yielding null polls once per frame, and this still advances while Time.timeScale is 0.
		while (!Advertisement.IsReady())
		{
			yield return null;
		}
		
		Advertisement.Show( );
	}
	
	
}
