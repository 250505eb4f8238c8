/*
 * Holds one house ad's data: banner image, ids, reward, package, link and install state.
 */
using UnityEngine;

public class HouseAdInfo{
	
	public Texture2D bannerimg;
	public bool featured;
	public int showTimeoutSeconds;
	public string spotId;
	public string adId;
	public int reward;
	public string packageName;
	public string blink;
	public bool isInstalled;

	/// <summary>
	/// Only the text fields and flags are listed; bannerimg and featured are left out.
	/// </summary>
	public override string ToString ()
	{
		return string.Format ("IsInstalled: {0}, ShowTimeoutSeconds: {1}, SpotId: {2}, AdId: {3}, Reward: {4}, PackageName: {5}, Blink: {6}", isInstalled, showTimeoutSeconds, spotId, adId, reward, packageName, blink);
	}
}
