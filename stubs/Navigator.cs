// Stand-in for the navigator on the camera, written for this project: it keeps whether the round
// rules last asked for it to be shown.
using UnityEngine;

public class Navigator : MonoBehaviour
{
	public bool shown;

	void ShowNavigator (bool show)
	{
		shown = show;
	}
}
