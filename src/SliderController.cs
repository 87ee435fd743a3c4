/*
 * Picks the first panel at scene start from the static dogSelection flag, which keeps its value
 * across scene loads, and shows the coin balance from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class SliderController : MonoBehaviour
{
	public static bool dogSelection = false;
	public Slider[] mySlider;
	public GameObject gos_Menu;
	public GameObject gos_DogSelection;
	public GameObject gos_watchVideo;

	public GameObject gos_Cong;
	public GameObject gos_buyFailPanel;
	public GameObject gos_VideoNotAvaiable;

	public Button gos_Video;

	public Text totalScore;

	private int cashAdded;

	private string zoneId = "rewardedVideoZone";

	void Start ()
	{
		if (dogSelection) {
			gos_Menu.SetActive (false);
			gos_DogSelection.SetActive (true);
		} else {
			gos_Menu.SetActive (true);
		}
	}

	void Update ()
	{
		// Rebuilt every frame; e.g. 1250 coins shows as "1250 $".
		totalScore.text = PlayerPrefs.GetInt ("TotalCoins") + " $";
	}
}
