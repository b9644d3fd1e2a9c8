/*
 * Holds the program's user settings as public fields. The length and time units are worked out
 * from the chosen speed unit rather than stored, so the three always agree. The static ToString
 * overloads turn each unit value into its short display label.
 */
using System.Drawing;

namespace Jasta
{
    public class JastaSettings
    {
        public UnitsSpeed UnitSpeed;
        /// <summary>
        /// Computed on each read from UnitSpeed: metres per second gives Meter, km/h gives
        /// Kilometer and Knots gives NauticalMile. Any other speed value falls back to Kilometer.
        /// </summary>
        public UnitsLength UnitLength
        {
            get
            {
                switch (UnitSpeed)
                {
                    case UnitsSpeed.MeterPerSecond: return UnitsLength.Meter;
                    case UnitsSpeed.KilometerPerHour: return UnitsLength.Kilometer;
                    case UnitsSpeed.Knots: return UnitsLength.NauticalMile;  
                }
                return UnitsLength.Kilometer;
            }
        }
        /// <summary>
        /// Pairs with UnitLength so that length divided by time equals UnitSpeed; for example,
        /// Knots gives NauticalMile per Hour. Unmatched values fall back to Hour, and this getter
        /// never yields Minute.
        /// </summary>
        public UnitsTime UnitTime
        {
            get
            {
                switch (UnitSpeed)
                {
                    case UnitsSpeed.MeterPerSecond: return UnitsTime.Second;
                    case UnitsSpeed.KilometerPerHour: return UnitsTime.Hour;
                    case UnitsSpeed.Knots: return UnitsTime.Hour;
                }
                return UnitsTime.Hour;

            }
        }

        public TimeFormats TimeFormat;
        public int Intervall;
        public bool RemoveSegments;
        public int CalculatingModel;
        public int CalculatingTrue;
        public string Map;
        public PointF MapTopLeft;
        public PointF MapBottomRight;
        public int DetectErrors;
        public bool RemoveErrors;
        public string LastGpxDir;
        public Color DrawTrackColor;
        public Color DrawTrackSegmentColor;
        public int DrawTrackWidth;

        /// <summary>
        /// Each of these overloads returns an empty string for an enum value its switch does not
        /// list.
        /// </summary>
        public static string ToString(UnitsLength unitLength)
        {
            string ret="";
            switch (unitLength)
            {
                case UnitsLength.NauticalMile: ret = "nm"; break;
                case UnitsLength.Kilometer: ret = "km"; break;
                case UnitsLength.Meter: ret = "m"; break;
            }
            return ret;
        }

        public static string ToString(UnitsTime unitTime)
        {
            string ret = "";
            switch (unitTime)
            {
                case UnitsTime.Second: ret= "sec"; break;
                case UnitsTime.Minute: ret= "min"; break;
                case UnitsTime.Hour: ret="h"; break;
            }
            return ret;
        }

        public static string ToString(UnitsSpeed unitSpeed)
        {
            string ret = "";
            switch (unitSpeed)
            {
                case UnitsSpeed.MeterPerSecond: ret = "m/sec"; break;
                case UnitsSpeed.KilometerPerHour: ret = "km/h"; break;
                case UnitsSpeed.Knots: ret = "kts"; break;
            }
            return ret;
        }
    }
}
