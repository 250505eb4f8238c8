/*
 * Keeps a campaign button in step with progress each time it is enabled. Sync chooses which panels
 * show for a locked, unlocked or current campaign, fills the star and level-range labels, and
 * binds the click to StartCampaign. StartCampaign tells the owning selection screen to start the
 * campaign and then closes that screen, after a one-second tween when buttonAnimation is set.
 * campaignSelectionScreen must be assigned before the button is clicked.
 */
using UnityEngine;

public class CampaignSelectionButton : MonoBehaviour {

	public bool buttonAnimation = false;
	public Campaign campaign;
	public GameObject enabledPanel;
	public GameObject starPanel;
	public GameObject activePanel;
	public GameObject activeObject;
	public GameObject enabledSubPanel;
	public GameObject disabledPanel;
	public UILabel stars;
	public UILabel levelRange;
	
	public bool listCampaign = true;
	public bool listStar = true;

	internal CampaignSelectionScreen campaignSelectionScreen;
	
	public GameObject scalePanel;
	
	void OnEnable () {
		Sync();
	}
	
	private void Sync() {
		// Ячейки
		if (The.progress != null && ProgressLogic.IsCampaignUnlocked(campaign)) {

			// activeObject marks only the highest unlocked normal campaign.
			if(campaign == ProgressLogic.GetMaxUnlockedCampaign(LevelType.Normal)){
			NGUITools.SetActiveSelf(activeObject, true);
			}else{
			NGUITools.SetActiveSelf(activeObject, false);
			}

			// Without an activePanel, the current campaign is shown like any other unlocked one.
			if(activePanel != null && campaign == ProgressLogic.GetMaxUnlockedCampaign(LevelType.Normal)){
				NGUITools.SetActiveSelf(activePanel, true);
				NGUITools.SetActiveSelf(enabledPanel, false);
				NGUITools.SetActiveSelf(starPanel, false);
				NGUITools.SetActiveSelf(disabledPanel, false);
			}else{
				NGUITools.SetActiveSelf(activePanel, false);
				NGUITools.SetActiveSelf(enabledPanel, true);
				NGUITools.SetActiveSelf(starPanel, true);
				NGUITools.SetActiveSelf(disabledPanel, false);
			}
			

			UIUtils.SetEnabled(transform, true);
		} else {

			NGUITools.SetActiveSelf(activeObject, false);
			NGUITools.SetActiveSelf(activePanel, false);
			NGUITools.SetActiveSelf(enabledPanel, false);
			NGUITools.SetActiveSelf(starPanel, false);
			NGUITools.SetActiveSelf(disabledPanel, true);

			UIUtils.SetEnabled(transform, false);
		}

		// Звезды
		if (stars != null) {
			var starSuffix = "";
			if (listStar) {
				starSuffix = " [star]";
			}
			// Reads earned over maximum stars, for example "12/30 [star]" when listStar is set.
			stars.text = ProgressLogic.GetStarsInCampaign(campaign) + "/" +
					The.campaigns.GetMaxStarsInCampaign(campaign) + starSuffix;
		}

		// Диапазон уровней кампании
		if ( levelRange != null ) {
			int campaignNumber = (int)campaign;
			int nLevelsInCampaign = The.campaigns.GetLevelCount(campaign);
			// The range treats every campaign as having this campaign's level count: campaign
			// value 2 with 15 levels gives lastLevel 30 and the text "16-30".
			int lastLevel = campaignNumber * nLevelsInCampaign;
			levelRange.text = "" + (1 + lastLevel - nLevelsInCampaign) + "-" + lastLevel;
		}

		var button = GetComponent<UIButton>();
		if (button != null) {
			// Reset on each Sync so that StartCampaign is the handler bound after every enable.
			button.onClick.Clear();
			EventDelegate.Set(button.onClick, StartCampaign);
		}
	}

	public void StartCampaign() {
		if (buttonAnimation) {
			// Disabling this button and all others blocks further clicks during the tween; the
			// close is delayed 1000 ms to match the one-second tweens.
			Disable();
			campaignSelectionScreen.DisableAllButtons();
			if (enabledPanel != null) {
				TweenAlpha.Begin(enabledPanel, 1, 0).method = UITweener.Method.EaseIn;
				TweenScale.Begin(enabledPanel, 1, Vector3.one * 6).method = UITweener.Method.EaseIn;
				TweenRotation.Begin(enabledPanel, 1, Quaternion.Euler(0, 0, 24)).method = UITweener.Method.EaseIn;
			}
			if (enabledSubPanel != null) {
				TweenScale.Begin(enabledSubPanel, 1, Vector3.one * 6).method = UITweener.Method.EaseIn;
				TweenRotation.Begin(enabledSubPanel, 1, Quaternion.Euler(0, 0, -48)).method = UITweener.Method.EaseIn;
			}
			campaignSelectionScreen.StartCampaign(campaign);
			UIUtils.SetTimeout(CloseCampaignSelectionScreen, 1000, "CloseCampaignSelectionScreen", true);

		} else {
			campaignSelectionScreen.StartCampaign(campaign);
			CloseCampaignSelectionScreen();
		}
	}

	private void CloseCampaignSelectionScreen() {
		campaignSelectionScreen.Cancel();
	}
	
	public void Disable() {
		// Stops the press-scale effect as well as disabling the controls.
		foreach (var button in transform.GetComponents<UIButtonScale>()) {
			button.enabled = false;
		}
		UIUtils.SetEnabled(transform, false);
	}
	
	
	
	// Центрирует кнопку на экране, если на префабе есть UICenterOnClick
	public void CenterCampaignButton() {
		if (gameObject.GetComponent<UICenterOnClick>() != null) {
			gameObject.GetComponent<UICenterOnClick>().Center(true);
		}
	}

}
