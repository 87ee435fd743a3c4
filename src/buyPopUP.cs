/*
 * Confirmation popup for buying the item at PlayerSelection_Script.BIKEIndex. Yes marks that item
 * purchased in PlayerPrefs and deducts the price for its index. Both answers reopen the selection
 * panel and close the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyPopUP : MonoBehaviour
{
	public GameObject dogSelection;
	public Text dogPriceText;
	public static int BIKECost;

	
	void Start ()
	{

	}

	public void BtnController (string btnName)
	{
		switch (btnName) {
		case "Yes":	
			// Index 0 is marked purchased with nothing deducted; indices 1, 2 and 3 cost 3000,
			// 5000 and 10000, and BIKECost is not read here.
			PlayerPrefs.SetInt ("isBIKE" + PlayerSelection_Script.BIKEIndex + "Purchased", 1);
			if (PlayerSelection_Script.BIKEIndex == 1) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 3000);
			}
			if (PlayerSelection_Script.BIKEIndex == 2) {
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 5000);
			}
			if (PlayerSelection_Script.BIKEIndex == 3) {
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - 10000);
				}

			Debug.Log ("Yes :" + PlayerSelection_Script.BIKEIndex);
			dogSelection.SetActive (true);
			this.gameObject.SetActive (false);

			break;
		case "No":
			dogSelection.SetActive (true);
			this.gameObject.SetActive (false);

			break;
		}
	}

}
