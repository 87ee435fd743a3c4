/*
 * Runs a level's countdown and win or lose checks. OnEnable sets 480 seconds and counts enemies
 * tagged "Flesh". While newgui's flags show play is running, Update ticks the clock down, zeroes
 * the player's hit points when time runs out, and sets game-over or mission-complete flags two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class gc2 : MonoBehaviour {
	private GameObject MainCam;
	private GameObject Player;

	public static int TotalEnemies = 0;

	public static float timeCount;

	private bool isMissionCompleted;

	public bool IsAdShown;
	void OnEnable()
	{
		timeCount = 480f;
		MainCam = GameObject.Find( "Main Camera" );
		Player = GameObject.Find( "FPS Player" );
		Debug.Log("weltarex :" + Player);
		TotalEnemies = GameObject.FindGameObjectsWithTag( "Flesh" ).Length;
		IsAdShown = false;
	}
	void Update () {
	
		if( !newgui.gameOver && !newgui.missionComplete && !newgui.pause ) {
			// Once the clock passes zero it is clamped to 0 and hit points are forced to 0, which
			// the next check turns into game over.
			if(  timeCount >= 0){
			timeCount -= Time.deltaTime;
			}
			else{
				timeCount = 0;
				Player.GetComponent<FPSPlayer>().hitPoints = 0;
			}

			if( Player.GetComponent<FPSPlayer>().hitPoints <= 2 ) {
				// This is re-scheduled every frame while the condition holds, and ShowGameOver
				// cancels any pending calls.
				Invoke( "ShowGameOver", 2 );
			}
			if( GameObject.FindGameObjectsWithTag( "Flesh" ).Length == 0 ) {
				Invoke( "ShowMissionComplete", 2 );
			}
			MainCam.SendMessage( "ShowNavigator", true );
		} else {
			MainCam.SendMessage( "ShowNavigator", false );
		}
	
	}

	void ShowGameOver() {
		newgui.gameOver = true;
		CancelInvoke( "ShowGameOver" );
	}

	void ShowMissionComplete() {
		newgui.missionComplete = true;
		CancelInvoke( "ShowMissionComplete" );
	}
}
