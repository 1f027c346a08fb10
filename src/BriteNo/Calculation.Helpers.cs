/*
 * Describes how a channel's values are labelled and scaled for display. A Unit records whether the
 * channel counts pulses, its measuring unit, whether it is shown as consumption, and a display
 * unit with a factor. Constructors fill these from raw arguments or from an
 * EvaluationNew.ChannelData. Two Units are equal when their flags and unit strings match, and
 * static helpers compare unit spellings and tidy display factors.
 */
using System;

using DevExpress.XtraEditors;

using SelmeVia;

namespace BriteNo
{
    public class Unit : IEquatable<Unit>
    {
        /// <summary>
        /// Superscript spelling, one of the three forms Compare accepts for cubic metres.
        /// </summary>
        public const string m3 = "m³";

        #region Attributes

        private bool _IsPulse;
        private string _MeasuringUnit;
        private bool _IsConsumption;
        private string _DisplayUnit;
        private double _DisplayFactor;

        #region Initialization

        /// <summary>
        /// The default is a pulse unit with empty unit strings and factor 1, so a new or
        /// XML-deserialized Unit passes values through unscaled.
        /// </summary>
        public Unit()
        {
            _IsPulse = true;
            _MeasuringUnit = "";
            _IsConsumption = false;
            _DisplayUnit = "";
            _DisplayFactor = 1;
        }

        public Unit(bool isPulse, string measuringUnit, bool isConsumption)
        {
            _IsPulse = isPulse;
            _MeasuringUnit = measuringUnit;
            _IsConsumption = isConsumption;
            _DisplayFactor = 1;
            _DisplayUnit = "";
        }

        public Unit(bool isPulse, string measuringUnit, string displayUnit, double displayFactor)
        {
            _IsPulse = isPulse;
            _MeasuringUnit = measuringUnit;
            _IsConsumption = false;
            _DisplayFactor = displayFactor;
            _DisplayUnit = displayUnit;
            // An analog unit without its own display unit shows its measuring unit, while a pulse
            // unit keeps the empty string.
            if (string.IsNullOrEmpty(_DisplayUnit) && isPulse == false)
                _DisplayUnit = measuringUnit;
        }

        public Unit(EvaluationNew.ChannelData channel, bool isConsumption)
        {
            _IsPulse = channel.IsPulse;
            _MeasuringUnit = channel.MeasuringUnit;
            _IsConsumption = isConsumption;
            // Consumption is only possible for pulse channels: it is shown in the measuring unit
            // at factor 1 and ignores the channel's display settings. An analog channel here
            // throws with the localized UnitConsumptionAnalog text.
            if (isConsumption)
            {
                if (channel.IsPulse)
                {
                    _DisplayUnit = channel.MeasuringUnit;
                    _DisplayFactor = 1;
                }
                else
                    throw new Exception(rsInvalidConsumptionUnit);
            }
            else
            {
                _DisplayUnit = channel.DisplayUnit;
                _DisplayFactor = channel.DisplayFactor;
            }
        }
        #endregion
        #endregion

        #region Properties

        public bool IsDigital
        {
            get { return _IsPulse; }
            set { _IsPulse = value; }
        }

        /// <summary>
        /// Shares the field behind IsDigital; XmlIgnore keeps the flag from being written twice, so
        /// XML carries it only as IsDigital.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsPulse
        {
            get { return _IsPulse; }
            set { _IsPulse = value; }
        }

        public string MeasuringUnit
        {
            get { return _MeasuringUnit; }
            set { _MeasuringUnit = value; }
        }

        public bool IsConsumption
        {
            get { return _IsConsumption; }
            set { _IsConsumption = value; }
        }

        public string DisplayUnit
        {
            get { return _DisplayUnit; }
            set { _DisplayUnit = value; }
        }

        public double DisplayFactor
        {
            get { return _DisplayFactor; }
            set { _DisplayFactor = value; }
        }

        internal static string rsInvalidConsumptionUnit { get { return Properties.Resources.UnitConsumptionAnalog; } }
        #endregion

        #region Standard overrides

        /// <summary>
        /// Units match on both flags and on case-insensitive measuring and display unit text.
        /// DisplayFactor is not compared, so units that differ only in factor count as equal.
        /// </summary>
        public bool Equals(Unit other)
        {
            return this.IsPulse == other.IsPulse &&
                this.IsConsumption == other.IsConsumption &&
                String.Compare(this.MeasuringUnit, other.MeasuringUnit, true) == 0 &&
                String.Compare(this.DisplayUnit, other.DisplayUnit, true) == 0;
        }
        #endregion

        #region Methods

        public static bool Compare(string aUnit1, string aUnit2)
        {
            // The three spellings of cubic metre, and of cubic metre per hour, count as one unit,
            // so Compare("m^3", "m³") is true. Any other pair falls through to an exact,
            // case-sensitive match, so "m3" and "M3" differ.
            switch (aUnit1)
            {
                case "m3":
                case "m^3":
                case "m³":
                    if ((aUnit2 == "m3") || (aUnit2 == "m^3") || (aUnit2 == "m³"))
                        return true;
                    break;

                case "m3/h":
                case "m^3/h":
                case "m³/h":
                    if ((aUnit2 == "m3/h") || (aUnit2 == "m^3/h") || (aUnit2 == "m³/h"))
                        return true;
                    break;
            }

            return aUnit1 == aUnit2;
        }

        /// <summary>
        /// A value inside one of four narrow bands is replaced by the longer repeating decimal at
        /// the top of that band, e.g. 0.0002775 becomes 0.000277777777777778; anything outside the
        /// bands is returned unchanged.
        /// </summary>
        public static double CorrectDisplayFactor(double aDisplayFactor)
        {
            if (aDisplayFactor > 0.0000166 && aDisplayFactor <= 0.0000167)
                return 0.0000166666666666667;

            if (aDisplayFactor > 0.000277 && aDisplayFactor <= 0.000278)
                return 0.000277777777777778;

            if (aDisplayFactor > 0.0166 && aDisplayFactor <= 0.0167)
                return 0.0166666666666667;

            if (aDisplayFactor > 0.277 && aDisplayFactor <= 0.278)
                return 0.277777777777778;

            return aDisplayFactor;
        }
        #endregion
    }
}
