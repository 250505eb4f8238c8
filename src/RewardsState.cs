/// <summary>
/// Reward state: None at 0 or Received at 1.
/// </summary>
public enum RewardsState
{
	None,
	Received
}
