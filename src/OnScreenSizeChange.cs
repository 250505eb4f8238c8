/// <summary>
/// Parameterless callback type for screen size changes.
/// </summary>
public delegate void OnScreenSizeChange();
