/*
 * Maps readable feature names, each starting with a platform prefix such as "Android:", "iOS:" or
 * "WebGL:", to the list of Feature entries that make up that feature. Each entry pairs a source
 * path under /Engine/.Features with a destination path, and some entries also pass a boolean,
 * either as a bare third argument or as the named createFiles. Callers get a list through
 * GetFeature by name. The nested Android, iOS and WebGL classes hold those names as constants,
 * which must match a dictionary key exactly. No code here checks that the table and the constants
 * agree.
 */
using System.Collections.Generic;

/// <summary>
/// Several keys reuse the same source and destination pair. /Engine/.Features/AppLovin/Base/ to
/// /Engine/Libs/AppLovin/ appears under four keys, and the five iOS Heyzap adapter keys all target
/// /AdMediation/Heyzap/Fyber/iOS/mediation. Picking more than one such key therefore yields entries
/// with the same destination, and handling those repeats is left to the caller.
/// </summary>
public class Features
{
    /// <summary>
    /// Built once, when the type is first used. The collection initializer calls Add for each pair,
    /// so a repeated key would throw during type initialization and make every later use of
    /// Features fail. The field is public and not readonly, so any code can replace the dictionary
    /// or change its entries, and GetFeature reads whatever is there at that moment. Keys compare
    /// as exact, case-sensitive strings under the default comparer. One key may hold entries for
    /// different trees: "Android: Google library pack" also targets /Plugins/x86_64/.
    /// </summary>
    public static Dictionary<string, Feature[]> features = new Dictionary<string, Feature[]>
    {
        { "Android: Manifest",             new Feature[] { new Feature("/Engine/.Features/AndroidMain/AndroidManifest.xml", "/Plugins/Android/AndroidManifest.xml", false) } },
        { "Android: Common Plugins",       new Feature[] { new Feature("/Engine/.Features/Common/Plugins/Android", "/Plugins/Android/Common", false) } },
        { "Android: Notifications",        new Feature[] { new Feature("/Engine/.Features/Notifications", "/Plugins/Android/Notifications") } },
        { "Android: Google library pack",  new Feature[] { new Feature("/Engine/.Features/GoogleLibs", "/Plugins/Android"),
                                                           new Feature("/Engine/.Features/Firebase/x86_64/", "/Plugins/x86_64/") } },
        { "Android: Admob Fyber Adapter", new Feature[] { new Feature("/Engine/.Features/AdMob_Fyber_Adapter", "/Plugins/Android/AdMob_Fyber_Adapter", false) } },
        { "Android: Vungle",               new Feature[] { new Feature("/Engine/.Features/Vungle/Vungle_lib", "/Plugins/Android/Vungle_lib", createFiles: false),
                                                           new Feature("/Engine/.Features/AdMobAds/Editor/Plugins/", "AdMediation/AdMobAds/Plugins/") } },
        { "Android: Ad Mob Ads",           new Feature[] { new Feature("/Engine/.Features/AdMobAds/Android",           "/Plugins/Android/"),
                                                           new Feature("/Engine/.Features/AdMobAds/Base/Plugins/NP_AdmobAd_WP.dll", "/Plugins/NP_AdmobAd_WP.dll", false),
                                                           new Feature("/Engine/.Features/AdMobAds/Base/StandardAssets/", "/AdMediation/NeatPlug/Ads/"),
                                                           new Feature("/Engine/.Features/AdMobAds/Editor/",            "/AdMediation/AdMobAds/"),
                                                           new Feature("/Engine/.Features/AppLovin/Base/",            "/Engine/Libs/AppLovin/" )} },
        
        { "Android: Unity Ads",            new Feature[] { new Feature("/Engine/.Features/unityads/Android/UnityAds.aar", "/Plugins/Android/UnityAds.aar", false),
                                                           new Feature("/Engine/.Features/UnityAdsLibs", "/AdMediation/UnityAdsLibs") } },
        { "Android: Adjust",               new Feature[] { new Feature("/Engine/.Features/Adjust/Android/", "/Plugins/Android/Adjust/") } },
        { "Android: Admob Adapters",       new Feature[] { new Feature("/Engine/.Features/AdMobAdapters", "/Plugins/Android/GoogleMobileAdsPlugin", createFiles: true)  } }, 
        { "Android: Admob Optional Adapters",       new Feature[] { new Feature("/Engine/.Features/AdMobOptionalAdapters", "/Plugins/Android/GoogleMobileAdsPlugin/libs", createFiles: true)  } }, 
        { "Android: Applovin",             new Feature[] { new Feature("/Engine/.Features/AppLovin/ApplovinSdk/",    "/Plugins/Android/ApplovinSdk/"),
                                                           new Feature("/Engine/.Features/AppLovin/Base/",            "/Engine/Libs/AppLovin/" )} },
        { "Android: Ixty framework",       new Feature[] { new Feature("/Engine/.Features/Ixty/",                          "/Plugins/Android/") } }, 
        { "Android: Firebase Plugin",      new Feature[] { new Feature("/Engine/.Features/Firebase/Android",                 "/Plugins/Android")} },
        { "Android: Google Play Games Library", new Feature[] { new Feature("/Engine/.Features/GooglePlayGames/", "/Plugins/Android/") } },
        { "Android: Heyzap",               new Feature[] { new Feature("/Engine/.Features/Heyzap/Android/Heyzap",    "/Plugins/Android/Heyzap", createFiles: true),
                                                           new Feature("/Engine/.Features/Heyzap/Android/fyber-sdk-bridge.jar", "/Plugins/Android/fyber-sdk-bridge.jar", false),
                                                           new Feature("/Engine/.Features/Heyzap/Base",               "/AdMediation/Heyzap", createFiles: true)} },
        { "Android: Heyzap AdColony",      new Feature[] { new Feature("/Engine/.Features/HeyzapAdColony/Android",   "/Plugins/Android/AdColony")} },
        { "Android: Heyzap AdMob",         new Feature[] { new Feature("/Engine/.Features/HeyzapAdMob/Android",      "/Plugins/Android/AdMob")} },
        { "Android: Heyzap AppLovin",      new Feature[] { new Feature("/Engine/.Features/HeyzapAppLovin/Android",   "/Plugins/Android/AppLovin")} },
        { "Android: Heyzap Chartboost",    new Feature[] { new Feature("/Engine/.Features/HeyzapChartboost/Android", "/Plugins/Android/Chartboost")} },
        { "Android: Heyzap UnityAds",      new Feature[] { new Feature("/Engine/.Features/HeyzapUnityAds/Android",   "/Plugins/Android/UnityAds")} }, 
        { "Android: Heyzap9",              new Feature[] { new Feature("/Engine/.Features/Heyzap9/Android/Heyzap/",   "/Plugins/Android/Heyzap/",    createFiles: true), 
                                                           new Feature("/Engine/.Features/Heyzap9/Heyzap/", "/Plugins/Heyzap/",    createFiles: true) } }, 
        { "Android: Chartboost",           new Feature[] { new Feature("/Engine/.Features/Heyzap9/Android/Chartboost/", "/Plugins/Android/Chartboost/",    createFiles: true)} }, 
        { "Android: AdColony",             new Feature[] { new Feature("/Engine/.Features/Heyzap9/Android/AdColony/adcolony-3.1.1.jar",  "/Plugins/Android/adcolony-3.1.1.jar" , false), 
                                                           new Feature("/Engine/.Features/Heyzap9/Android/AdColony/AdColony_libs/",   "/Plugins/Android/AdColony_libs/" , createFiles: true)} },

        { "iOS: Unity Ads Framework",      new Feature[] { new Feature("/Engine/.Features/iOSAdsProviders/UnityAds/", "/Plugins/iOS/UnityAds/"),
                                                           new Feature("/Engine/.Features/UnityAdsLibs", "/AdMediation/UnityAdsLibs") } },
        { "iOS: Admob",                    new Feature[] { new Feature("/Engine/.Features/AdMobAds/iOS", "/Plugins/iOS/AdMob", false),
                                                           new Feature("/Engine/.Features/AdMobAds/Base/Plugins/NP_AdmobAd_WP.dll", "/Plugins/NP_AdmobAd_WP.dll", false),
                                                           new Feature("/Engine/.Features/AdMobAds/Base/StandardAssets/", "/AdMediation/NeatPlug/Ads/"),
                                                           new Feature("/Engine/.Features/AppLovin/Base/",            "/Engine/Libs/AppLovin/" )} },
        { "iOS: Adjust",                   new Feature[] { new Feature("/Engine/.Features/Adjust/iOS/", "/Engine/Libs/Adjust/iOS/") } },
        { "iOS: Heyzap SDK",               new Feature[] { new Feature("/Engine/.Features/Heyzap/IOs/fyber-unity-bridge", "/Plugins/iOS/fyber-unity-bridge", createFiles: true),
                                                           new Feature("/Engine/.Features/Heyzap/IOs/Heyzap", "/Plugins/iOS/Heyzap", createFiles: true),
                                                           new Feature("/Engine/.Features/Heyzap/IOs/Fyber.projmods", "/Plugins/iOS/Fyber.projmods", false),
                                                           new Feature("/Engine/.Features/Heyzap/Base",               "/AdMediation/Heyzap", createFiles: true)} },
        { "iOS: Heyzap AdColony",          new Feature[] { new Feature("/Engine/.Features/HeyzapAdColony/iOS",   "/AdMediation/Heyzap/Fyber/iOS/mediation")} },
        { "iOS: Heyzap AdMob",             new Feature[] { new Feature("/Engine/.Features/HeyzapAdMob/iOS",      "/AdMediation/Heyzap/Fyber/iOS/mediation")} },
        { "iOS: Heyzap AppLovin",          new Feature[] { new Feature("/Engine/.Features/HeyzapAppLovin/iOS",   "/AdMediation/Heyzap/Fyber/iOS/mediation")} },
        { "iOS: Heyzap Chartboost",        new Feature[] { new Feature("/Engine/.Features/HeyzapChartboost/iOS", "/AdMediation/Heyzap/Fyber/iOS/mediation")} },
        { "iOS: Heyzap UnityAds",          new Feature[] { new Feature("/Engine/.Features/HeyzapUnityAds/iOS",   "/AdMediation/Heyzap/Fyber/iOS/mediation")} },
        { "iOS: Firebase",                 new Feature[] { new Feature("/Engine/.Features/Firebase/iOS/Firebase/", "/Plugins/iOS/Firebase/"),
                                                           new Feature("/Engine/.Features/Firebase/x86_64/", "/Plugins/x86_64/") } },
        { "iOS: Heyzap 9 SDK",             new Feature[] { new Feature("/Engine/.Features/Heyzap9/iOS/Heyzap/", "/Plugins/iOS/Heyzap/", createFiles: true),
                                                           new Feature("/Engine/.Features/Heyzap9/Heyzap/", "/Plugins/Heyzap/", createFiles: true),
                                                           new Feature("/Engine/.Features/Heyzap9/iOS/Editor", "/AdMediation/Editor/", createFiles: true) } },
        { "iOS: AdColony Framework",       new Feature[] { new Feature("/Engine/.Features/iOSAdsProviders/AdColony/AdColony.framework", "/Plugins/iOS/AdColony.framework") } },
        { "iOS: AdMob Framework",          new Feature[] { new Feature("/Engine/.Features/iOSAdsProviders/AdMob/GoogleMobileAds.framework", "/Plugins/iOS/GoogleMobileAds.framework") } },
        { "iOS: Applovin",                 new Feature[] { new Feature("/Engine/.Features/iOSAdsProviders/Applovin/", "/Plugins/iOS/Applovin/"),
                                                           new Feature("/Engine/.Features/AppLovin/Base/",            "/Engine/Libs/AppLovin/" )} },
        { "iOS: Charboost",                new Feature[] { new Feature("/Engine/.Features/iOSAdsProviders/Chartboost/", "/Plugins/iOS/Chartboost/") } },
        { "WebGL: Templates",              new Feature[] { new Feature("/Engine/.Features/WebGLTemplates/", "/WebGLTemplates", false) } },

    };

