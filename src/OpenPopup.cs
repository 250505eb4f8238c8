/*
 * Records a popup opening as an analytics event. CollectOpenPopup creates it only when popup
 * open/close analytics are enabled, the same switch ClosePopup uses. SerializeJson tags it with
 * "_t" set to "OpenPopup" and writes only the fields that differ from their defaults.
 */
using Boomlagoon.JSON;

public class OpenPopup : GameStat {
    public string popupName;

    public override string Serialize () {
        return SerializeJson ( ).ToString ( );
    }

    public override JsonObject SerializeJson () {
        JsonObject jsonObject = new JsonObject ( );
        // The "_t" tag names the event type in the JSON, since the rest of the object is a flat
        // set of optional keys.
        jsonObject.Add ( "_t", "OpenPopup" );
        if ( popupName != null ) {
            jsonObject.Add ( "popupName", popupName );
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
    /// A null popupName is accepted, and the event is still added, just without that key.
    /// </summary>
    public static void CollectOpenPopup ( string popupName ) {
        if ( The.setup.CheckAnalyticsKindEnabled ( AnalyticsKind.PopupOpenClose ) ) {
            OpenPopup eventData = new OpenPopup {
                popupName = popupName
            };
            StatisticCollector.Add ( eventData );
        }
    }
}
