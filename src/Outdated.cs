using System;

/// <summary>
/// Marks a field kept only for old prefabs; the message names its replacement.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class Outdated : Attribute
{
    public readonly string message;

    public Outdated(string message)
    {
        this.message = message;
    }
}
