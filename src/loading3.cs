/*
 * Loads "SciFi Level" asynchronously and mirrors its progress in loadbar's fill.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class loading3 : MonoBehaviour
{

    public Image loadbar;

    // Use this for initialization
    IEnumerator Start()
    {
        AsyncOperation operation = Application.LoadLevelAsync("SciFi Level");

        while (!operation.isDone)
        {
            loadbar.fillAmount = operation.progress;
            yield return null;
            Debug.Log("loading");

            // Each pass waits one frame and then five seconds, so the bar updates only about every
            // five seconds.
            yield return new WaitForSeconds(5);
        }
    }

}
