using UnityEngine;

/// <summary>
/// The interface effects of this build.
/// </summary>
public class GuiSettings
{
    static readonly GuiSettings instance = new GuiSettings();

    public static GuiSettings GetInstance()
    {
        return instance;
    }

    public static bool HasBackgroundAlphaAnimation()
    {
        return GlobalSetup.alphaAnimations;
    }

    /// <summary>
    /// Plays the particle systems under go, e.g. the sparkles of a star just won.
    /// </summary>
    public static void SpawnStarParticles(GameObject go)
    {
        foreach (ParticleSystem particles in go.GetComponentsInChildren<ParticleSystem>(true))
        {
            particles.Play();
        }
    }
}
