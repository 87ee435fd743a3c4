/*
 * Drives the in-level UI from static flags shared with gc2. Start resets gameOver, missionComplete
 * and pause; gc2 or the pause button sets them; and Update reads them every frame through
 * GameManager to swap panels. Update also refreshes the timer, bonus and kill texts. BtnController
 * maps button names to scene loads, time scale and ads, and chooses the action by whichever panel
 * is currently active.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class newgui : MonoBehaviour
{
 
	
		/// <summary>
		/// These are static so gc2 and other scripts can read and set them directly. Start clears
		/// them because static values survive scene reloads.
		/// </summary>
		public static bool gameOver;
		public static bool missionComplete;
		public static string strGameOverReason;
		
	
		public static bool pause = false;

		public string[] message;
		
		public GameObject ps1;
		public GameObject ps2;
		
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
		/// <summary>
		/// This guard schedules the mission-complete dialog only once, even though missionComplete
		/// stays true every frame.
		/// </summary>
		private bool isMissionCompleteApear;
	
		private int killed;
	
	public void Setting()
	{
		GamePlayPanel.SetActive (false);
		settingPannel.SetActive (true);
		// A time scale of 0 makes Time.deltaTime zero, which freezes gc2's countdown until
		// settingsResume restores 1.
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
			Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID",false);
			// This needs an active scene object named "admob", because SendMessage is called on
			// whatever Find returns.
			GameObject.Find("admob").SendMessage("RequestInterstitial");
			Time.timeScale = 1;
			pause = false;
			gameOver = false;
			missionComplete = false;
			isMissionCompleteApear = false;
			PlayerPrefs.SetInt("missionComplete",0);
		}
		
		void OnEnable()
		{

		}
	
		void GameManager()
		{
	
			// The order of checks sets priority: pause wins over game over, which wins over
			// mission complete.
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
			else if(missionComplete )
			{
				PausePanel.SetActive(false);
				GamePlayPanel.SetActive(false);
				
				if(!isMissionCompleteApear )
				{
					
					Debug.Log(missionComplete);
					isMissionCompleteApear = true;
					
					// The dialog appears one second later through MissionCompleteDialogueApear.
					Invoke("MissionCompleteDialogueApear",1);
				}
			}
		}
		
		void MissionCompleteDialogueApear()
		{
			MissionCompletePanel.SetActive(true);
		}
		// Update is called once per frame
		void Update () 
		{
	
			// The HUD texts are refreshed only when timeBonusText is assigned.
			if(timeBonusText)
			{
				timeBonusText.text = complete2.timeBonus+ "   seconds";
				missionBonusText.text = complete2.missionCompleteBonus+ "   coins";
				totalScoreText.text = PlayerPrefs.GetInt("TotalCoins") + "   coins";
				
				string s = null;
				// The cast applies before % and /, so 65.4 seconds gives sec 5 and min 1.
				int sec = (int)gc2.timeCount % 60;
				int min = (int)gc2.timeCount/60;
				
				// Only seconds get a padding zero; minutes always get a "0" prefix, so 480 shows
				// as "08:00" and 65 as "01:05".
				if(sec < 10){
					s = "0" + min + ":0" + sec;
				}
				else
				s = "0" + min + ":" + sec;
				
				timeText.text = s;
				
				
				if(gc2.timeCount< 10f){
					timeText.color = 	Color.red;
				}
				// Killed is the starting count minus the "Flesh" objects still present. For
				// example, 10 total with 3 left gives 7, shown as "10/7".
				killed = gc2.TotalEnemies-GameObject.FindGameObjectsWithTag( "Flesh" ).Length;
				
				enemiesText.text = gc2.TotalEnemies +"/" + killed;
				
			}
			GameManager();
		}
		
		public void BtnController(string btnName )
		{
			if(btnName == "Pause")
			{
				GamePlayPanel.SetActive(false);
				PausePanel.SetActive(true);
				pause = true;
				Time.timeScale = 0;
			}
			
			// GameObject.Find ignores inactive objects, so each block runs only while its panel is
			// shown. Restart and Menu act differently per panel.
			if( GameObject.Find("PausePanel"))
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
					// A ready Unity ad is shown; otherwise the admob interstitial is shown and the
					// next one requested.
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
					// Reloading the current scene runs Start again, which resets the static flags.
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
				else if(btnName=="DogSelection")
				{
					SliderController.dogSelection = true;
					PlayerSelection_Script.loadedLevelName= "Menu";
					Application.LoadLevel(PlayerSelection_Script.loadedLevelName);
				}
			}
			
			if( GameObject.Find("MissionCompletePanel"))
			{
				// Next only restores time scale and shows loadingPanel without loading a scene
				// here.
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
				
				else if(btnName=="DogSelection")
				{
					SliderController.dogSelection = true;
					PlayerSelection_Script.loadedLevelName= "Menu";
					Application.LoadLevel(PlayerSelection_Script.loadedLevelName);
				}
			}
			
			
		}
	
	/// <summary>
	/// This checks once per frame until a Unity ad is ready, then shows it; it keeps waiting while
	/// none is ready.
	/// </summary>
	private IEnumerator ShowAdWhenReady()
	
	{
		
		while (!Advertisement.IsReady())
			
		{
			
			yield return null;
			
		}
		
		Advertisement.Show();
		
	}
}