    /// <summary>
    /// Returns the stored array itself, not a copy, so any change to its elements is seen by every
    /// later caller. An unknown name gives null rather than an empty array, and a null name makes
    /// TryGetValue throw ArgumentNullException. For example, GetFeature(Features.WebGL.Templates)
    /// returns a one-element array, while GetFeature(Features.Android.Facebook) returns null
    /// because that text is not a key.
    /// </summary>
    public static Feature[] GetFeature(string name)
    {
        Feature[] f;
        // A single lookup; when the key is absent, f is left null.
        if (features.TryGetValue(name, out f))
            return f;
        // Null marks a missing name, so a caller that loops over the result without checking it
        // will throw NullReferenceException.
        return null;
    }

    /// <summary>
    /// Android key names. Because these are const, their text is compiled into the calling code, so
    /// a caller built against an older value keeps the old string. Every Android key has a constant
    /// here, but seven of these constants have no key.
    /// </summary>
    public class Android
    {
        /// <summary>
        /// This key, like Ixty, AdMobAds, the Google library pack and the Firebase Plugin keys,
        /// targets the root of /Plugins/Android, so their contents share one folder.
        /// </summary>
        public const string GooglePlayGames = "Android: Google Play Games Library";
        /// <summary>
        /// This key also pairs /Engine/.Features/Firebase/x86_64/ with /Plugins/x86_64/, the same
        /// pair used under Features.iOS.FirebaseIOS.
        /// </summary>
        public const string PlayServicesLibs = "Android: Google library pack";
        public const string AdmobFyberAdapter = "Android: Admob Fyber Adapter";
        /// <summary>
        /// Its key names a single file, AndroidManifest.xml, on both sides rather than a folder,
        /// and passes false as the third argument.
        /// </summary>
        public const string AndroidManifest = "Android: Manifest";
        public const string CommonPlugins = "Android: Common Plugins";
        /// <summary>
        /// No key has this text, so GetFeature returns null for it. The Admob Adapters keys are the
        /// ones that target /Plugins/Android/GoogleMobileAdsPlugin.
        /// </summary>
        public const string GoogleMobileAdsPlugin = "Android: Google Mobile Ads Plugin";
        /// <summary>
        /// The second entry of this key reads from AdMobAds/Editor/Plugins/, a subfolder of the
        /// AdMobAds/Editor/ source that the AdMobAds key also uses.
        /// </summary>
        public const string Vungle = "Android: Vungle";
        /// <summary>
        /// Its key holds five entries, the longest list in the table, including the shared AppLovin
        /// base pair and the NP_AdmobAd_WP.dll pair also found under iOS AdMobAds.
        /// </summary>
        public const string AdMobAds = "Android: Ad Mob Ads";
        /// <summary>
        /// Shares the UnityAdsLibs to /AdMediation/UnityAdsLibs entry with
        /// Features.iOS.UnityAdsFramework.
        /// </summary>
        public const string UnityAds = "Android: Unity Ads";
        public const string Ixty = "Android: Ixty framework";
        /// <summary>
        /// The constant's name differs from its key text, "Android: Firebase Plugin", so search by
        /// the string when tracing uses.
        /// </summary>
        public const string FirebaseAnalytics = "Android: Firebase Plugin";
        public const string Notifications = "Android: Notifications";
        public const string Adjust = "Android: Adjust";
        public const string AdMobAdapters = "Android: Admob Adapters";
        /// <summary>
        /// Targets the libs subfolder of the folder that AdMobAdapters targets; both pass
        /// createFiles: true.
        /// </summary>
        public const string AdMobOptionalAdapters = "Android: Admob Optional Adapters";
        public const string ApplovinSdk = "Android: Applovin";
        /// <summary>
        /// Shares the Heyzap/Base to /AdMediation/Heyzap entry with Features.iOS.HeyzapSdkIOS.
        /// </summary>
        public const string HeyzapSdk = "Android: Heyzap";
        public const string HeyzapAdColony = "Android: Heyzap AdColony";
        public const string HeyzapAdMob = "Android: Heyzap AdMob";
        public const string HeyzapAppLovin = "Android: Heyzap AppLovin";
        public const string HeyzapChartboost = "Android: Heyzap Chartboost";
        /// <summary>
        /// No key has this text, so GetFeature returns null.
        /// </summary>
        public const string HeyzapFacebookFyber = "Android: Heyzap Facebook Fyber";
        public const string HeyzapUnityAds = "Android: Heyzap UnityAds";
        /// <summary>
        /// Shares the Heyzap9/Heyzap/ to /Plugins/Heyzap/ entry with Features.iOS.Heyzap9IOS.
        /// </summary>
        public const string Heyzap9 = "Android: Heyzap9";
        /// <summary>
        /// Reads from Heyzap9/Android/Chartboost/ but targets the same /Plugins/Android/Chartboost
        /// folder as HeyzapChartboost.
        /// </summary>
        public const string ChartboostSDK = "Android: Chartboost";
        /// <summary>
        /// The jar's file name appears in both the source and the destination path, so changing the
        /// jar means editing both strings.
        /// </summary>
        public const string AdColonySDK = "Android: AdColony";
        /// <summary>
        /// This and the four Facebook constants after it have no key in features, so GetFeature
        /// returns null for each.
        /// </summary>
        public const string Facebook = "Android: Facebook";
        public const string FbAudienceNetwork = "Android: Fb Audience Network";
        public const string FacebookCardview = "Android: Facebook Cardview";
        public const string FacebookAndroidWrapper = "Android: Facebook wrapper";
        public const string FacebookAndroidSDK = "Android: FacebookSDK";
    }

