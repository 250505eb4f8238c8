/*
 * Raises or lowers a panel between y 0 and 100 over 0.2 seconds, showing a background only while
 * it is raised and flipping a button sprite. Expand ignores calls while a busy flag is set, and
 * each tween's finish callback clears that flag.
 */
using UnityEngine;using System.Collections;

public class ExpandBoosterPanel : MonoBehaviour {

	public UISprite Button;
	public GameObject Panel;
	public GameObject Background;
	private bool Busy = false;

	public void Expand(){
		if(!Busy){
			Busy = true;
			if(Button.flip == UIBasicSprite.Flip.Nothing){
				Button.flip = UIBasicSprite.Flip.Horizontally;
			}else{
				Button.flip = UIBasicSprite.Flip.Nothing;
			}
			Slide();
		}
	}

	public void Slide(){
		if(Panel.transform.localPosition.y <= 0){
			TweenPosition.Begin(Panel, 0.2f, new Vector3(0,100,0)).AddOnFinished(UnBusy);
			Background.SetActive(true);
		}else{
			TweenPosition.Begin(Panel, 0.2f, new Vector3(0,0,0)).AddOnFinished(UnBusy);
			Background.SetActive(false);
		}
	}

	void UnBusy(){
		Busy = false;
	}

	public void CheckExpand(){
		// This also matches y = 0, so a panel that is already collapsed is tweened again.
		if(Panel.transform.localPosition.y >= 0){
			TweenPosition.Begin(Panel, 0.2f, new Vector3(0,0,0)).AddOnFinished(UnBusy);
			Background.SetActive(false);
			Button.flip = UIBasicSprite.Flip.Nothing;
		}
	}
}
