
/// <summary>
/// Data package whose refresh asks the server to sync the user's rewards list.
/// </summary>
public sealed class NDataAwardsPackage : NDataPackage
{
	protected override void RequestData()
	{
		NRequest.RequestSyncUserRewardsList();
	}
}
