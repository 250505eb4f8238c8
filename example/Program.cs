// The Unity player's part: starts the Loader scene, opens a popup the way the game does, taps its
// button and prints the scene in place of a renderer.
using System;
using UnityEngine;

new GameObject("Loader").AddComponent<Loader>();
EngineHost.Step();

SmallItemPopup.ShowPopup(Icons.Gold, "You got 100 gold!", () => Console.WriteLine("The popup ran its close action."));
EngineHost.Run(0.5f);
Console.WriteLine("--- Popup open ---");
Console.Write(EngineHost.Dump());

EngineHost.Tap(EngineHost.Find("UI Root/SmallItemPopup(Clone)/Buttons/Cancel"));
EngineHost.Run(0.5f);
Console.WriteLine("--- After the tap ---");
Console.Write(EngineHost.Dump());
PlayerPrefs.Save();
