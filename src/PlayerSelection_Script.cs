/*
 * Controls a selection screen whose chosen index, the static BIKEIndex, is also read by buyPopUP
 * when buying. Update handles Escape, keeps loadedLevelName in step with the index and reveals the
 * play button once a nonzero index is chosen. BtnController moves to level selection or back to
 * the menu. Purchase state is kept in PlayerPrefs under keys of the form isBIKE plus index plus
 * Purchased.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelection_Script : MonoBehaviour
{
	public static int BIKEIndex = 0;
	public GameObject playButton;
	public GameObject dogSelection;
	public GameObject levelSelection;
	public GameObject MyCamera;
	public GameObject menuObj;
	public Text BIKEPriceDisplayText;
	public Text headingText;
	public static string loadedLevelName;
	private void Start ()
	{
		// Resets the index to 0 when the screen first starts.
		Time.timeScale = 1;
		BIKEIndex = 0;
	
	}
	private void OnEnable ()
	{
		// Replaces any inspector value with this screen's own object.
		dogSelection = gameObject;
	}
	private void Update ()
	{

		if (Input.GetKeyUp (KeyCode.Escape)) {
			menuObj.SetActive (true);
			gameObject.SetActive (false);
		}
		// Indices 0 to 3 all map to the same level name; any other index leaves it unchanged.
		if (BIKEIndex == 0) {
			PlayerSelection_Script.loadedLevelName = "Only_de_aztec"; 
		} else if (BIKEIndex == 1) {
			PlayerSelection_Script.loadedLevelName = "Only_de_aztec"; 
		} else if (BIKEIndex == 2) {
			PlayerSelection_Script.loadedLevelName = "Only_de_aztec"; 
		} else if (BIKEIndex == 3) {
			PlayerSelection_Script.loadedLevelName = "Only_de_aztec"; 
		}
		// The play button is only ever turned on here, never hidden again.
		if (BIKEIndex == 0) {
		} else {
			playButton.SetActive (true);
		}

	}
	public void BtnController (string btnName)
	{
		switch (btnName) {
		case "Play":
			levelSelection.SetActive (true);
			this.gameObject.SetActive (false);
			break;
		case "Back":
			menuObj.SetActive (true);
			this.gameObject.SetActive (false);
			break;
		

		}
	}
	

	private void showBIKEINFO ()
	{
		switch (BIKEIndex) {

		case 3:
			Debug.Log ("BIKEIndex : " + BIKEIndex);
			headingText.text = "De_Aztec";
			// A missing key defaults to 0, meaning not purchased.
			if (PlayerPrefs.GetInt ("isBIKE" + BIKEIndex + "Purchased", 0) == 1) {
				playButton.SetActive (true);
				BIKEPriceDisplayText.text = string.Empty;
			} else {
				playButton.SetActive (false);
			}
			break;
		}
	}

	private void purchaseBIKEs ()
	{
		Debug.Log ("purchaseDog Index:" + BIKEIndex);
		switch (BIKEIndex) {
	
		// Sets the cost only when the balance covers it; otherwise BIKECost keeps its previous
		// value.
		case 2:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 5000) {
				buyPopUP.BIKECost = 5000;
			}
			break;
	
		case 3:
			if (PlayerPrefs.GetInt ("TotalCoins") >= 10000) {
				buyPopUP.BIKECost = 10000;
			}
			break;
		}
	}
}
