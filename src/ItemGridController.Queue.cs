public sealed partial class ItemGridController
{
	/// <summary>
	/// The first queue entry is locked while the program is busy with it.
	/// </summary>
	private static bool IsFirstItemLocked()
	{
		return AppState.isBusy;
	}
}
