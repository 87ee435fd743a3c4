/*
 * Runs the level timer and the end-of-level checks. It counts timeCount down from 480 seconds
 * while graphicaluser1's static gameOver, missionComplete and pause flags are all false. After a
 * two-second delay it sets gameOver when the player's hitPoints reach 2 or less, or
 * missionComplete when no object tagged "Flesh" is left.
 */
using UnityEngine;

public class gc1 : MonoBehaviour {

	GameObject MainCam;
	GameObject Player;
	
	public static int TotalEnemies;
	
	public static float timeCount;
	
	bool isMissionCompleted = false;
	
	
	public bool IsAdShown = false;
	
	

	void OnEnable () {
		
		timeCount = 480f;

		
		MainCam = GameObject.Find("Main Camera");
		Player = GameObject.Find("FPS Player");
		
		Debug.Log("devuser :" + Player);
		TotalEnemies = GameObject.FindGameObjectsWithTag("Flesh").Length;
		
		IsAdShown = false;
		
	}

	void Update () {
		if(graphicaluser1.gameOver==false && graphicaluser1.missionComplete ==false && graphicaluser1.pause == false){
			
			if(timeCount >= 0)
				timeCount -= Time.deltaTime;
			
			else{
				
				timeCount = 0;
				// Forcing hitPoints to 0 sends a timeout through the same game-over check below.
				Player.GetComponent<FPSPlayer>().hitPoints = 0;
				
			}
			
			if(Player.GetComponent<FPSPlayer>().hitPoints <= 2){
				
				Invoke("ShowGameOver", 2);
				
			}
			
			if(GameObject.FindGameObjectsWithTag("Flesh").Length == 0){
				
				Invoke("ShowMissionComplete", 2);
				
			}
			
			
			
			MainCam.SendMessage("ShowNavigator",true);
		}
		else{
			
			MainCam.SendMessage("ShowNavigator",false);
		}
	
	}
	
	void  ShowGameOver ()
	{
		graphicaluser1.gameOver = true;


		// Update queued this call again on every frame of the delay; the flag now halts those
		// checks, and CancelInvoke drops the calls still pending.
		CancelInvoke("ShowGameOver");
		
	}
	
	void  ShowMissionComplete (){
		graphicaluser1.missionComplete = true;

		
		
		CancelInvoke("ShowMissionComplete");
		
	}

}
