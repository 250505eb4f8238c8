using UnityEngine;

[ExecuteInEditMode ()]
public class GuiWideSwitcher : MonoBehaviour {
	public GameObject WideUI;
	public GameObject TallUI;

	/// <summary>
	/// Picks the layout before the first frame.
	/// </summary>
	void Awake () {
		SwitchGameObjects();
	}
	
	// Update is called once per frame
	void Update () {
		//only run in the editor in edit mode. Normally scene switching should be handled by Awake()
		if (!Application.isPlaying && Application.isEditor) {
			SwitchGameObjects();
		}
	}
	
	private void SwitchGameObjects() {
		// Without both layouts assigned, nothing is switched.
		if (WideUI != null && TallUI != null) {
			bool isWide = ScreenSizeListener.IsWide();
			if(isWide){
				// Each branch checks only the layout it would turn on, so a mixed state with both
				// objects active is left alone.
				if(!WideUI.activeSelf){
					NGUITools.SetActiveSelf(WideUI, true);
					NGUITools.SetActiveSelf(TallUI, false);
					Debug.Log("Switched to Horizontal GUI");
				}
			} else {
				if(!TallUI.activeSelf){
					NGUITools.SetActiveSelf(WideUI, false);
					NGUITools.SetActiveSelf(TallUI, true);
					Debug.Log("Switched to Vertical GUI");
				}
			}
		}
	}
}
