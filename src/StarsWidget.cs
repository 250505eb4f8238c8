/*
 * Fills a level's score panel: current score, best score, next target, the points needed for each
 * of three stars or medals, and a star-count sprite. SetLevelConfig is the entry point. It stores
 * the level and score, works out how many stars the previous best earned, and fills the labels. It
 * then either shows the final state at once or prepares an animated reveal. In the animated path
 * the score reads 0 and the stars show the old result until StartAnimation tweens the score and
 * reveals each new star through chained callbacks. Time-scored levels show time left as
 * minutes:seconds instead of points.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using KS;

[ExecuteInEditMode]
public class StarsWidget : MonoBehaviour {
    #region inspector inputs
    public UILabel scoreLabel;
    public UILabel nextTargetLabel;
    public UILabel scoreBestLabel;
    public UISprite star1;
    public UISprite star2;
    public UISprite star3;
    public UISprite starIcon;
    public UILabel star1label;
    public UILabel star2label;
    public UILabel star3label;

    /// <summary>
    /// When true, the three sprites use bronze, silver and gold medal sprites instead of star
    /// sprites.
    /// </summary>
    public bool medals = false;
    /// <summary>
    /// When true, a score is read as elapsed seconds and shown as time left (time limit minus
    /// score) in m:ss form.
    /// </summary>
    public bool timeScore = false;
    public bool formatScore = false;
    public bool formatStarScore = false;
    #endregion

    #region Public methods
    private const string StarMap0 = "star-map-0";
    private const string StarMap1 = "star-map-1";
    private const string StarMap2 = "star-map-2";
    private const string StarMap3 = "star-map-3";
    private LevelConfigAbstract currentLevel;
    /// <summary>
    /// Stars earned by the previously saved score; GotStar compares against it to choose which
    /// sprites start lit.
    /// </summary>
    private int gotMaxStars = 0;
    int currentScore;

    /// <summary>
    /// With animation true, the caller must later call StartAnimation to tween the score and reveal
    /// stars; otherwise the final state is drawn immediately.
    /// </summary>
    public void SetLevelConfig(LevelConfigAbstract newcurrentLevel, int newCurrentScore = 0, bool animation = false) {

        currentLevel = newcurrentLevel;
        currentScore = newCurrentScore;

        // The best score comes from the running game logic when one exists, otherwise from saved
        // progress for the level's campaign and index.
        var oldScore = 0;
        if (The.gameLogicAbstract != null) {
            oldScore = (int)The.gameLogicAbstract.oldScores;
        } else {
            oldScore = ProgressLogic.GetLevelScores(
            currentLevel.levelParameters.campaign, currentLevel.levelParameters.index);
        }
        gotMaxStars = ProgressLogic.GetStars(currentLevel, oldScore);
        // Stars the new score earns; used only as the number of stars the reveal animation plays.
        var gotNow = ProgressLogic.GetStars(currentLevel, currentScore);

        if (starIcon != null) {
            SetStarCount(currentLevel, starIcon);
        }

        SetCurrentTarget();
        SetBestScore(oldScore);

        SetStarsLabels(currentLevel, star1label, star2label, star3label, timeScore, formatStarScore);
        if (animation) {
            SetCurrentScore(0);
            SetStarsPassive();
            SetStars(gotNow, gotMaxStars);
        } else {
            SetCurrentScore(currentScore);
            SetStarsActive();
        }
    }


    public static void SetStarCount(LevelConfigAbstract currentLevel, UISprite stars) {
        if (currentLevel != null) {
            var score = ProgressLogic.GetLevelScores(currentLevel.levelParameters.campaign, currentLevel.levelParameters.index);
            // A completed level whose saved score is above 2 but below the one-star threshold
            // counts as exactly one star: with thresholds 100/200/300, a saved 50 becomes 100 and
            // shows star-map-1.
            if (score > 2 && score < currentLevel.GetNeededScoreFor(1) && The.progress != null && ProgressLogic.IsLevelCompleted(currentLevel))
                score = currentLevel.GetNeededScoreFor(1);

            // Thresholds are checked from lowest to highest: with 100/200/300, a score of 250
            // passes stars 1 and 2 but not 3 and gets star-map-2.
            if (score >= currentLevel.GetNeededScoreFor(1)) {
                if (score >= currentLevel.GetNeededScoreFor(2)) {
                    if (score >= currentLevel.GetNeededScoreFor(3)) {
                        stars.spriteName = StarMap3;
                    } else {
                        stars.spriteName = StarMap2;
                    }
                } else {
                    stars.spriteName = StarMap1;
                }
            } else {
                stars.spriteName = StarMap0;
            }

        } else {
            stars.spriteName = StarMap0;
        }
    }

    /// <summary>
    /// Every label is optional; a null one is skipped.
    /// </summary>
    public static void SetStarsLabels(LevelConfigAbstract currentLevel, UILabel star1Label = null, UILabel star2Label = null, UILabel star3Label = null, bool timeScore = false, bool formatStarScore = false) {
        // set star targets
        if (star1Label != null) {
            star1Label.text = GetScoreTextByStars(currentLevel, 1, timeScore, formatStarScore);
        }

        if (star2Label != null) {
            star2Label.text = GetScoreTextByStars(currentLevel, 2, timeScore, formatStarScore);
        }

        if (star3Label != null) {
            star3Label.text = GetScoreTextByStars(currentLevel, 3, timeScore, formatStarScore);
        }
    }

    private static string GetScoreTextByStars(LevelConfigAbstract currentLevel, int stars, bool timeScore, bool formatStarScore) {
        var score = currentLevel.GetNeededScoreFor(stars);

        // For time levels the first star passes 0, which GetScore turns into the full time limit;
        // other stars show the limit minus their needed score, e.g. limit 120 and 30 needed gives
        // 90, shown as "1:30". The formatStarScore flag is passed on as formatScore, so the text
        // is wrapped in YourScoreFormat.
        if (timeScore) {
            var scoreCalc = score;
            if (stars == 1)
                scoreCalc = 0;
            return GetScoreText(currentLevel, scoreCalc, true, formatStarScore);
        } else if (formatStarScore) {
            // Each star has its own localized format key, ScoreStarFormat1 to ScoreStarFormat3.
            return string.Format(Localization.Get("ScoreStarFormat" + stars), score);
        } else {
            return score.ToString();
        }
    }

    private static string GetScoreText(LevelConfigAbstract currentLevel, int score, bool timeScore, bool formatScore) {
        score = GetScore(currentLevel, score, timeScore);

        string text = string.Empty;
        if (timeScore) {
            // score is an int, so score / 60 is whole-number division before Mathf.Floor; 95
            // seconds gives "1:35".
            text = string.Format("{0:0}:{1:00}", Mathf.Floor(score / 60), score % 60);
        } else {
            text = score.ToString();
        }
        if (formatScore) {
            return string.Format(Localization.Get("YourScoreFormat"), text);
        }

        return text;
    }

    public static int GetScore(LevelConfigAbstract currentLevel, int score, bool timeScore) {
        // Converts elapsed time to time left: limit 120 and score 45 give 75.
        return timeScore ? currentLevel.GetTimeLimit() - score : score;
    }

    bool GotStar(int starNumber) {
        return gotMaxStars >= starNumber;
    }

    /// <summary>
    /// Lights a star at full white once its reveal finishes; a starNumber outside 1 to 3 keeps the
    /// bronze medal.
    /// </summary>
    void SetStarActiveAfterAnimation(UISprite star, int starNumber) {
        if (medals) {
            var sprite = "medal-bronze";
            switch (starNumber) {
                case 1:
                    sprite = "medal-bronze";
                    break;
                case 2:
                    sprite = "medal-silver";
                    break;
                case 3:
                    sprite = "medal-gold";
                    break;
            }
            SetSpriteColor(star, Color.white, sprite);
        } else {
            SetSpriteColor(star, Color.white, "star");
        }
    }

    /// <summary>
    /// Draws the stars from the previous best (gotMaxStars), so newly earned ones stay unlit until
    /// revealed. Medals and the old atlas use white or black at alpha 0.4 (the StarAnimTime value);
    /// the new atlas swaps pressed and disabled sprites. Only star1 is checked for null, and the
    /// atlas is taken from it.
    /// </summary>
    void SetStarsPassive() {
        if (star1 == null) {
            Debug.Log("No stars in widget!");
            return;
        }
        var atlas = star1.atlas;
        if (medals) {
            var unactiveColor = new Color(0, 0, 0, StarAnimTime);
            var activeColor = new Color(1, 1, 1, StarAnimTime);

            SetSpriteColor(star1, GotStar(1) ? activeColor : unactiveColor, "medal-bronze");
            SetSpriteColor(star2, GotStar(2) ? activeColor : unactiveColor, "medal-silver");
            SetSpriteColor(star3, GotStar(3) ? activeColor : unactiveColor, "medal-gold");
        } else {
            var unactiveColor = new Color(0, 0, 0, StarAnimTime);
            var activeColor = new Color(1, 1, 1, StarAnimTime);
            if (atlas == null) {
                Debug.LogError("No atlas found!!", gameObject);
            } else if (atlas.GetSprite("star__disabled") != null && atlas.GetSprite("star__pressed") != null) {
                // new button atlas
                SetSpriteColor(star1, Color.white, GotStar(1) ? "star__pressed" : "star__disabled");
                SetSpriteColor(star2, Color.white, GotStar(2) ? "star__pressed" : "star__disabled");
                SetSpriteColor(star3, Color.white, GotStar(3) ? "star__pressed" : "star__disabled");

            } else {
                // old atlas with stars and no star__disabled
                SetSpriteColor(star1, GotStar(1) ? activeColor : unactiveColor, "star");
                SetSpriteColor(star2, GotStar(2) ? activeColor : unactiveColor, "star");
                SetSpriteColor(star3, GotStar(3) ? activeColor : unactiveColor, "star");
            }
        }
    }

    /// <summary>
    /// Final state without animation: earned stars white, unearned ones black at alpha 0.4 or the
    /// disabled sprite; nothing is drawn unless all three sprites are set.
    /// </summary>
    void SetStarsActive() {
        if (star1 == null || star2 == null || star3 == null) {
            return;
        }

        var unactiveColor = new Color(0, 0, 0, StarAnimTime);
        var activeColor = Color.white;
        var atlas = star1.atlas;
        if (medals) {
            SetSpriteColor(star1, GotStar(1) ? activeColor : unactiveColor, "medal-bronze");
            SetSpriteColor(star2, GotStar(2) ? activeColor : unactiveColor, "medal-silver");
            SetSpriteColor(star3, GotStar(3) ? activeColor : unactiveColor, "medal-gold");
        } else if (atlas.GetSprite("star__disabled") != null) {
            // new atlas
            SetSpriteColor(star1, Color.white, GotStar(1) ? "star" : "star__disabled");
            SetSpriteColor(star2, Color.white, GotStar(2) ? "star" : "star__disabled");
            SetSpriteColor(star3, Color.white, GotStar(3) ? "star" : "star__disabled");
        } else {
            // old atlas
            SetSpriteColor(star1, GotStar(1) ? activeColor : unactiveColor, "star");
            SetSpriteColor(star2, GotStar(2) ? activeColor : unactiveColor, "star");
            SetSpriteColor(star3, GotStar(3) ? activeColor : unactiveColor, "star");
        }
    }

    /// <summary>
    /// A missing sprite is logged instead of throwing, so the other stars are still filled.
    /// </summary>
    static void SetSpriteColor(UISprite star, Color spriteColor, string spriteName) {
        if (star != null) {
            star.spriteName = spriteName;
            star.color = spriteColor;
        } else {
            Debug.Log("No star found for: " + spriteName);
        }
    }

    void SetCurrentTarget() {
        if (nextTargetLabel != null) {
            nextTargetLabel.text = currentLevel.GetTargetText();
        }
    }

    public void SetCurrentScore(int score, bool setAnimation = false) {
        if (scoreLabel != null) {
            if (setAnimation) {
                // The tween runs for 1 second from 0 up to the displayed value; the seconds flag
                // is set from timeScore.
                var labelTween = TweenLabelText.Begin(scoreLabel.gameObject, 1, GetScore(currentLevel, score, timeScore));
                if (formatScore) {
                    labelTween.format = Localization.Get("YourScoreFormat");
                }
                labelTween.from = 0;
                labelTween.seconds = timeScore;
            } else {
                scoreLabel.text = GetScoreText(currentLevel, score, timeScore, formatScore);
            }
        }

    }

    public void SetBestScore(int levelScores) {
        if (scoreBestLabel != null) {
            // A best score of 0 or less means no best yet, so the label is hidden and cleared.
            if (levelScores > 0) {
                scoreBestLabel.text = string.Format(Localization.Get("YourScoreBest"), GetScoreText(currentLevel, levelScores, timeScore, false));
                NGUITools.SetActive(scoreBestLabel.gameObject, true);
            } else {
                NGUITools.SetActive(scoreBestLabel.gameObject, false);
                scoreBestLabel.text = string.Empty;
            }
        }
    }

    #endregion

    #region private methods

    /// <summary>
    /// Test entry point: replaces The.gameLogicAbstract and The.levelAbstract with generated ones
    /// and runs the animated path.
    /// </summary>
    public void StartTestAnimation() {
        Debug.Log("StartTestAnimation");
        The.gameLogicAbstract = GuiTestUtils.GenerateRandomGameLogic();
        The.levelAbstract = GuiTestUtils.GetDevLevel();

        SetLevelConfig(The.levelAbstract, (int)The.gameLogicAbstract.score, true);
    }

    const float StarAnimTime = 0.4f;
    const float PosTween = 20;
    const float SizeTween = 50;

    /// <summary>
    /// Index 0 holds null so that stars[n] is star n; PrepareAnimation fills both lists.
    /// </summary>
    List<GameObject> stars = new List<GameObject>();
    List<Vector3> starPos = new List<Vector3>();

    /// <summary>
    /// The lists are filled only when empty, so the positions kept are those at the first call.
    /// </summary>
    void PrepareAnimation() {
        if (stars.Count == 0) {
            stars = new List<GameObject> { null, star1.gameObject, star2.gameObject, star3.gameObject };
        }
        if (starPos.Count == 0) {
            starPos = new List<Vector3> { Vector3.zero, star1.transform.localPosition, star2.transform.localPosition, star3.transform.localPosition, };
        }
    }
    #endregion

    #region API
    /// <summary>
    /// Number of stars to reveal, set through SetStars; the reveal chain stops at this star.
    /// </summary>
    int newAnimatedStarsCount = 0;

    /// <summary>
    /// Relies on currentScore and newAnimatedStarsCount set by an earlier SetLevelConfig call with
    /// animation.
    /// </summary>
    public void StartAnimation() {
        SetCurrentScore(currentScore, true);
        Debug.Log("Start animation");
        PrepareAnimation();
        StartStarsAnimation();
    }

    public void SetStars(int newStarCount, int maxStarCount) {
        Debug.Log("New stars: " + newStarCount + " - old = " + maxStarCount);
        newAnimatedStarsCount = newStarCount;
    }


    internal void StartStarsAnimation() {
        // With no new stars, nothing is revealed and the sprites keep the look SetStarsPassive
        // gave them.
        if (newAnimatedStarsCount > 0) {
            AnimateStar(1);
        }
    }

    void AnimateStarOnPlace(int currentStar) {
        Debug.Log("Got star:" + currentStar);
        if (currentStar > 0) {
            // Skips star numbers beyond the three stored stars.
            if (stars.Count <= currentStar) {
                Debug.Log("Not animating star:" + currentStar);
                return;
            }
            var starSprite = stars[currentStar].GetComponent<UISprite>();
            SetStarActiveAfterAnimation(starSprite, currentStar);


            GuiSettings.SpawnStarParticles(starSprite.gameObject);

            UIUtils.AnimateGhost(starSprite.gameObject, 2, 0.5f);
        }
    }

    /// <summary>
    /// Each star starts only after the previous tween's callback. With newAnimatedStarsCount 2,
    /// star 1 tweens, is lit and starts star 2; star 2 is lit, and 2 &lt; 2 ends the chain. Stars
    /// already lit by the old best are animated again.
    /// </summary>
    void AnimateStar(int starNumb) {
        if (stars.Count <= starNumb) {
            Debug.Log("Not animating star:" + starNumb);
            return;
        }

        var ghost = stars[starNumb];

        UIUtils.AnimateGhostBack(ghost, SizeTween, PosTween, StarAnimTime, () => {
            AnimateStarOnPlace(starNumb);
            if (starNumb < newAnimatedStarsCount) {
                AnimateStar(starNumb + 1);
            }
        });
    }
    #endregion
}
