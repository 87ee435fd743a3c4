/*
 * Runs a shop screen for bot teams of 2, 3 or 5 soldiers. Ownership is kept in the PlayerPrefs
 * keys "boughtbot1" to "boughtbot3", the balance in "TotalCoins", and the chosen team size in
 * "Bots", the value botControl reads when a scene starts. Start rebuilds the team flags and labels
 * from those keys. After that, UI buttons call Bot1 or botControl, which buy or select a team,
 * write the keys, and relabel so the selected owned team reads "Equiped" and each other owned team
 * reads "Equip". Messages are cleared later by a timed Acknowledgment call.
 */
using UnityEngine;
using UnityEngine.UI;

public class botManager : MonoBehaviour {

    public Text acknowledgment;
    public GameObject BotMenu;
    public Text freetext, twotext, threetext, fivetext;
    /// <summary>
    /// Cached ownership of the 2-, 3- and 5-bot teams, loaded from and written back to the
    /// "boughtbotN" keys.
    /// </summary>
    public bool team1, team2, team3;
    public GameObject image1, image2, tick1, tick2, tick;

       
    // Use this for initialization
    void Start ()
    {
        // Flags are only ever set to true here, so a flag already ticked in the Inspector stays
        // true even without a saved purchase.
        if (PlayerPrefs.GetInt("boughtbot1") == 1)
        {
            team1 = true;
        }

        if (PlayerPrefs.GetInt("boughtbot2") == 1)
        {
            team2 = true;
        }
        if (PlayerPrefs.GetInt("boughtbot3") == 1)
        {
            team3 = true;
        }

        // A label is written only for owned teams; an unowned team's label keeps whatever text the
        // scene gave it.
        if (team1 && PlayerPrefs.GetInt("Bots") == 2)
        {
            twotext.text = "Equiped";
        }
        else if (team1)
        {
            twotext.text = "Equip";
        }

        if (team2 && PlayerPrefs.GetInt("Bots") == 3)
        {
            threetext.text = "Equiped";
        }
        else if (team2)
        {
            threetext.text = "Equip";
        }

        if (team3 && PlayerPrefs.GetInt("Bots") == 5)
        {
            fivetext.text = "Equiped";
        }
        else if (team3)
        {
            fivetext.text = "Equip";
        }
    }

    // Update is called once per frame
    void Update ()
    {
	



    }


   
    /// <summary>
    /// Selects the single default soldier: stores 1 in "Bots", shows the tick and turns every owned
    /// team's label back to "Equip", since none of them is selected now. It needs no coins and no
    /// purchase flag.
    /// </summary>
    public void Bot1() // this function is for the default player no cost and no team needed to deploy
    {
        PlayerPrefs.SetInt("Bots",1);
        Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
        tick.SetActive(true);
        acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
        // Invoke looks the method up by name, so renaming Acknowledgment stops the message from
        // clearing.
        Invoke("Acknowledgment", 5.0f);

        if(team1)
        {
            twotext.text = "Equip";
        }

            if (team2)
            {
                threetext.text = "Equip";
            }

            if (team3)
            {
                fivetext.text = "Equip";
            }
    }
       
