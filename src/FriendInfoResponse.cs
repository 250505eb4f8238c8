/// <summary>
/// The social service's answer about a friend beyond the list entry; the popups read nothing from it.
/// </summary>
public class FriendInfoResponse
{
}
