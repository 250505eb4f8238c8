using System;

/// <summary>
/// The text a kind member stands for.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class KindValue : Attribute
{
    public readonly string value;

    public KindValue(string value)
    {
        this.value = value;
    }
}
