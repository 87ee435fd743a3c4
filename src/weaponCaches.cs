/*
 * Runs the store for weapons and health upgrades, with all state in PlayerPrefs. "TotalCoins"
 * holds the balance, "isWeapon{i}Purchased" and "isHealth{i}Purchased" hold ownership per slot,
 * "Gun" holds the last weapon bought and "Health" the bought health amount. Start writes each
 * slot's label from those keys and the price arrays. Tab buttons call Btn_Controller, which only
 * sets static flags, and Update then shows the matching panel every frame. Purchase buttons pass
 * their slot number as text to PurchaseWeapons or PurchaseHealths, which charge, record ownership,
 * relabel the slot and disable the clicked button.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WeaponCaches: MonoBehaviour {

	/// <summary>
	/// Detail panels opened and closed by the per-weapon methods at the end of the class; nothing
	/// else here touches them.
	/// </summary>
	public GameObject ak47panel;
	public GameObject mp5panel;
	public GameObject sniperpanel;
	public GameObject m4panel;
	public GameObject shotgunPanel;


	/// <summary>
	/// Store sections: gos_Menu and AttachmentSystem are swapped by the Back button, and the
	/// weapon, health and bullet systems are shown one at a time by Update.
	/// </summary>
	public GameObject gos_Menu;
	public GameObject gos_WeaponSystem;
	public GameObject gos_HealthSystem;
    public GameObject gos_BulletSystem;
    public GameObject AttachmentSystem;
    public Text buyAlert;

	/// <summary>
	/// Static, so the selected tab is shared by every instance and survives scene loads;
	/// Btn_Controller writes these and Update reads them.
	/// </summary>
	public static bool IsHealth,IsWeapon,IsBullet;
	/// <summary>
	/// Last slot numbers parsed from a purchase button.
	/// </summary>
	public int WeaponIndex, HealthIndex;

	/// <summary>
	/// Parallel arrays indexed by slot: each price array needs at least as many entries as its text
	/// array, since Start reads both with the same index.
	/// </summary>
	public Text[] HealthText;
	public Text[] WeaponText;
	public int[] WeaponPrice;
	public int[] HealthPrice;
    public GameObject env;
  
	void Start () 
	{
        // Weapon slot 0 is always labelled "Free" and never looked up, matching PurchaseWeapons
        // doing nothing for slot 0.
        for(int i=0; i < WeaponText.Length; i++)
		{
			if(i==0)
			{
				WeaponText[i].text = "Free";
			}
			else if(PlayerPrefs.GetInt("isWeapon"+i+"Purchased")==1)
			{
				WeaponText[i].text = "Purchased";
			}
			else
			{
				// Unowned slots show their raw price, e.g. WeaponPrice[3] = 800 gives the label
				// "800".
				WeaponText[i].text =  WeaponPrice[i].ToString();
			}
		}

		// Health has no free slot: slot 0 is priced and bought like the rest.
		for(int i=0; i < HealthText.Length; i++)
		{
			if(PlayerPrefs.GetInt("isHealth"+i+"Purchased")==1)
			{
				HealthText[i].text = "Purchased";
			}
			else
			{
				HealthText[i].text =  HealthPrice[i].ToString();

			}
		}

	}



	/// <summary>
	/// Only switches which flag is set; the panels change on the next Update. Exactly one flag is
	/// true after "Health", "Weapon" or "Bullets", and any other name does nothing.
	/// </summary>
	public void Btn_Controller(string btnName)
	{
		if(btnName == "Health")
		{
			IsHealth = true;
			IsWeapon = false;
            IsBullet = false;
        } 
		if(btnName == "Weapon")
		{
			IsWeapon = true;
			IsHealth = false;
            IsBullet = false;
        }
		if (btnName == "Bullets")
        {
            IsBullet = true;
            IsWeapon = false;
            IsHealth = false;
        }
        if(btnName == "Back")
		{
			// Back hides the attachment section and reopens the main menu without touching the tab
			// flags or panels.
			AttachmentSystem.SetActive(false);
			gos_Menu.SetActive(true);
		}
	}

	/// <summary>
	/// Shows the panel for the first true flag in the order Health, Weapon, Bullet, and changes
	/// nothing when all are false.
	/// </summary>
	void Update () 
	{
		if(IsHealth)
		{
			gos_WeaponSystem.SetActive(false);
			gos_HealthSystem.SetActive(true);
            gos_BulletSystem.SetActive(false);
        }
		else if(IsWeapon)
		{
			gos_WeaponSystem.SetActive(true);
			gos_HealthSystem.SetActive(false);
            gos_BulletSystem.SetActive(false);
        }
        else if (IsBullet)
        {
            gos_WeaponSystem.SetActive(false);
            gos_HealthSystem.SetActive(false);
            gos_BulletSystem.SetActive(true);
        }
		// Then collapses the flags to one, checked in the order Weapon, Health, Bullet. Example:
		// with Health and Weapon both true, the health panel shows this frame, then the Weapon
		// check clears Health, so the weapon panel shows from the next frame.
		if(IsWeapon)
		{
			IsHealth = false;
            IsBullet = false;
        }

		if(IsHealth)
		{
			IsWeapon = false;
            IsBullet = false;
        }
		if(IsBullet)
		{
			IsWeapon = false;
			IsHealth = false;
        }
    }


	/// <summary>
	/// btnWeaponIndex is the slot number as text; int.Parse throws on text that is not a whole
	/// number. Slot 0, slots already owned, and numbers outside 1 to 16 do nothing, with no
	/// message.
	/// </summary>
	public void PurchaseWeapons(string btnWeaponIndex)
	{
		// Captured first, so it is the button that was clicked; it is disabled only after a
		// successful purchase.
		GameObject go = EventSystem.current.currentSelectedGameObject;

		WeaponIndex = int.Parse(btnWeaponIndex);
		Debug.Log("Weapon Index:"+ WeaponIndex); 
		switch(WeaponIndex) 
		{
		case 0:
		{
			break;
		}
		case 1:
		{
			// Cases 1 to 16 run the same steps with their own index. An owned slot skips
			// everything, so clicking it neither charges nor changes "Gun".
			if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
			{
				// Example: 1200 coins and a price of 800 pass, leaving 400; a balance equal to the
				// price passes and leaves 0; 799 shows the cash message.
				if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
				{
					PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);
					buyAlert.text = "Buy Successfully!";

						PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
					// The slot just bought becomes the stored "Gun".
					PlayerPrefs.SetInt ("Gun",WeaponIndex);

							WeaponText[WeaponIndex].text = "Purchased";
							// The success text clears after one second through HideAlert; the cash
							// message below is shown for the same second.
							Invoke ("HideAlert",1.0f);
					// Passes the clicked object so its button gets disabled; on later loads Start
					// keeps the slot labelled "Purchased".
					FindButtonClickedName(go);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}

			break;

		}
		// Same purchase flow as case 1; only the order of the flag, "Gun" and label writes
		// differs, which changes nothing visible.
		case 2:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
						WeaponText[WeaponIndex].text = "Purchased";
						Invoke ("HideAlert",1.0f);
					FindButtonClickedName(go);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}

			break;
		}
		case 3:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);

							Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 4:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 5:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;

		}
		case 6:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
						Invoke ("HideAlert",1.0f);
					}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}


			break;
		}
		case 7:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
						Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 8:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
						Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;

		}
		case 9:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 10:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 11:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 12:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 13:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 14:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 15:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
		case 16:
		{
				if(PlayerPrefs.GetInt("isWeapon"+WeaponIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= WeaponPrice[WeaponIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - WeaponPrice[WeaponIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Gun",WeaponIndex);
							PlayerPrefs.SetInt("isWeapon"+WeaponIndex+"Purchased", 1);
							WeaponText[WeaponIndex].text = "Purchased";
					FindButtonClickedName(go);
					Invoke ("HideAlert",1.0f);
				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}
			break;
		}
				// Slot numbers above 16 or below 0 land here and leave everything unchanged.
				default:


			break;
		}
	}
		


	/// <summary>
	/// Same shape as PurchaseWeapons for health slots 0 to 2, but every slot is chargeable and
	/// there is no default branch, so other numbers also do nothing.
	/// </summary>
	public void PurchaseHealths(string btnHealthIndex)
	{
        // Same capture of the clicked button as in PurchaseWeapons, taken before parsing.
        GameObject go = EventSystem.current.currentSelectedGameObject;


        HealthIndex = int.Parse(btnHealthIndex);
		Debug.Log("Health Index:"+ HealthIndex); 

		switch(HealthIndex) 
		{
		case 0:
			{


					if(PlayerPrefs.GetInt("isHealth"+HealthIndex+"Purchased") == 0)
					{
						if( PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex]  )
						{
							PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - HealthPrice[HealthIndex]);

							buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("isHealth"+HealthIndex+"Purchased", 1);
						// Slot 0 overwrites "Health" with 10, while slots 1 and 2 add 30 and 50 to
						// the stored value. Example: buying 0, then 1, then 2 gives 10, 40, 90;
						// buying 1 first gives 30 (an unset key reads as 0), and buying 0
						// afterwards resets it to 10.
						PlayerPrefs.SetInt ("Health",10);
						HealthText[HealthIndex].text = "Purchased";
						Invoke ("HideAlert",1.0f);
					FindButtonClickedName(go);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

					}


			break;
		}
		case 1:
		{
				if(PlayerPrefs.GetInt("isHealth"+HealthIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - HealthPrice[HealthIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt("isHealth"+HealthIndex+"Purchased", 1);
					// Adds to whatever "Health" holds, including amounts from slots bought
					// earlier.
					PlayerPrefs.SetInt ("Health",  PlayerPrefs.GetInt("Health") + 30);
					HealthText[HealthIndex].text = "Purchased";
					Invoke ("HideAlert",1.0f);
					FindButtonClickedName(go);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}

			break;
		}
		case 2:
		{
				if(PlayerPrefs.GetInt("isHealth"+HealthIndex+"Purchased") == 0)
				{
					if( PlayerPrefs.GetInt("TotalCoins") >= HealthPrice[HealthIndex]  )
					{
						PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - HealthPrice[HealthIndex]);

						buyAlert.text = "Buy Successfully!";
						PlayerPrefs.SetInt ("Health",  PlayerPrefs.GetInt("Health") + 50);

						PlayerPrefs.SetInt("isHealth"+HealthIndex+"Purchased", 1);
					HealthText[HealthIndex].text = "Purchased";
					Invoke ("HideAlert",1.0f);
					FindButtonClickedName(go);

				}
				else
				{
					buyAlert.text = "Not Enough Cash!";
					Invoke ("HideAlert",1.0f);

				}

				}

			break;
		}

		}
	}

	/// <summary>
	/// Scheduled by name one second after every purchase message; renaming it breaks those Invoke
	/// calls.
	/// </summary>
	void HideAlert()
	{
		buyAlert.text = string.Empty;
	}

    /// <summary>
    /// go comes from the EventSystem's current selection, which is null when nothing is selected;
    /// in that case only a log line is written.
    /// </summary>
    void FindButtonClickedName(GameObject go)
    {
        if (go != null)
        {
            // Looks the button up again by name, so the Button disabled belongs to the first
            // active object carrying that name. Disabling the component stops it reacting to
            // clicks while the object stays visible.
            GameObject.Find(go.name).GetComponent<Button>().enabled = false;
            Debug.Log("Clicked on : " + go.name);
        }
        else
        {
            Debug.Log("currentSelectedGameObject is null");
        }
    }


    /// <summary>
    /// Each of these opens one weapon's detail panel; the matching Back method below closes it.
    /// </summary>
    public void ak47 ()
	{
		ak47panel.SetActive(true);
	}
	public void mp5()
	{
		mp5panel.SetActive(true);
	}
	public void m4()
	{
		m4panel.SetActive(true);
	}
	public void sniper()
	{
		sniperpanel.SetActive(true);
	}

	public void shotgun()
	{
		shotgunPanel.SetActive(true);
	}
	



	/// <summary>
	/// These close the panels opened above; they do not touch the store tab flags.
	/// </summary>
	public void Ak47Back()
	{
		ak47panel.SetActive(false);
	}

	public void mp5Back()
	{
		mp5panel.SetActive(false);
	}
	public void m4Back()
	{
		m4panel.SetActive(false);
	}
	public void sniperBack()
	{
		sniperpanel.SetActive(false);
	}

	public void shotgunBack()
	{
		shotgunPanel.SetActive(false);
	}


}
