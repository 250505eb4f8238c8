/*
 * Carries the install referral's five utm values as an analytics event. The caller fills an
 * instance, through the fields or the matching Utm properties, and passes it to
 * InstallRefererEventStat. When statistics are enabled, that method adds the event to
 * StatisticCollector and calls Apply at once. SerializeJson writes each non-null utm value, then
 * the shared GameStat fields that are set, and then the utm values a second time under capitalized
 * keys.
 */
using Boomlagoon.JSON;

public class InstallRefererEvent : GameStat {
    public string utm_source;

    public string utm_medium;

    public string utm_term;

    public string utm_content;

    public string utm_campaign;

    /// <summary>
    /// Passes the event name to the GameStat constructor. The other event classes shown here
    /// declare no constructor and use the parameterless one.
    /// </summary>
    public InstallRefererEvent( ): base ( "InstallRefererEvent" ) {
    }

    public override string Serialize ( ) {
        return SerializeJson ( ).ToString ( );
    }

    public override JsonObject SerializeJson ( ) {
        JsonObject jsonObject = new JsonObject ( );
        jsonObject.Add ( "_t", "InstallRefererEvent" );
        if ( utm_source != null ) {
            jsonObject.Add ( "utm_source", utm_source );
        }
        if ( utm_medium != null ) {
            jsonObject.Add ( "utm_medium", utm_medium );
        }
        if ( utm_term != null ) {
            jsonObject.Add ( "utm_term", utm_term );
        }
        if ( utm_content != null ) {
            jsonObject.Add ( "utm_content", utm_content );
        }
        if ( utm_campaign != null ) {
            jsonObject.Add ( "utm_campaign", utm_campaign );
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
        // These properties read the same backing fields as the lowercase keys above, so each
        // non-null utm value appears twice. For example, a utm_source of "ads" yields both
        // "utm_source":"ads" and "UtmSource":"ads".
        if ( UtmSource != null ) {
            jsonObject.Add ( "UtmSource", UtmSource );
        }
        if ( UtmMedium != null ) {
            jsonObject.Add ( "UtmMedium", UtmMedium );
        }
        if ( UtmTerm != null ) {
            jsonObject.Add ( "UtmTerm", UtmTerm );
        }
        if ( UtmContent != null ) {
            jsonObject.Add ( "UtmContent", UtmContent );
        }
        if ( UtmCampaign != null ) {
            jsonObject.Add ( "UtmCampaign", UtmCampaign );
        }
        return jsonObject;
    }

    /// <summary>
    /// A plain pass-through to utm_source. The other four Utm properties follow the same pattern.
    /// </summary>
    public string UtmSource {
        get {
            return utm_source;
        }
        set {
            utm_source = value;
        }
    }

    public string UtmMedium {
        get {
            return utm_medium;
        }
        set {
            utm_medium = value;
        }
    }

    public string UtmTerm {
        get {
            return utm_term;
        }
        set {
            utm_term = value;
        }
    }

    public string UtmContent {
        get {
            return utm_content;
        }
        set {
            utm_content = value;
        }
    }

    public string UtmCampaign {
        get {
            return utm_campaign;
        }
        set {
            utm_campaign = value;
        }
    }

    public static void InstallRefererEventStat ( InstallRefererEvent installEvent ) {
        // Gated on the general statistics switch rather than on a per-kind check like the other
        // events here. Apply is called right after Add.
        if ( The.setup.statisticEnabled ) {
            StatisticCollector.Add ( installEvent );
            StatisticCollector.Apply ( );
        }
    }
}