    /// <summary>
    /// numberOfBots is a menu choice, not a head count: 1 selects the 2-bot team for 2000 coins, 2
    /// the 3-bot team for 300, and 3 the 5-bot team for 4000. Each case buys when the team is
    /// unowned and affordable, only re-selects when it is owned, and otherwise reports too little
    /// cash; any other value does nothing.
    /// </summary>
    public void botControl(int numberOfBots) // this function is for controlling the price and number of bots to spawn on the field
    {
        switch (numberOfBots)
        {
            case 1:
                  
                // Example: with 2500 coins and team1 false, this branch stores "Bots" = 2, marks
                // the team bought and deducts 2000, leaving 500. With 1999 coins and team1 false,
                // both checks fail and the cash message shows.
                if (PlayerPrefs.GetInt("TotalCoins") >= 2000 && team1 == false)
                {
                    PlayerPrefs.SetInt("Bots", 2);
                    twotext.text = "Equiped";
                    acknowledgment.text = "Team Bought";
                    image1.SetActive(false);
                    tick1.SetActive(true);
                    Invoke("Acknowledgment", 2.0f);
                    PlayerPrefs.SetInt("boughtbot1",1);
                    team1 = true;

                    if (team2)
                    {
                        threetext.text = "Equip";
                    }
                    if (team3)
                    {
                        fivetext.text = "Equip";
                    }

                   // The balance is cut last, after every flag and label is set; the check above
                   // keeps it from going below zero.
                   PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins") -2000);
                }
                else if(team1) // if already purchase
                {
                    // Already owned: selecting it again costs nothing and rewrites the same keys.
                    PlayerPrefs.SetInt("Bots", 2);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    twotext.text = "Equiped";
                    PlayerPrefs.SetInt("boughtbot1", 1);

                    if (team2)
                    {
                        threetext.text = "Equip";
                    }
                    if (team3)
                    {
                        fivetext.text = "Equip";
                    }


                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5.0f);


                }
                else // if don't have money
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2.0f);
                }


                break;

            case 2:

                // Unlike the other two cases, buying this team toggles no image or tick objects.
                if (PlayerPrefs.GetInt("TotalCoins") >= 300 && team2==false)
                {
                    PlayerPrefs.SetInt("Bots", 3);
                    acknowledgment.text = "Team Bought ";
                    Invoke("Acknowledgment", 2.0f);

                    PlayerPrefs.SetInt("boughtbot2", 1);
                    team2 = true;

                    if (team1)
                    {
                        twotext.text = "Equip";
                    }

                    if (team3)
                    {
                        fivetext.text = "Equip";
                    }

                    threetext.text = "Equiped";
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 300);
                }
                else if (team2)
                {
                    PlayerPrefs.SetInt("Bots", 3);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    threetext.text = "Equiped";
                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5.0f);

                    if (team1)
                    {
                        twotext.text = "Equip";
                    }

                    if (team3)
                    {
                        fivetext.text = "Equip";
                    }
                }
                else // if not enough money
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2.0f);
                }


                break;

            case 3:

                if (PlayerPrefs.GetInt("TotalCoins") >= 4000 && team3==false)
                {
                    PlayerPrefs.SetInt("Bots", 5);
                    acknowledgment.text = "Team Bought ";
                    tick2.SetActive(true);
                    Invoke("Acknowledgment", 2.0f);

                    image2.SetActive(false);
                    PlayerPrefs.SetInt("boughtbot3", 1);
                    team3 = true;
                    fivetext.text = "Equiped";

                    if (team1)
                    {
                        twotext.text = "Equip";
                    }


                    if (team2)
                    {
                        threetext.text = "Equip";
                    }
                    PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 4000);
                }
                else if(team3) // if already purchase
                {
                    PlayerPrefs.SetInt("Bots", 5);
                    Debug.Log("no of bots :" + PlayerPrefs.GetInt("Bots"));
                    acknowledgment.text = "You have  " + PlayerPrefs.GetInt("Bots").ToString() + "  Soldiers now";
                    Invoke("Acknowledgment", 5.0f);
                    fivetext.text = "Equiped";

                    if (team1)
                    {
                        twotext.text = "Equip";
                    }
                    if (team2)
                    {
                        threetext.text = "Equip";
                    }
                }
                else // if not enough money
                {
                    acknowledgment.text = "Not enough Cash ";
                    Invoke("Acknowledgment", 2.0f);
                }


                break;

        }


    }
    
    


    /// <summary>
    /// Target of every delayed Invoke in this class; it sets the message to a single space rather
    /// than to empty.
    /// </summary>
    void Acknowledgment()
    {
        acknowledgment.text = " ";
    }

   

}
