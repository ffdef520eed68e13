/*
 * Numbers signal modes 0 to 3; Digital and Initiative share the value 0.
 */
namespace JALBETIX.DP104.BaseClass.Datas
{
	public enum SignalTypes
	{
		Digital = 0,
		Initiative = 0,
		Analog = 1,
		DigitalCompAnalog = 2,
		AnalogCompDigital = 3
	}
}
