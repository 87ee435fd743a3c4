// Stand-in for the interstitial ad object that the scenes name "admob", written for this project:
// no ad network is reached. It loads one interstitial at a time and counts what it shows.
using UnityEngine;

public class Admob : MonoBehaviour
{
	public bool loaded;
	public int requested;
	public int shown;

	void RequestInterstitial ()
	{
		requested++;
		loaded = true;
	}

	void ShowInterstitial ()
	{
		if (!loaded)
			return;
		shown++;
		loaded = false;
	}
}
