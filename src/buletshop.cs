/*
 * Sells five bullet types for coins kept in PlayerPrefs under "TotalCoins", recording each sale as
 * a 0/1 flag under keys such as "isBullet3Purchased". Start seeds those flags once and fills the
 * price labels. UI buttons then call buyControl with an index from 1 to 5, which picks the same
 * slot in priceText and money. Any sale message is cleared by HideAlert one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class buletshop : MonoBehaviour {

	public Text acknowledgment;
	public Text notSuccess;
	/// <summary>
	/// Parallel to money: slot i of both arrays describes the same bullet, and slot 0 is always
	/// labelled "Free" whatever money[0] holds.
	/// </summary>
	public Text[] priceText;
	public int[] money;
	/// <summary>
	/// Set to 1 after a sale and only reset in Start, so once one bullet is bought, every later
	/// buyControl call on this instance takes the refusal branch even with coins to spare.
	/// </summary>
	int count;

	// Use this for initialization
	void Start () {
		// These flags are set unpurchased only the first time the shop opens, so a purchase stays.
		if (!PlayerPrefs.HasKey ("isBullet" + 1 + "Purchased")) {
			PlayerPrefs.SetInt ("isBullet" + 1 + "Purchased" , 0);
			PlayerPrefs.SetInt ("isBullet" + 2 + "Purchased" , 0);
			PlayerPrefs.SetInt ("isBullet" + 3 + "Purchased" , 0);
			PlayerPrefs.SetInt ("isBullet" + 4 + "Purchased" , 0);
			PlayerPrefs.SetInt ("isBullet" + 5 + "Purchased" , 0);
		}
		

		// Labels come from money alone, so money must be at least as long as priceText; the stored
		// purchase flags are not read here.
		for (int i = 0; i < priceText.Length; i++) {
			
			if(i == 0 ){

				priceText[i].text = "Free";
			}
			else
			{
				priceText[i].text = money [i].ToString ();

			}
		}

		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void buyControl(int index)
	{

		// Indexes outside 1 to 5, including 0, match no case and change nothing; the five cases
		// differ only in the index, so an edit to one belongs in all.
		switch (index) {
					
					
				
		case 1:
			// A bullet whose flag is already 1 falls through silently, and neither message is
			// shown.
			if(PlayerPrefs.GetInt("isBullet" + index + "Purchased") == 0){
				
				// Example: with 500 coins and money[2] = 300, buying index 2 leaves 200 coins,
				// sets "isBullet2Purchased" to 1 and relabels slot 2 "Purchased"; with 250 coins
				// the refusal text appears instead.
				if( PlayerPrefs.GetInt ("TotalCoins") >= money[index] && count == 0 ){
					PlayerPrefs.SetInt("TotalCoins" , (PlayerPrefs.GetInt("TotalCoins") - money[index]));
					acknowledgment.text = "Buy Successfully!";
					PlayerPrefs.SetInt("isBullet" + index + "Purchased" , 1);
					priceText[index].text = "Purchased";
					Invoke("HideAlert" , 1f);
					count = 1;
					
				}
				else {
					
					notSuccess.text = "Not Enough Cash or already have purchased bullets";
					Invoke("HideAlert" , 1f);
					
				}
				
			}
			
			break;
			
			
		case 2:
			if(PlayerPrefs.GetInt("isBullet" + index + "Purchased") == 0){
				
				if( PlayerPrefs.GetInt ("TotalCoins") >= money[index] && count == 0 ){
					PlayerPrefs.SetInt("TotalCoins" , (PlayerPrefs.GetInt("TotalCoins") - money[index]));
					acknowledgment.text = "Buy Successfully!";
					PlayerPrefs.SetInt("isBullet" + index + "Purchased" , 1);
					priceText[index].text = "Purchased";
					Invoke("HideAlert" , 1f);
					count = 1;
					
					
					count = 1;
					
				}
				else {
					
					
					notSuccess.text = "Not Enough Cash or already have purchased bullets";
					Invoke("HideAlert" , 1f);
					
					
				}
				
			}
			
			break;
			
		case 3:
			if(PlayerPrefs.GetInt("isBullet" + index + "Purchased") == 0){
				
				if( PlayerPrefs.GetInt ("TotalCoins") >= money[index] && count == 0 ){
					PlayerPrefs.SetInt("TotalCoins" , (PlayerPrefs.GetInt("TotalCoins") - money[index]));
					acknowledgment.text = "Buy Successfully!";
					PlayerPrefs.SetInt("isBullet" + index + "Purchased" , 1);
					priceText[index].text = "Purchased";
					Invoke("HideAlert" , 1f);
					
					count = 1;
					
				}
				else {
					
					notSuccess.text = "Not Enough Cash or already have purchased bullets";
					Invoke("HideAlert" , 1f);
					
				}
				
			}
			
			break;
			
		case 4:
			if(PlayerPrefs.GetInt("isBullet" + index + "Purchased") == 0){
				
				if( PlayerPrefs.GetInt ("TotalCoins") >= money[index] && count == 0 ){
					PlayerPrefs.SetInt("TotalCoins" , (PlayerPrefs.GetInt("TotalCoins") - money[index]));
					acknowledgment.text = "Buy Successfully!";
					PlayerPrefs.SetInt("isBullet" + index + "Purchased" , 1);
					priceText[index].text = "Purchased";
					Invoke("HideAlert" , 1f);
					
					count = 1;
					
				}
				else {
					
					notSuccess.text = "Not Enough Cash or already have purchased bullets";
					Invoke("HideAlert" , 1f);
					
				}
				
			}
			
			break;
			
		case 5:
			if(PlayerPrefs.GetInt("isBullet" + index + "Purchased") == 0){
				
				if( PlayerPrefs.GetInt ("TotalCoins") >= money[index] && count == 0 ){
					PlayerPrefs.SetInt("TotalCoins" , (PlayerPrefs.GetInt("TotalCoins") - money[index]));
					acknowledgment.text = "Buy Successfully!";
					PlayerPrefs.SetInt("isBullet" + index + "Purchased" , 1);
					priceText[index].text = "Purchased";
					Invoke("HideAlert" , 1f);
					count = 1;
				}
				else {
					
					notSuccess.text = "Not Enough Cash or already have purchased bullets";
					Invoke("HideAlert" , 1f);
					
				}
				
			}
			
			break;
					
				
				
				
		}
		
	
	}
	
	void HideAlert()
	{
		acknowledgment.text = string.Empty;
		notSuccess.text = string.Empty;
	}



}
