/// <summary>
/// An in-app purchase event; it carries the common fields only, and Firebase does not track it.
/// </summary>
public class PurchaseEventStat : GameStat
{
}
