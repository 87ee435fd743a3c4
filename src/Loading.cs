/*
 * On start, begins loading the level scene asynchronously and fills the bar image with the load
 * progress each frame until done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour 
{
	public Image loadbar;

	// Use this for initialization
	
	void Start()
	{
		StartCoroutine (Start1 ());
	}
	
	
	IEnumerator Start1()
	{
		
		AsyncOperation operation = Application.LoadLevelAsync("Only_de_aztec");
		while(!operation.isDone)
		{
			loadbar.fillAmount = operation.progress;
			yield return null;
		}
		yield return new WaitForSeconds(0.5f);
	}
}
