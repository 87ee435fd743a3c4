/*
 * Drives a level-select screen. Every frame it reads saved unlock flags from PlayerPrefs and swaps
 * locked buttons for unlocked ones. When a level button is pressed, it stores the zero-based
 * choice under "SelectLevel" and swaps the level list for a mission panel. Indices 0 to 9 in both
 * button arrays pair with the saved keys nuke_Level1 to nuke_Level10, so each array needs at least
 * ten entries. Back returns to the Menu scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class levelnew : MonoBehaviour
{
    /// <summary>
    /// Index i holds the button shown once level i+1 is unlocked, and it pairs with the same index
    /// in de_nuke_LockedButton.
    /// </summary>
    public GameObject[] de_nuke_UnLockedButton;
    public GameObject[] de_nuke_LockedButton;
    public GameObject missionpanel;
    public GameObject loading2;
    public GameObject levelObj;

    static Dictionary<string, int> ig;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Re-reads the unlock flags on every frame, so a flag saved elsewhere while this screen is
    /// open shows up on the next frame.
    /// </summary>
    void Update()
    {
        De_Nuke_LevelHandler();
    }

    /// <summary>
    /// Only ever switches a pair to the unlocked state and never switches a button back to locked.
    /// </summary>
    void De_Nuke_LevelHandler()
    {
        // GetInt returns 0 for a missing key, so level 1 counts as unlocked on a fresh save as
        // well as when its flag is 1, while every other level needs exactly 1.
        if (PlayerPrefs.GetInt("nuke_Level1") == 0 || PlayerPrefs.GetInt("nuke_Level1") == 1)
        {
            de_nuke_UnLockedButton[0].SetActive(true);
            de_nuke_LockedButton[0].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level2") == 1)
        {
            de_nuke_UnLockedButton[1].SetActive(true);
            de_nuke_LockedButton[1].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level3") == 1)
        {
            de_nuke_UnLockedButton[2].SetActive(true);
            de_nuke_LockedButton[2].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level4") == 1)
        {
            de_nuke_UnLockedButton[3].SetActive(true);
            de_nuke_LockedButton[3].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level5") == 1)
        {
            de_nuke_UnLockedButton[4].SetActive(true);
            de_nuke_LockedButton[4].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level6") == 1)
        {
            de_nuke_UnLockedButton[5].SetActive(true);
            de_nuke_LockedButton[5].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level7") == 1)
        {
            de_nuke_UnLockedButton[6].SetActive(true);
            de_nuke_LockedButton[6].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level8") == 1)
        {
            de_nuke_UnLockedButton[7].SetActive(true);
            de_nuke_LockedButton[7].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level9") == 1)
        {
            de_nuke_UnLockedButton[8].SetActive(true);
            de_nuke_LockedButton[8].SetActive(false);

        }
        if (PlayerPrefs.GetInt("nuke_Level10") == 1)
        {
            de_nuke_UnLockedButton[9].SetActive(true);
            de_nuke_LockedButton[9].SetActive(false);

        }
    }

    /// <summary>
    /// Takes a button name of the form "LevelSelectionN" and stores N-1, so "LevelSelection3" saves
    /// 2; any other string does nothing.
    /// </summary>
    public void BtnController(string btnName)
    {
        switch (btnName)
        {
            case "LevelSelection1":
                PlayerPrefs.SetInt("SelectLevel", 0);
                missiontrue();
                break;
            case "LevelSelection2":
                PlayerPrefs.SetInt("SelectLevel", 1);
                missiontrue();
                break;
            case "LevelSelection3":
                PlayerPrefs.SetInt("SelectLevel", 2);
                missiontrue();
                break;
            case "LevelSelection4":
                PlayerPrefs.SetInt("SelectLevel", 3);
                missiontrue();
                break;
            case "LevelSelection5":
                PlayerPrefs.SetInt("SelectLevel", 4);
                missiontrue();
                break;
            case "LevelSelection6":
                PlayerPrefs.SetInt("SelectLevel", 5);
                missiontrue();
                break;
            case "LevelSelection7":
                PlayerPrefs.SetInt("SelectLevel", 6);
                missiontrue();
                break;
            case "LevelSelection8":
                PlayerPrefs.SetInt("SelectLevel", 7);
                missiontrue();
                break;
            case "LevelSelection9":
                PlayerPrefs.SetInt("SelectLevel", 8);
                missiontrue();
                break;
            case "LevelSelection10":
                PlayerPrefs.SetInt("SelectLevel", 9);
                missiontrue();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Loads the scene named Menu, replacing this one.
    /// </summary>
    public void Back()
    {
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Shows the mission panel and hides the level list in the same scene instead of loading a new
    /// one.
    /// </summary>
    public void missiontrue()
    {
        missionpanel.SetActive(true);
        levelObj.SetActive(false);
    }
}
