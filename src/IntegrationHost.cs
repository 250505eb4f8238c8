using UnityEngine;

/// <summary>
/// The component kept across scenes that Integration runs coroutines on; it applies the
/// statistics each frame.
/// </summary>
public class IntegrationHost : MonoBehaviour
{
    void Update()
    {
        StatisticCollector.Apply();
    }
}
