/*
 * At scene start, reads the saved "Bots" value and activates that many bots from index 0; only 2,
 * 3 and 5 activate any, so other values leave every bot as placed in the scene.
 */
using UnityEngine;

public class botControl : MonoBehaviour
{
    public GameObject[] bots;

    void Start()
    {
        if (PlayerPrefs.GetInt("Bots") == 2)
        {
            for (int i = 0; i < 2; i++)
            {
                bots[i].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("Bots") == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                bots[i].SetActive(true);
            }
        }
        else if (PlayerPrefs.GetInt("Bots") == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                bots[i].SetActive(true);
            }
        }
    }




    // Update is called once per frame
    void Update()
    {

    }


}