    /// <summary>
    /// iOS key names. Every iOS key has a constant here, but seven of these constants have no key.
    /// </summary>
    public class iOS
    {
        /// <summary>
        /// No key has this text; UnityAdsFramework is the one that resolves.
        /// </summary>
        public const string UnityAdsBundle = "iOS: Unity Ads Bundle";
        public const string UnityAdsFramework = "iOS: Unity Ads Framework";
        /// <summary>
        /// No key has this text, so GetFeature returns null.
        /// </summary>
        public const string FbAudienceNetwork = "iOS: Facebook Audience Network";
        /// <summary>
        /// Its key lists three sources under Heyzap/IOs, one of them the single file
        /// Fyber.projmods, plus the Base folder shared with Android.HeyzapSdk.
        /// </summary>
        public const string HeyzapSdkIOS = "iOS: Heyzap SDK";
        /// <summary>
        /// This and the next four adapter keys, except HeyzapFacebookFyberIOS, all target the same
        /// mediation folder.
        /// </summary>
        public const string HeyzapAdColonyIOS = "iOS: Heyzap AdColony";
        public const string HeyzapAdMobIOS = "iOS: Heyzap AdMob";
        public const string HeyzapAppLovinIOS = "iOS: Heyzap AppLovin";
        public const string HeyzapChartboostIOS = "iOS: Heyzap Chartboost";
        /// <summary>
        /// No key has this text, so GetFeature returns null.
        /// </summary>
        public const string HeyzapFacebookFyberIOS = "iOS: Heyzap Facebook Fyber";
        public const string HeyzapUnityAdsIOS = "iOS: Heyzap UnityAds";
        /// <summary>
        /// "iOS: Admob" and "iOS: AdMob Framework" are separate keys with separate entries.
        /// </summary>
        public const string AdMobAds = "iOS: Admob";
        public const string FirebaseIOS = "iOS: Firebase";
        /// <summary>
        /// Besides the two Heyzap folders, this key pairs iOS/Editor with /AdMediation/Editor/.
        /// </summary>
        public const string Heyzap9IOS = "iOS: Heyzap 9 SDK";
        /// <summary>
        /// Lookup is exact, so this value must stay identical to its key text.
        /// </summary>
        public const string Chartboost = "iOS: Charboost";
        public const string Applovin = "iOS: Applovin";
        public const string AdColonyFramework = "iOS: AdColony Framework";
        public const string AdMobFramework = "iOS: AdMob Framework";
        /// <summary>
        /// Targets /Engine/Libs/Adjust/iOS/, while the Android Adjust key targets
        /// /Plugins/Android/Adjust/.
        /// </summary>
        public const string Adjust = "iOS: Adjust";
        /// <summary>
        /// These three kit names and Bolts have no key, so GetFeature returns null for them.
        /// </summary>
        public const string FacebookSDKShareKit = "iOS: Facebook Share Kit";
        public const string FacebookSDKCoreKit = "iOS: Facebook Core Kit";
        public const string FacebookSDKLoginKit = "iOS: Facebook Login Kit";
        public const string Bolts = "iOS: Bolts framework";
    }

    public class WebGL
    {
        /// <summary>
        /// Its key is the only one whose destination, /WebGLTemplates, lies outside /Plugins,
        /// /AdMediation and /Engine/Libs. It passes false as the third argument.
        /// </summary>
        public const string Templates = "WebGL: Templates";
    }

}
