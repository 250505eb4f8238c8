using UnityEngine;

/// <summary>
/// Starts the game as the Unity player does: a fresh engine, then the Loader scene's script.
/// </summary>
static class Game
{
    public static void Start()
    {
        EngineHost.Reset();
        new GameObject("Loader").AddComponent<Loader>();
        EngineHost.Step();
    }
}
