using System;
using System.Globalization;

namespace WelvaRio
{
    /// <summary>
    /// Number formats, text conversions and unit conversions shared by the graph and the data
    /// objects.
    /// </summary>
    public class Utilities
    {
        #region Number formats
        /// <summary>Format of values shown and exported.</summary>
        public const string DOUBLE_FORMAT = "0.0";
        /// <summary>Format of values that a unit is appended to.</summary>
        public const string DOUBLE_APPEND_FORMAT = "0.00";
        #endregion

        #region Text conversions
        /// <summary>
        /// Parses Text in the current culture; empty or bad text gives Default.
        /// </summary>
        public static double ToDouble(string Text, double Default)
        {
            double value;
            if (double.TryParse(Text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return Default;
        }

        /// <summary>
        /// Parses Text in the current culture; empty or bad text gives Default.
        /// </summary>
        public static int ToInt32(string Text, int Default)
        {
            int value;
            if (int.TryParse(Text, NumberStyles.Integer, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            return Default;
        }

        /// <summary>
        /// Writes a time span as hours, minutes and seconds, with the days before them when
        /// there are any.
        /// </summary>
        public static string TimeSpanToString(TimeSpan Span)
        {
            string text = Span.Hours.ToString("00") + ":" + Span.Minutes.ToString("00") + ":" + Span.Seconds.ToString("00");
            if (Span.Days > 0)
            {
                text = Span.Days.ToString() + "d " + text;
            }
            return text;
        }
        #endregion

        #region Units
        /// <summary>
        /// The symbol of a unit; None, Time and Date have none.
        /// </summary>
        public static string UnitsToString(CUnitType Units)
        {
            switch (Units)
            {
                case CUnitType.None:
                case CUnitType.Time:
                case CUnitType.Date:
                    return "";
                case CUnitType.Percent:
                    return "%";
                case CUnitType.us:
                    return "\u00B5s";
                case CUnitType.dBmV_m:
                    return "dBmV/m";
                case CUnitType.dBuV:
                    return "dB\u00B5V";
                case CUnitType.dBuV_m:
                    return "dB\u00B5V/m";
                case CUnitType.uV:
                    return "\u00B5V";
                case CUnitType.uA:
                    return "\u00B5A";
                case CUnitType.uW:
                    return "\u00B5W";
                case CUnitType.um:
                    return "\u00B5m";
                case CUnitType.V_m:
                    return "V/m";
                case CUnitType.dB_m:
                    return "dB/m";
                case CUnitType.g_dL:
                    return "g/dL";
                default:
                    return Units.ToString();
            }
        }

        /// <summary>
        /// The families of units that convert into each other, each unit with its size in the
        /// family's base unit.
        /// </summary>
        private static readonly CUnitType[][] UNIT_FAMILIES = new CUnitType[][] {
            new CUnitType[] { CUnitType.Hz, CUnitType.kHz, CUnitType.MHz, CUnitType.GHz },
            new CUnitType[] { CUnitType.s, CUnitType.ms, CUnitType.us, CUnitType.ns, CUnitType.min, CUnitType.h, CUnitType.d, CUnitType.y },
            new CUnitType[] { CUnitType.V, CUnitType.mV, CUnitType.uV, CUnitType.kV },
            new CUnitType[] { CUnitType.A, CUnitType.mA, CUnitType.uA },
            new CUnitType[] { CUnitType.W, CUnitType.mW, CUnitType.uW, CUnitType.kW },
            new CUnitType[] { CUnitType.m, CUnitType.cm, CUnitType.mm, CUnitType.um, CUnitType.nm, CUnitType.pm, CUnitType.km }
        };
        private static readonly double[][] UNIT_SCALES = new double[][] {
            new double[] { 1, 1e3, 1e6, 1e9 },
            new double[] { 1, 1e-3, 1e-6, 1e-9, 60, 3600, 86400, 31557600 },
            new double[] { 1, 1e-3, 1e-6, 1e3 },
            new double[] { 1, 1e-3, 1e-6 },
            new double[] { 1, 1e-3, 1e-6, 1e3 },
            new double[] { 1, 1e-2, 1e-3, 1e-6, 1e-9, 1e-12, 1e3 }
        };

        /// <summary>
        /// Finds the family of a unit and its scale there; false when it belongs to none.
        /// </summary>
        private static bool FindUnit(CUnitType Units, out int Family, out double Scale)
        {
            for (Family = 0; Family < UNIT_FAMILIES.Length; Family++)
            {
                int index = Array.IndexOf(UNIT_FAMILIES[Family], Units);
                if (index >= 0)
                {
                    Scale = UNIT_SCALES[Family][index];
                    return true;
                }
            }
            Scale = 1;
            return false;
        }

        /// <summary>
        /// True when a value in From can be shown in To: the same unit, or two units of one
        /// family.
        /// </summary>
        public static bool ConversionValid(CUnitType From, CUnitType To)
        {
            int fromFamily, toFamily;
            double fromScale, toScale;
            if (From == To)
            {
                return true;
            }
            return FindUnit(From, out fromFamily, out fromScale) && FindUnit(To, out toFamily, out toScale) && fromFamily == toFamily;
        }

        /// <summary>
        /// Converts Value from one unit to another of its family; the same unit, or a pair that
        /// is not valid, leaves it as it is.
        /// </summary>
        public static double ConvertUnits(double Value, CUnitType From, CUnitType To)
        {
            int fromFamily, toFamily;
            double fromScale, toScale;
            if (From == To || !FindUnit(From, out fromFamily, out fromScale) || !FindUnit(To, out toFamily, out toScale) || fromFamily != toFamily)
            {
                return Value;
            }
            return Value * fromScale / toScale;
        }
        #endregion
    }
}
