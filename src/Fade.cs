/*
 * Passes mouse presses on this object to the game logic's fade handler.
 */
using UnityEngine;

public class Fade : MonoBehaviour {

	void OnMouseDown(){
		The.gameLogic.OnFadeClick();
	}
}
