/*
 * Loads "Only_de_dust" in the background and copies its progress into the loadbar fill amount
 * while waiting.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class lscree : MonoBehaviour {
	public Image loadbar;

	IEnumerator Start()
	{
		AsyncOperation operation = Application.LoadLevelAsync("Only_de_dust"); 
		while(!operation.isDone)
		{
			loadbar.fillAmount =operation.progress;
			yield return null;
			Debug.Log("loading");
			yield return new WaitForSeconds(5f);



		}
	}
	
}
