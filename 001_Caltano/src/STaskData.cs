/// <summary>
/// Pairs an activity id with a flag saying whether it can be gone to.
/// </summary>
public class STaskData
{
	public int ActivityId { get; set; }

	public bool CanGoto { get; set; }
}
