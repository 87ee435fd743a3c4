/*
 * Plays a timed menu intro. image1 shows at once, image2 one second later, and image3 after
 * another second. After one more second, the main and coins panels replace panel1, but only if all
 * three images are active.
 */
using UnityEngine;
using System.Collections;

public class menu1 : MonoBehaviour {
	public GameObject image1, image2,image3, panel1,panelmain,button,titlepanel,coinspnl;


	void Start () {
		ActivateMe (); next (); next1 ();
	
	
	}	
		
	void  Update () {

		next1 ();

	}	
	void  LateUpdate () {
	}	


	public void ActivateMe(){

	
		image1.SetActive (true);
	}


	 IEnumerator nextactive(int seconds){
		yield return new WaitForSeconds(seconds);
		Debug.Log ("123456");
		image2.SetActive (true);

		// Each wait depends on activeInHierarchy, so a hidden parent skips that step's delay and
		// image.
		if (image1.activeInHierarchy) {
			
			yield return new WaitForSeconds(seconds);
			image3.SetActive (true);

		}
		if (image2.activeInHierarchy) {
			yield return new WaitForSeconds (seconds);
			activepanel (); 
		}

	}
	
	public void next() {
	
	
		StartCoroutine (nextactive (1));
	}

	public void next1 () {
	}

	public void activepanel(){

		// The swap is skipped if any image is inactive in the hierarchy.
		if (image1.activeInHierarchy && image2.activeInHierarchy && image3.activeInHierarchy) {

			panel1.SetActive (false);
			panelmain.SetActive(true);
			coinspnl.SetActive(true);
		}
	}


}
