/*
 * Records a reward granted after a video ad. Report converts the ad place and reward type enums to
 * their name strings, adds the event to StatisticCollector and calls Flush straight away. Unlike
 * the other events here, it checks no analytics switch first. SerializeJson writes the reward
 * fields and the shared GameStat fields, skipping null strings and zero numbers.
 */
using Boomlagoon.JSON;

public class VideoAdRewardStat : GameStat {
    public string place;

    public string rewardType;

    public int rewardAmount;

    public string rewardName;

    public override string Serialize () {
        return SerializeJson ( ).ToString ( );
    }

    public override JsonObject SerializeJson ( ) {
        JsonObject jsonObject = new JsonObject ( );
        jsonObject.Add ( "_t", "VideoAdRewardStat" );
        if ( place != null ) {
            jsonObject.Add ( "place", place );
        }
        if ( rewardType != null ) {
            jsonObject.Add ( "rewardType", rewardType );
        }
        // A zero rewardAmount writes no key, while negative amounts are still written.
        if ( rewardAmount != 0 ) {
            jsonObject.Add ( "rewardAmount", rewardAmount );
        }
        if ( rewardName != null ) {
            jsonObject.Add ( "rewardName", rewardName );
        }
        if ( id != null ) {
            jsonObject.Add ( "id", id );
        }
        if ( evnt != null ) {
            jsonObject.Add ( "evnt", evnt );
        }
        if ( levelName != null ) {
            jsonObject.Add ( "levelName", levelName );
        }
        if ( time != 0f ) {
            jsonObject.Add ( "time", (double) time );
        }
        if ( eventDate != null ) {
            jsonObject.Add ( "eventDate", eventDate );
        }
        if ( sceneTime != 0f ) {
            jsonObject.Add ( "sceneTime", (double) sceneTime );
        }
        if ( sceneName != null ) {
            jsonObject.Add ( "sceneName", sceneName );
        }
        if ( platform != null ) {
            jsonObject.Add ( "platform", platform );
        }
        if ( rubies != 0 ) {
            jsonObject.Add ( "rubies", rubies );
        }
        if ( levelsVersion != 0 ) {
            jsonObject.Add ( "levelsVersion", levelsVersion );
        }
        return jsonObject;
    }

    /// <summary>
    /// rewardName is stored as given, null included, in which case SerializeJson omits it. The
    /// place and rewardType keys are always present, because an enum's ToString never returns null.
    /// </summary>
    public static void Report ( VideoAdsPlace place, RewardType rewardType, int rewardAmount, string rewardName ) {
        VideoAdRewardStat rewardStat = new VideoAdRewardStat {
            place = place.ToString ( ),
            rewardType = rewardType.ToString ( ),
            rewardName = rewardName,
            rewardAmount = rewardAmount
        };
        StatisticCollector.Add ( rewardStat );
        // Flush comes right after Add, so every reward report triggers it.
        StatisticCollector.Flush ( );
    }
}
