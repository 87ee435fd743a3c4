/*
 * Awards coins for a finished level when its object is enabled, then advances the stored level. It
 * reads the remaining time that gc1 counts down and picks a fixed bonus by the "SelectLevel"
 * PlayerPrefs value. It adds that bonus to "TotalCoins", plus the time bonus for levels 0 to 5.
 * Both bonuses stay in static fields that graphicaluser1 shows on its result labels. Each enable
 * repeats the award and the advance.
 */
using UnityEngine;

public class complete1 : MonoBehaviour {

	/// <summary>
	/// Reset to 0 on each enable, so a level outside 0 to 15 shows a bonus of 0 and earns no coins.
	/// </summary>
	public static int missionCompleteBonus;
	public static int timeBonus;



	void OnEnable () {

		missionCompleteBonus = 0;
		// The float is cast before dividing, so the integer division drops the remainder: 245.7
		// seconds left gives 245 / 10 = 24.
		timeBonus = (int)gc1.timeCount / 10;
		

		
		if(PlayerPrefs.GetInt("SelectLevel") == 0){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 1 ){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 2 ){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 3){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 4){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 5){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
			
		}

		else if(PlayerPrefs.GetInt("SelectLevel") == 6){
			// From level 6 on, the time bonus is still computed and displayed but not added to the
			// coins; level 8 pays 90, level 10 pays 150 and every other level 300.
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 7){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 8){
			missionCompleteBonus = 90;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 9){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 10){
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 11){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 12){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 13){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 14){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}
		else if(PlayerPrefs.GetInt("SelectLevel") == 15){
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins" , PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		}

		// Example: with SelectLevel 3 the value becomes 4 and the key "aztec_Level5" is set to 1,
		// since the key uses the already incremented level plus one.
		if(PlayerPrefs.GetInt("SelectLevel") < 16){
			
			PlayerPrefs.SetInt("SelectLevel" , (PlayerPrefs.GetInt("SelectLevel") + 1));
			
			Debug.Log(PlayerPrefs.GetInt("SelectLevel"));
			PlayerPrefs.SetInt("aztec_Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
			
		}  




	}

}
