/// <summary>
/// What the push-messaging plugin reports.
/// </summary>
public static class FCMBridge
{
    /// <summary>
    /// The device's advertising id; empty until reported (the house ads then use the device id).
    /// </summary>
    public static string googleAdId;
}
