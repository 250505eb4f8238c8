/// <summary>
/// Callback for a finished ad, with a flag telling whether it succeeded.
/// </summary>
public delegate void OnAdFinished(bool success);
