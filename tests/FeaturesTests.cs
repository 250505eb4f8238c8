/*
 * Checks Features.GetFeature, which maps a feature key to its array of copy steps. For each key
 * the test checks the number of steps and the first step's source, destination and createFiles.
 * Keys without an entry and arbitrary strings give null, and a null name throws.
 */
using System;
using Xunit;

/// <summary>
/// Features.GetFeature gives a key's copy steps, and null for a name with no entry.
/// </summary>
public class FeaturesTests
{
    [Theory]
    [InlineData(Features.Android.AndroidManifest, 1, "/Engine/.Features/AndroidMain/AndroidManifest.xml", "/Plugins/Android/AndroidManifest.xml", false)]
    [InlineData(Features.Android.Notifications, 1, "/Engine/.Features/Notifications", "/Plugins/Android/Notifications", true)]
    [InlineData(Features.Android.Vungle, 2, "/Engine/.Features/Vungle/Vungle_lib", "/Plugins/Android/Vungle_lib", false)]
    [InlineData(Features.Android.AdMobAdapters, 1, "/Engine/.Features/AdMobAdapters", "/Plugins/Android/GoogleMobileAdsPlugin", true)]
    [InlineData(Features.Android.AdMobAds, 5, "/Engine/.Features/AdMobAds/Android", "/Plugins/Android/", true)]
    [InlineData(Features.iOS.HeyzapSdkIOS, 4, "/Engine/.Features/Heyzap/IOs/fyber-unity-bridge", "/Plugins/iOS/fyber-unity-bridge", true)]
    [InlineData(Features.iOS.Chartboost, 1, "/Engine/.Features/iOSAdsProviders/Chartboost/", "/Plugins/iOS/Chartboost/", true)]
    [InlineData(Features.WebGL.Templates, 1, "/Engine/.Features/WebGLTemplates/", "/WebGLTemplates", false)]
    public void KeyGivesItsSteps(string key, int count, string source, string destination, bool createFiles)
    {
        // Only steps[0] is compared; later steps are checked only by the count.
        Feature[] steps = Features.GetFeature(key);
        Assert.Equal(count, steps.Length);
        Assert.Equal((source, destination, createFiles), (steps[0].source, steps[0].destination, steps[0].createFiles));
    }

    [Theory]
    [InlineData(Features.Android.Facebook)]
    [InlineData(Features.iOS.Bolts)]
    [InlineData("android: manifest")]
    [InlineData("")]
    public void NameWithoutEntryGivesNull(string name)
    {
        Assert.Null(Features.GetFeature(name));
    }

    [Fact]
    public void NullNameThrows()
    {
        // Null is not treated as an unknown name: it throws ArgumentNullException instead of
        // giving null.
        Assert.Throws<ArgumentNullException>(() => Features.GetFeature(null));
    }
}
