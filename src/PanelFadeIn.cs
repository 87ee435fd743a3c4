/*
 * Fades image1 to fully transparent over 1.5 s of scaled time each time the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
public class PanelFadeIn : MonoBehaviour
{
	public Image image1;
    private void OnEnable ()
    {
        image1.CrossFadeAlpha (0, 1.5f, false);
    }
}
