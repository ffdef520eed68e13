/*
 * Numbers four one-touch actions from 0, so PrivateCall is the default value.
 */
namespace JALBETIX.DP104.BaseClass.Datas
{
	public enum OneTouchCallTypes
	{
		PrivateCall = 0,
		GroupCall = 1,
		CallIndication = 2,
		ShortMessage = 3
	}
}
