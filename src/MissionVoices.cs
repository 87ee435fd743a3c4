/*
 * Starts level-specific scripted events after a short delay, chosen by the SelectLevel key. On
 * level 0, after 1 s, it plays a voice clip, shows the censor object and starts a police walk
 * animation. On levels 6 and 7 it hides a fire object after 3 s. Other levels schedule nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class MissionVoices : MonoBehaviour
{
	public AudioClip l1_Audio;
	public GameObject censor,fire07,fire08,policeLevel01;
	private void Start ()
	{
		if (PlayerPrefs.GetInt ("SelectLevel") == 0) {

			Invoke ("LevelOne", 1f);
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 1) {

		} else if (PlayerPrefs.GetInt ("SelectLevel") == 2) {
		
		} else if (PlayerPrefs.GetInt ("SelectLevel") == 3) {

		} else if (PlayerPrefs.GetInt ("SelectLevel") == 4) {

		} else if (PlayerPrefs.GetInt ("SelectLevel") == 5) {

		} else if (PlayerPrefs.GetInt ("SelectLevel") == 6) {
				Invoke("LevelSeven",3f);
			}
			else if (PlayerPrefs.GetInt ("SelectLevel") == 7) {
				Invoke("LevelEight",3f);
			}
	}
	void LevelOne(){
		// Needs an AudioSource on this object; PlayOneShot lets the clip overlap any sound already
		// playing on it.
		GetComponent<AudioSource>().PlayOneShot(l1_Audio);		
		censor.SetActive(true);
		policeLevel01.GetComponent<Animation>().Play("Walk with carbine aimed");
	}
	void LevelSeven(){
		fire07.SetActive(false);
		
	}
		void LevelEight(){
		fire08.SetActive(false);
		
	}
}
