/*
 * Records a popup closing, with the popup's name and a reason, as an analytics event.
 * CollectClosePopup creates it only when popup open/close analytics are enabled, the same switch
 * OpenPopup uses. SerializeJson writes only the fields that differ from their defaults.
 */
using Boomlagoon.JSON;

public class ClosePopup : GameStat {
    public string popupName;

    public ClosePopupReason reason;

    public override string Serialize () {
        return SerializeJson ( ).ToString ( );
    }

    public override JsonObject SerializeJson () {
        JsonObject jsonObject = new JsonObject ( );
        jsonObject.Add ( "_t", "ClosePopup" );
        if ( popupName != null ) {
            jsonObject.Add ( "popupName", popupName );
        }
        // An enum member whose underlying value is 0 is never written. Any other reason goes out
        // as the member's name text, passed through Utils.EncodeNonAsciiCharacters, rather than as
        // a number.
        if ( reason != 0 ) {
            jsonObject.Add ( "reason", Utils.EncodeNonAsciiCharacters ( reason.ToString ( ) ) );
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
        // Zero counts as unset for these counters, so a real zero for rubies or levelsVersion
        // looks the same as an absent value.
        if ( rubies != 0 ) {
            jsonObject.Add ( "rubies", rubies );
        }
        if ( levelsVersion != 0 ) {
            jsonObject.Add ( "levelsVersion", levelsVersion );
        }
        return jsonObject;
    }

    /// <summary>
    /// A null popupName is accepted and only leaves that key out of the JSON.
    /// </summary>
    public static void CollectClosePopup ( string popupName, ClosePopupReason reason ) {
        if ( The.setup.CheckAnalyticsKindEnabled ( AnalyticsKind.PopupOpenClose ) ) {
            ClosePopup eventData = new ClosePopup {
                popupName = popupName,
                reason = reason
            };
            StatisticCollector.Add ( eventData );
        }
    }
}
