/*
 * Runs the level-select screen. Every frame it reads per-level unlock flags from PlayerPrefs and
 * swaps each level's locked button for its unlocked one. A level button stores the chosen
 * zero-based index under SelectLevel, which EnemySpawner later adds to its enemy count. The same
 * press swaps the level list for the mission panel. Start sets the static scene name to the level
 * scene, and Back loads the menu scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection_Script : MonoBehaviour
{

		public static int BIKEIndex = 1;


		public GameObject[] de_aztec_UnLockedButton;
		public GameObject[] de_aztec_LockedButton; 
		public GameObject loading, menuObj, levelObj;
		public Text alertselect;
		public GameObject text1, image1, image2,missionpanel,scienv,newenv,loading1,env1, env2,mainmenu,backbtn;
		public static string loadedLevelName;
		//Aztec
		public GameObject de_aztec;
		public GameObject de_dust;

	static Dictionary<string, int> ic;




		void Start ()
		{


				loadedLevelName = "Only_de_aztec";
				
				Debug.Log ("env1");




		}
		// Update is called once per frame
		void Update ()
		{ 
				// Reads PlayerPrefs again every frame, so an unlock saved while this screen is
				// open shows at once.
				De_Aztec_LevelHandler ();
		}
		void De_Aztec_LevelHandler ()
		{
				
		
		// Level 1 counts as unlocked at 0 or 1; GetInt returns 0 for a missing key, so it starts
		// unlocked.
		if (PlayerPrefs.GetInt ("aztec_Level1") == 0 || PlayerPrefs.GetInt ("aztec_Level1") == 1) {
				de_aztec_UnLockedButton [0].SetActive (true);
				de_aztec_LockedButton [0].SetActive (false);
				}
				// Levels 2 to 10 need a stored 1. Buttons are only ever unlocked here, never
				// locked again, and both arrays need at least 10 entries.
				if (PlayerPrefs.GetInt ("aztec_Level2") == 1) {
						de_aztec_UnLockedButton [1].SetActive (true);
						de_aztec_LockedButton [1].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level3") == 1) {
						de_aztec_UnLockedButton [2].SetActive (true);
						de_aztec_LockedButton [2].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level4") == 1) {
						de_aztec_UnLockedButton [3].SetActive (true);
						de_aztec_LockedButton [3].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level5") == 1) {
						de_aztec_UnLockedButton [4].SetActive (true);
						de_aztec_LockedButton [4].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level6") == 1) {
						de_aztec_UnLockedButton [5].SetActive (true);
						de_aztec_LockedButton [5].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level7") == 1) {
						de_aztec_UnLockedButton [6].SetActive (true);
						de_aztec_LockedButton [6].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level8") == 1) {
						de_aztec_UnLockedButton [7].SetActive (true);
						de_aztec_LockedButton [7].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level9") == 1) {
						de_aztec_UnLockedButton [8].SetActive (true);
						de_aztec_LockedButton [8].SetActive (false);
				}
				if (PlayerPrefs.GetInt ("aztec_Level10") == 1) {
						de_aztec_UnLockedButton [9].SetActive (true);
						de_aztec_LockedButton [9].SetActive (false);
				}
		}
		
		/// <summary>
		/// Buttons the controller.
		/// </summary>
		/// <param name="btnName">Button name.</param>
		public void BtnController (string btnName)
		{
		
		// LevelSelectionN stores N minus 1, so LevelSelection3 saves 2; with EnemySpawner's
		// default minimum of 8, that gives up to 10 enemies. Unknown names do nothing.
		switch (btnName) {
		case "LevelSelection1":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 0);
			missiontrue();
			break;
		case "LevelSelection2":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 1);
			missiontrue();
			break;
		case "LevelSelection3":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 2);
			missiontrue();
			break;
		case "LevelSelection4":
			
			
			
			PlayerPrefs.SetInt ("SelectLevel", 3);
			missiontrue();
			break;
		case "LevelSelection5":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 4);
			missiontrue();
			break;
		case "LevelSelection6":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 5);
			missiontrue();
			break;
		case "LevelSelection7":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 6);
			missiontrue();
			break;
		case "LevelSelection8":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 7);
			missiontrue();
			break;
		case "LevelSelection9":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 8);
			missiontrue();
			break;
		case "LevelSelection10":
			
			
			PlayerPrefs.SetInt ("SelectLevel", 9);
			missiontrue();
			break;
		}

		}
		public void Back(){
		Application.LoadLevel("Menu");
		}

		/// <summary>
		/// Writes 1 under keys Level2 through LevelN, where N is the number of unlocked buttons;
		/// with 10 buttons, Level2 to Level10 are set.
		/// </summary>
		void Level_Locked_UnLocked ()
		{
			

				for (int i=2; i<=de_aztec_UnLockedButton.Length; i++) {
				

						PlayerPrefs.SetInt ("Level" + i, 1);
			
		
				}		
		}
	/// <summary>
	/// Hides the level list and shows the mission panel without loading any scene.
	/// </summary>
	public void missiontrue(){

		missionpanel.SetActive (true);
		levelObj.SetActive (false);
	}
}
