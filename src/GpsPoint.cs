/*
 * Holds one GPS position with its track, segment and point numbers and fields for derived values
 * such as speed, acceleration, distance and deltas; the constructor sets only position, height and
 * time.
 */
using System;

namespace Jasta
{
	public class GpsPoint
	{
		public int TrackNr;
		public int SegmentNr;
		public int PointNr;
		public double Latitude;
		public double Longitude;
		public double Height;
		public DateTime Time;
		public double Direction;
		public double Speed;
		public double Acceleration;
		public double DistanceTrack;
		public string Name;
		public TimeSpan DeltaT;
		public double DeltaV;
		public double DeltaS;
		public string Sym;
		private bool empty;

		public GpsPoint(double latitude, double longitude, double height, DateTime time)
		{
			Latitude = latitude;
			Longitude = longitude;
			Height = height;
			Time = time;
			// Name and Sym start as empty strings, so neither is null after construction.
			Name = "";
			Sym = "";
		}

		public bool IsEmpty
		{
			get { return empty; }
		}
	}
}
