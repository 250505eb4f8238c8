/*
 * Startup runs from Awake. Settings.json from Resources is parsed into the shared config, setup
 * and partner objects, and that happens before integrations and statistics start. After that,
 * Unity log messages and NGUI clicks are sent to statistics. Last, a persistent UI root with its
 * camera is built and published through GuiBase.uiRoot for popups to parent under.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Boomlagoon.JSON;
using UnityEngine;

/// <summary>
/// The Loader scene's script and the game's start: reads settings.json into The and GlobalSetup,
/// starts statistics and their hooks, and makes the UI root that popups open under.
/// </summary>
public class Loader : MonoBehaviour
{
    void Awake()
    {
        // Resources.Load gives null when no settings asset exists, so a missing file throws here
        // before anything else starts.
        ReadSettings(Resources.Load<TextAsset>("settings").text);

        DontDestroyOnLoad(gameObject);
        Integration.Init();
        StatisticCollector.Init();
        // Every log message of every type, plain Debug.Log included, is forwarded with its type.
        Application.logMessageReceived += (condition, stackTrace, type) => StatisticCollector.Error(type, condition, stackTrace, false);
        // Assignment replaces any earlier onClick handler. A click counts as enabled only when the
        // clicked object has a UIButton that is enabled.
        UICamera.onClick = go =>
        {
            UIButton button = go.GetComponent<UIButton>();
            ButtonClick.CollectButtonClick(go.name, go.transform, button != null && button.isEnabled);
        };

        var uiRoot = new GameObject("UI Root");
        DontDestroyOnLoad(uiRoot);
        uiRoot.AddComponent<UIPanel>();
        // Passing false keeps the camera's local transform, so it sits at the root's origin.
        new GameObject("Camera", typeof(Camera), typeof(UICamera)).transform.SetParent(uiRoot.transform, false);
        GuiBase.uiRoot = uiRoot.transform;
    }

    static void ReadSettings(string text)
    {
        JsonObject json = JsonObject.Parse(text);
        ProjectConfig config = The.config;
        config.bundleID = json.GetString("bundleID");
        config.iOSAppID = json.GetString("iOSAppID");
        config.Version = json.GetString("Version");
        config.logsUrl = json.GetString("logsUrl");
        config.houseAdsUrl = json.GetString("houseAdsUrl");
        config.splunkHost = json.GetString("splunkHost");
        // JSON numbers come back as long and are narrowed to int.
        config.splunkPort = (int)json.GetLong("splunkPort");
        // Enum.Parse throws on a name that matches no Flag member, which stops startup. A null
        // value gives an empty list.
        config.flags = List(json, "flags").Select(f => (Flag)Enum.Parse(typeof(Flag), f)).ToList();
        config.moreGames = List(json, "moreGames");

        Setup setup = The.setup;
        setup.statisticEnabled = json.GetBoolean("statisticEnabled");
        setup.statisticsKind = List(json, "statisticsKind").Select(k => (StatisticsKind)Enum.Parse(typeof(StatisticsKind), k)).ToList();
        setup.analyticsKinds = StatisticCollector.ParseAnalyticsSettingsString(json.GetString("analyticsKinds") ?? "");
        setup.levelOfStatistic = (int)json.GetLong("levelOfStatistic");
        setup.ignoreIp = json.GetString("ignoreIp");
        setup.logAnalytics = json.GetBoolean("logAnalytics");

        // Unlike the list settings, partner has no fallback: Enum.Parse throws when the value is
        // null or names no PartnerKind.
        The.partnerSetup.partner = (PartnerKind)Enum.Parse(typeof(PartnerKind), json.GetString("partner"));
        GlobalSetup.alphaAnimations = json.GetBoolean("alphaAnimations");
    }

    /// <summary>
    /// A comma-separated setting as its entries.
    /// </summary>
    static List<string> List(JsonObject json, string key)
    {
        // For example, "a,b" and "a,,b" both give ["a", "b"], and a null value gives an empty
        // list.
        return (json.GetString(key) ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).ToList();
    }
}
