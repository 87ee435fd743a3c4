/*
 * Awards coins and advances progress each time the mission-complete object is enabled. OnEnable
 * reads the current level from the SelectLevel key and adds a fixed bonus to TotalCoins, plus a
 * time bonus on levels 0 to 5. It then increments SelectLevel and writes an unlock flag. The two
 * static fields hold the amounts from the latest award and can be read without an instance.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MissionComplete : MonoBehaviour
{
	public static int missionCompleteBonus;
	public static int timeBonus;

	/// <summary>
	/// Every enable awards again, so re-enabling the object credits coins and advances the level a
	/// second time.
	/// </summary>
	private void OnEnable ()
	{
		// Reset first, so a level outside 0 to 15 reports a bonus of 0 and adds no coins.
		missionCompleteBonus = 0;
		// The cast is applied before the division, so timeCount is truncated and then
		// integer-divided: 127.8 becomes 127, then 12.
		timeBonus = (int)GameController.timeCount / 10;
		// Levels 0 to 5 add missionCompleteBonus plus timeBonus; e.g. level 2 with a timeBonus of
		// 12 adds 312.
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 1) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 2) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 3) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 4) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 5) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus + timeBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 6) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 7) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 8) {
			missionCompleteBonus = 90;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 9) {
			missionCompleteBonus = 300;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 10) {
			missionCompleteBonus = 150;
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 11) {
			missionCompleteBonus = 300;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 12) {
			missionCompleteBonus = 300;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 13) {
			missionCompleteBonus = 300;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 14) {
			missionCompleteBonus = 300;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		else if (PlayerPrefs.GetInt ("SelectLevel") == 15) {
			missionCompleteBonus = 300;
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + missionCompleteBonus);
			}
		// Progress advances only below 16. Example: SelectLevel 3 becomes 4, and the flag written
		// is dust_Level5, because the key uses the already incremented value plus one.
		if (PlayerPrefs.GetInt ("SelectLevel") < 16) {
			PlayerPrefs.SetInt ("SelectLevel", PlayerPrefs.GetInt ("SelectLevel") + 1);
			Debug.Log (PlayerPrefs.GetInt ("SelectLevel"));
			PlayerPrefs.SetInt ("dust_Level" + (PlayerPrefs.GetInt ("SelectLevel") + 1), 1);
		}
	}

	
}
