using System.Collections.Generic;

/// <summary>
/// What a login brings: the bonuses waiting to be given.
/// </summary>
public class LoginData
{
    public List<BonusResponse> bonuses = new List<BonusResponse>();
}
