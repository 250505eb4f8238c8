/*
 * Shows a full-screen house-ad banner and reports clicks, impressions and install checks to
 * VgHouseAdsManager.baseurl. Start may destroy the object at once; otherwise it sizes the texture,
 * hides the canvas and runs StartLoading. StartLoading waits for an ad id, then either loads a
 * banner or runs InstallCheck, which closes the object. LoadBanner walks the manager's ads by
 * index, skipping installed ones and granting their one-time bonus. A shown banner pauses the game
 * with Time.timeScale 0 until CloseNow restores it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class VgInterstitialNGUI : MonoBehaviour
{
	static internal VgInterstitialNGUI instance;
	
	string bundleIdAndroid; 
	string bundleIdIos; 
	string bundleId;
	
	public Material tempmat;

	public GameObject instcanvas;
	public UITexture uiTexture;
	public UILabel bonusTextLabel;
	
	string blink;
	string spotid;
	string adId;
	
	void Awake()
	{
		VgHouseAdsManager.Init();
		instance = this;
	}

	void OnDestroy()
	{
		// Only clears the static reference if it still points here, so another live instance keeps
		// it.
		if (instance == this)
			instance = null;
	}
	
	void Start ()
	{
		if (!ZenmerexHelper.ShowHouseAdsNow()) {
			DestroyGameObject ();
			return;
		}

		bundleIdAndroid = GlobalSetup.projectConfig.bundleID;
		bundleIdIos = GlobalSetup.projectConfig.iOSAppID;
		bundleId = bundleIdAndroid;

		// Kept across scene loads so the shown banner and running coroutines last until CloseNow.
		DontDestroyOnLoad (this.gameObject);

		if (IsLandscape ()) {
			uiTexture.height = 600;
			uiTexture.width = 1024;
		} else {
			uiTexture.height = 1024;
			uiTexture.width = 600;
		}

		if (instcanvas != null) {
			instcanvas.SetActive(false);
		}

		StartCoroutine (StartLoading ());
	}

	IEnumerator StartLoading ()
	{
		Timer timer = new Timer (3.0f);
		// Yields one frame per check until an ad id exists or a Timer made with 3.0 reports it has
		// ended.
		while (string.IsNullOrEmpty (FCMBridge.googleAdId) && !timer.IsEnded()) {
			yield return null;
		}
		
		if (string.IsNullOrEmpty (FCMBridge.googleAdId)) {
			FCMBridge.googleAdId = DeviceUniqueIdentifier.Get();
		}

		DateTime epochStart = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// Whole seconds since the Unix epoch, the same unit stored in vginstshowtimeout.
		int curTime = (int)(DateTime.UtcNow - epochStart).TotalSeconds;


		// A banner loads only once vginstsecondtime was set on an earlier run and the stored
		// timeout has passed; with timeout 1000 and curTime 999, InstallCheck runs instead.
		if (Prefs.GetInt (PrefsKind.vginstsecondtime, 0) == 1 && curTime > Prefs.GetInt (PrefsKind.vginstshowtimeout, 0)) {
			StartCoroutine (LoadBanner ());
		} else {
			Prefs.SetInt (PrefsKind.vginstsecondtime, 1);
			StartCoroutine (InstallCheck ());
		}
	}
	
	static bool IsLandscape()
	{
		// A width greater than height also counts, so other landscape orientations are caught.
		return Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.width > Screen.height;
	}

	public void Clicked()
	{
		print ("click");
		StartCoroutine (MakeClick ());
	}

	public void CloseNow()
	{
		// Must come before the delay, since WaitForSeconds uses scaled time and would not finish
		// at timeScale 0.
		Time.timeScale = 1.0f;
		StartCoroutine(RemoveNowDelay());
	}

	IEnumerator RemoveNowDelay()
	{
		yield return new WaitForSeconds (0.05f);

		DestroyGameObject ();
	}

	void DestroyGameObject()
	{
		Destroy (this.gameObject);
	}

	IEnumerator MakeClick()
	{
		// The click is reported and awaited before the link opens, then the object closes.
		string url = VgHouseAdsManager.baseurl + "/loadbanner.php?clicked=1&spotid=" + spotid + "&adid=" + adId + "&bid=" + bundleId + "&deviceid=" + FCMBridge.googleAdId;

		WWW www = new WWW( url );

		yield return www;

		Application.OpenURL(blink);

		CloseNow();
	}

	IEnumerator InstallCheck()
	{
		// Before a banner is shown spotid and adId are null, so those parameters go out empty.
		string url =  VgHouseAdsManager.baseurl + "/loadbanner.php?installcheck=1&spotid=" + spotid + "&adid=" + adId + "&bid=" + bundleId + "&deviceid=" + FCMBridge.googleAdId;

		WWW www = new WWW( url );

		yield return www;

		CloseNow();
	}

	IEnumerator ImpressionOk()
	{
		string url =  VgHouseAdsManager.baseurl + "/loadbanner.php?impressieok=1&spotid=" + spotid + "&adid=" + adId + "&bid=" + bundleId + "&deviceid=" + FCMBridge.googleAdId;

		WWW www = new WWW( url );

		yield return www;
	}

	public IEnumerator LoadBanner (int start = 0)
	{
		// Wait a frame to be sure that vg house ads manager is initialized
		yield return null;
		// The callback gets the ad found at or after start, or null when none or on error.
		VgHouseAdsManager.LoadBannerAndProcess(start, delegate(HouseAdInfo info, int startPoint) {

			// Not found new one or error
			if (info == null) {
				StartCoroutine (InstallCheck ());
				return;
			}

			string packageName = info.packageName;

			if (!info.isInstalled) {

				tempmat.mainTexture = info.bannerimg;
				uiTexture.material = tempmat;
				uiTexture.shader = null;
				instcanvas.SetActive(true);
				// Pauses scaled time until CloseNow sets it back to 1.
				Time.timeScale = 0.0f;
				spotid = info.spotId;
				adId = info.adId;
				blink = info.blink;
				int bonusValue = info.reward;

				//store int time to display vg banner again
				DateTime epochStart = new DateTime (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				int curTime = (int)(DateTime.UtcNow - epochStart).TotalSeconds;
				
				// Next allowed show time: curTime 1,000,000 plus 3600 gives 1,003,600.
				Prefs.SetInt (PrefsKind.vginstshowtimeout, curTime + info.showTimeoutSeconds);
				
				// Marks this package as shown, which the bonus check below requires later.
				PlayerPrefs.SetInt("vgBannerShown" + packageName, 1);
				VgHouseAdsManager.AdsDisplayedFor(info);

				Prefs.Save();

				if (bonusTextLabel != null)
				{
					if (bonusValue > 0)
					{
						bonusTextLabel.text = string.Format(Localization.Get("BonusForInstallGame"), (bonusValue + " [ruby]"));
					} else
					{
						bonusTextLabel.text = string.Empty;
					}
				}

				StartCoroutine(ImpressionOk());
			} else {
				// If he has the game installed and our banner showed - lets grant him some bonus:
				if (info.reward > 0 && PlayerPrefs.GetInt ("vgBannerShown" + packageName, 0) == 1 && PlayerPrefs.GetInt ("vgBannerGiven" + packageName, 0) == 0) {
					if (Auth.loginData != null) {
						// The given flag is saved before adding the bonus so it cannot be granted
						// twice.
						PlayerPrefs.SetInt ("vgBannerGiven" + packageName, 1);
						PlayerPrefs.Save ();
						Auth.loginData.bonuses.Add (BonusResponse.GetAsBonusResponse (new OneTimeBonus ("vgBannerGiven" + packageName, new Reward (RewardType.RUBIES, info.reward))));
						Integration.ShowGiftsAndBonusesPopup ();
					}

				}

				// Installed ads are skipped by asking for the next index, until an uninstalled ad
				// or null ends the chain.
				StartCoroutine (LoadBanner (startPoint + 1));
			}
			
		});
	}
}
