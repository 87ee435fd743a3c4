/*
 * Reveals the mission briefing step by step. image1 shows at once and image2 after one second.
 * image3 follows two seconds later, and the button one second after that. Each later step depends
 * on the earlier image being active.
 */
using UnityEngine;
using System.Collections;

public class mission1 : MonoBehaviour {
	public GameObject image1, image2,image3,button;
	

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
		
		// With image1 inactive in the hierarchy, this extra second is skipped and image3 comes
		// sooner.
		if (image1.activeInHierarchy) {
			
			yield return new WaitForSeconds(seconds);
			image2.SetActive (true);
			
		}
		if (image2.activeInHierarchy) {
			yield return new WaitForSeconds (seconds);
			image3.SetActive (true); 
			if(image3.activeInHierarchy){
				yield return new WaitForSeconds (seconds);
				button.SetActive (true); 
		
			}
		}
		
	}
	
	public void next() {
		
		
		StartCoroutine (nextactive (1));
	}
	
	public void next1 () {
	}

}
