/*
 * Enumerations of the length, speed and time units, and the time display formats, available to
 * choose from.
 */
#region Using directives

using System;

#endregion

namespace Jasta
{
	public enum UnitsLength
	{
		Meter,
		Kilometer,
		NauticalMile,
	}

	public enum UnitsSpeed
	{
		MeterPerSecond,
		KilometerPerHour,
		Knots,
	}

	public enum UnitsTime
	{
		Second,
		Minute,
		Hour,
	};

	public enum TimeFormats
	{
		DateTime,
		Time,
		Timespan,
	};
}
