/*
 * Runs the round's countdown and its win and lose checks each frame, reading and setting
 * GuiController's static flags. OnEnable sets a 480-second clock and counts the objects tagged
 * Flesh. Update counts the clock down and sets the player's hit points to 0 when time runs out. It
 * then schedules the game-over or mission-complete flag two seconds later.
 */
using UnityEngine;

public class GameController : MonoBehaviour 
{
	private GameObject MainCam;
	private GameObject Player;
	
	public static int TotalEnemies;
	public static float timeCount;
	private bool isMissionCompleted;
	public bool IsAdShown;
	void OnEnable()
	{
		timeCount = 480;
		MainCam = GameObject.Find("Main Camera");
		Player = GameObject.Find("FPS Player");
		Debug.Log ("jdoe :"+ Player);
		TotalEnemies = (GameObject.FindGameObjectsWithTag("Flesh")).Length;
		IsAdShown = false;
	}
	void Update ()
	{
		// Once any flag is set, the countdown and checks stop and the navigator is hidden.
		if(GuiController.gameOver==false && GuiController.missionComplete==false && GuiController.pause==false)
		{
			if(timeCount>=0)			
				timeCount -= Time.deltaTime;
			else
			{
				timeCount = 0;
				Player.GetComponent<FPSPlayer>().hitPoints=0;
			}
			// At 2 or fewer hit points the round is lost; Invoke may queue again each frame until
			// the flag is set, and ShowGameOver cancels any still pending.
			if(Player.GetComponent<FPSPlayer>().hitPoints<=2)
			{
				Invoke("ShowGameOver",2);
			}
			// Compared with the live count, so the last enemy tagged Flesh disappearing completes
			// the mission.
			if((GameObject.FindGameObjectsWithTag("Flesh")).Length ==0)
			{
				Invoke("ShowMissionComplete",2);
			}
			MainCam.SendMessage("ShowNavigator",true);
			
		}
		else
			MainCam.SendMessage("ShowNavigator",false);
		
	}
	
	
	void ShowGameOver()
	{
		GuiController.gameOver = true;
		
		CancelInvoke("ShowGameOver");
	}
	void ShowMissionComplete()
	{
		GuiController.missionComplete = true;
		
		CancelInvoke("ShowMissionComplete");
	}
}
