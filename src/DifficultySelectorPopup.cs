/*
 * Shows the pre-level popup for one level config and starts that level when Play or Return is
 * pressed. ShowPopup looks up the shared instance on GuiBase and stores the close callback on it.
 * SetLevel then stores the level, and Init fills the labels, widgets and button handlers from it.
 * SyncLoginPanel starts from DisableAll, switches on whichever side widgets apply (leaderboards
 * button, minimap, login buttons or friend scores), and then SyncRightPanelVisibility hides the
 * side panel when none of them can be offered. StartLevel is the route into the level: it refuses
 * to load while lives are not OK and opens the life shop instead.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DifficultySelectorPopup : IngamePopup
{
	/// <summary>
	/// Init and the side-widget methods read this without a null check, so it must be assigned
	/// before Init runs; SetLevel does both in that order.
	/// </summary>
	internal LevelConfigAbstract currentLevel;
	public UIButton PlayButton;
	public UIButton LeaderBoardsButton;
	public UILabel levelLabel;
	public UILabel levelLabelNumber;
	public StarsWidget starsWidget;
	public UILabel missionLabel;
	public SidePanel sidePanel;
	public MinimapAbstract minimap;
	/// <summary>
	/// When true, the minimap is shown next to the login or friends widget; when false, the minimap
	/// only fills the slot when neither of those applies.
	/// </summary>
	public bool alwaysShowMinimap;
	public UIButton minimapButton;
	public FriendsScores friendScores;
	public LoginButtons loginButton;
	public RewardPanelAbstract rewardPanel;
	public DifficultyStarsWidget difficultyWidget;
	public WinConditionPanel winConditionPanel;
	public GameObject noWinConditionPanel;
	
	private void LoadLevel()
	{
		// The caller's close callback is dropped only once the level load has started; if
		// StartLevel opened the shop instead, the callback stays set.
		if (StartLevel(currentLevel))
		{
			onClose = null;
		}
	}
	
	public void SetLevel(LevelConfigAbstract levelConfig)
	{
		currentLevel = levelConfig;
		Init();
	}
	
	internal void Init()
	{
		ZenmerexHelper.ShowBanner();
		SyncLoginPanel();
		if (rewardPanel != null)
		{
			rewardPanel.Sync(currentLevel);
		}
		if (difficultyWidget != null)
		{
			difficultyWidget.Sync(currentLevel);
		}
		if (loginButton != null)
		{
			// A login through these buttons re-runs SyncLoginPanel, so the side widgets can switch
			// from the login buttons to friend scores.
			loginButton.callback = SyncLoginPanel;
			loginButton.SetLevelConfig(currentLevel);
		}
		else
		{
			Debug.LogWarning("LoginButtons not found for this popup!");
		}
		if (levelLabel != null)
		{
			if (currentLevel.levelParameters.levelType == LevelType.BonusLevel)
			{
				levelLabel.text = Localization.Get("PopupBonusLevelTitle");
			}
			else
			{
				levelLabel.text = string.Format(Localization.Get("LevelName"), currentLevel.levelParameters.indexTotal);
			}
		}
		// Bonus levels get a fixed title instead of a numbered one, and levelLabelNumber keeps
		// whatever text it already held for them.
		if (levelLabelNumber != null && currentLevel.levelParameters.levelType != LevelType.BonusLevel)
		{
			levelLabelNumber.text = currentLevel.levelParameters.indexTotal.ToString();
		}
		if (starsWidget != null)
		{
			starsWidget.SetLevelConfig(currentLevel, 0, false);
		}
		if (missionLabel != null)
		{
			missionLabel.text = currentLevel.GetFullTargetText();
		}
		if (WinConditionPanel.WinConditionPanelExists(winConditionPanel, noWinConditionPanel))
		{
			winConditionPanel.SetCurrentLevel(currentLevel);
		}
		if (PlayButton != null)
		{
			// EventDelegate.Set replaces the existing handlers, so calling Init again for another
			// level does not stack LoadLevel calls.
			EventDelegate.Set(PlayButton.onClick, LoadLevel);
		}
		if (minimapButton != null)
		{
			EventDelegate.Set(minimapButton.onClick, ShowMinimap);
		}
		// Players who are not authorized only get the fullscreen ad preloaded when needed, and
		// Init returns early; authorized players get the win and lose video ads preloaded instead.
		if (!Auth.IsAuthorized())
		{
			if (ZenmerexHelper.NeedPreloadFullscreenAd())
			{
				ZenmerexHelper.PreloadFullScreenAd();
			}
			return;
		}
		UnityAdManager.TryPreloadAd(new List<VideoAdsPlace>
		{
			VideoAdsPlace.WinLevelAuto,
			VideoAdsPlace.LoseLevelAuto
		});
	}
	
	/// <summary>
	/// The panel is visible if any widget can be offered. The login or friends pair needs both
	/// loginButton and friendScores, plus either login ability or friend support; a minimap, or an
	/// enabled leaderboards button, is enough on its own. Example: no login, no friend support, no
	/// minimap and leaderboards off leaves it hidden.
	/// </summary>
	private void SyncRightPanelVisibility()
	{
		if (sidePanel == null)
		{
			return;
		}
		bool visible = false;
		if (loginButton != null && friendScores != null)
		{
			if (Auth.CanLogin())
			{
				visible = true;
			}
			else if (Friends.IsFriendsSupported())
			{
				visible = true;
			}
		}
		if (minimap != null)
		{
			visible = true;
		}
		if (Integration.EnabledLeaderboards() && LeaderBoardsButton != null)
		{
			visible = true;
		}
		sidePanel.SetVisible(visible);
	}
	
	/// <summary>
	/// Resets the side widgets to inactive, so SyncLoginPanel only has to switch on the ones that
	/// apply.
	/// </summary>
	private void DisableAll()
	{
		if (LeaderBoardsButton != null)
		{
			NGUITools.SetActiveSelf(LeaderBoardsButton.gameObject, false);
		}
		if (minimap != null)
		{
			NGUITools.SetActiveSelf(minimap.gameObject, false);
		}
		if (loginButton != null)
		{
			NGUITools.SetActiveSelf(loginButton.gameObject, false);
		}
		if (friendScores != null)
		{
			NGUITools.SetActiveSelf(friendScores.gameObject, false);
		}
	}
	
	private void SyncLoginPanel()
	{
		DisableAll();
		if (LeaderBoardsButton != null)
		{
			// The click handler is set even when leaderboards are disabled, but the button then
			// stays inactive.
			EventDelegate.Set(LeaderBoardsButton.onClick, OpenLeaderboards);
			if (Integration.EnabledLeaderboards())
			{
				NGUITools.SetActiveSelf(LeaderBoardsButton.gameObject, true);
			}
		}
		if (alwaysShowMinimap)
		{
			if (minimap != null)
			{
				NGUITools.SetActiveSelf(minimap.gameObject, true);
				minimap.SetLevelConfig(currentLevel);
			}
			if (Auth.CanLogin())
			{
				if (loginButton != null)
				{
					NGUITools.SetActiveSelf(loginButton.gameObject, true);
				}
			}
			else if (friendScores != null && Friends.IsFriendsSupported())
			{
				NGUITools.SetActiveSelf(friendScores.gameObject, true);
				friendScores.SetLevelConfig(currentLevel);
			}
		}
		else if (Auth.CanLogin())
		{
			// When login is possible but this popup has no login buttons, the minimap takes the
			// slot instead.
			if (loginButton != null)
			{
				NGUITools.SetActiveSelf(loginButton.gameObject, true);
			}
			else if (minimap != null)
			{
				minimap.SetLevelConfig(currentLevel);
				ShowMinimap();
			}
		}
		else if (friendScores != null && Friends.IsFriendsSupported())
		{
			NGUITools.SetActiveSelf(friendScores.gameObject, true);
			friendScores.SetLevelConfig(currentLevel);
		}
		else if (minimap != null)
		{
			// This is the last fallback: neither login nor friends apply, so the minimap is shown.
			minimap.SetLevelConfig(currentLevel);
			ShowMinimap();
		}
		SyncRightPanelVisibility();
	}
	
	/// <summary>
	/// Swaps the friends and login widgets out for the minimap; minimapButton is wired to this, so
	/// the player can switch by hand.
	/// </summary>
	private void ShowMinimap()
	{
		if (friendScores != null)
		{
			NGUITools.SetActiveSelf(friendScores.gameObject, false);
		}
		if (loginButton != null)
		{
			NGUITools.SetActiveSelf(loginButton.gameObject, false);
		}
		if (minimap != null)
		{
			NGUITools.SetActiveSelf(minimap.gameObject, true);
			minimap.SetLevelConfig(currentLevel);
		}
	}
	
	private void OpenLeaderboards()
	{
		Debug.Log(string.Concat("Opening leaderboards for:", currentLevel));
		Integration.ShowLeaderboard(currentLevel.levelParameters.campaign, currentLevel.levelParameters.index);
	}
	
	private void Update()
	{
		base.Update();
		// The Return key acts as the Play button and goes through the same lives check.
		if (Utils.GetKeyDown(KeyCode.Return, false, false, false))
		{
			LoadLevel();
		}
	}
	
	public static bool PopupExists()
	{
		return PopupManager.PopupExists(typeof(DifficultySelectorPopup));
	}
	
	public static void ShowPopup(LevelConfigAbstract currentLevelConfig, Action onClose)
	{
		// The instance is cached on GuiBase after the first lookup. When no prefab exists, the
		// level starts directly, and onClose is neither stored nor called on that path.
		if (GuiBase.DifficultySelectorPopup == null)
		{
			if (DifficultySelectorPopup.PopupExists())
			{
				GuiBase.DifficultySelectorPopup = (PrefabLibrary.GetPreloadedPopup(typeof(DifficultySelectorPopup), 0) as DifficultySelectorPopup);
			}
			else
			{
				Debug.Log("Diff selector not found!!!");
				DifficultySelectorPopup.StartLevel(currentLevelConfig);
				return;
			}
		}
		GuiBase.DifficultySelectorPopup.onClose = onClose;
		GuiBase.DifficultySelectorPopup.SetLevel(currentLevelConfig);
		GuiBase.DifficultySelectorPopup.StartAnimation();
		ZenmerexHelper.CheckZenmerexOffers();
	}
	
	internal static bool StartLevel(LevelConfigAbstract currentLevel)
	{
		// Hides the banner and returns true once the load has started; otherwise it opens the shop
		// focused on lives and returns false.
		if (Wealth.IsLivesOk())
		{
			ZenmerexHelper.HideBanner();
			The.scenesLogic.LoadLevel(currentLevel);
			return true;
		}
		PopupManager.OpenShop(ShopFocusType.Life, null);
		return false;
	}
}
