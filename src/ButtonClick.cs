/*
 * Records a button press as an analytics event. CollectButtonClick checks that button-click
 * analytics are enabled, builds the scene-hierarchy path of the pressed object, and hands the
 * event to StatisticCollector. SerializeJson later turns it into JSON and leaves out every field
 * still at its default.
 */
using Boomlagoon.JSON;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ButtonClick : GameStat {

    public string name;

    public string path;

    public bool canClick;

    public override string Serialize () {
        return SerializeJson ( ).ToString ( );
    }

    public override JsonObject SerializeJson () {
        JsonObject jsonObject = new JsonObject ( );
        jsonObject.Add ( "_t", "ButtonClick" );
        if ( name != null ) {
            jsonObject.Add ( "name", name );
        }
        if ( path != null ) {
            jsonObject.Add ( "path", path );
        }
        // Only true is written, so a missing canClick key reads as false.
        if ( canClick != false ) {
            jsonObject.Add ( "canClick", canClick );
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
        // Zero is treated as unset, so an event at exactly time 0 carries no time key. The float
        // is widened to double for the JSON value.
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

    public static void CollectButtonClick ( string name, Transform transform, bool canClick ) {
        if ( The.setup.CheckAnalyticsKindEnabled ( AnalyticsKind.ButtonClick ) ) {
            // Walks from the clicked transform up to the root, then reverses the list, so a Button
            // under Panel under Canvas gives "Canvas/Panel/Button".
            List<string> l_path = new List<string> ( );
            Transform t = transform;
            while ( t != null ) {
                l_path.Add ( t.name );
                t = t.parent;
            }
            l_path.Reverse ( );
            ButtonClick clickEvent = new ButtonClick {
                name = name,
                path = String.Join ( "/", l_path.ToArray ( ) ),
                canClick = canClick
            };
            StatisticCollector.Add ( clickEvent );
        }
    }
}
