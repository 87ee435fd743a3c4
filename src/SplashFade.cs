/*
 * Resets the time scale on start, waits two seconds in a coroutine, then loads the scene named
 * Menu.
 */
using UnityEngine;
 using UnityEngine.UI;
 using UnityEngine.SceneManagement;
 using System.Collections;
 using System.Collections.Generic;
 
 public class SplashFade : MonoBehaviour {
 
     public Image splashImage;
 
 void Start(){
     // WaitForSeconds counts scaled time, so a time scale of zero left by an earlier scene would
     // stall the wait.
     Time.timeScale = 1;
     StartCoroutine(tomainmenu());
     Debug.Log("1");
 }
 
 IEnumerator tomainmenu(){
     Debug.Log("2");
     yield return new WaitForSeconds(2);
     Application.LoadLevel("Menu");
 }
 
 }
