using System;
using Boomlagoon.JSON;

/// <summary>
/// An error the server answers with (type hint "Error").
/// </summary>
public class ErrorException : Exception
{
    public static ErrorException DeserializeJson(JsonObject source)
    {
        if (source == null) { return null; }

        return new ErrorException();
    }
}
