// Stand-in for the player of the FPS kit the maps use, written for this project: only the hit
// points that the round rules read on "FPS Player".
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100;
}
