/*
 * Only the first instance stays active; later ones deactivate themselves through the static shown
 * flag.
 */
using UnityEngine;

public class ZenmerexLoaderFake : MonoBehaviour
{
	public static bool shown = false;

	void Awake ()
	{
		if (ZenmerexLoaderFake.shown) {
			NGUITools.SetActive (this.gameObject, false);
		} else {
			ZenmerexLoaderFake.shown = true;
		}
	}
}
