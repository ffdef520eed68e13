/*
 * Numbers call kinds 0 to 6; None is 0, the enum's default value.
 */
namespace JALBETIX.DP104.BaseClass.Datas
{
	public enum CallTypes
	{
		None = 0,
		Group = 1,
		Private = 2,
		All = 3,
		Dispatch = 4,
		PC = 5,
		Repeater = 6
	}
}
