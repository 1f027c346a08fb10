/*
 * Holds the display settings for one chart curve: value range, axis label, series type,
 * logarithmic scale, line color, thickness, dash style and grid. The settings are written to and
 * read from XML, with the color going through a string wrapper property. Most public setters raise
 * IsModified, which the constructors clear. The SetAutomatic methods instead write the range and
 * label fields directly, so filling in computed values leaves the flag as it was.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

using Nevron;
using Nevron.Chart;

namespace BriteNo
{
	public class CurveSettings
	{
        /// <summary>
        /// Picks a color from a fixed cycle of six. For example, index 7 gives 7 % 6 = 1, which is
        /// red. A negative index gives a negative remainder and fails the array lookup.
        /// </summary>
        public static CurveSettings GetDefault(int index)
        {
            Color[] c = { Color.Blue,Color.Red,Color.Green,Color.Black,Color.Orange,Color.Magenta };
            return new CurveSettings(c[index%c.Length]);
        }

        /// <summary>
        /// Not serialized, so it is left at 0 after loading from XML unless it is set again.
        /// </summary>
        private int _Index;
        [XmlIgnore] public int Index { get { return _Index; } set { _Index = value; } }

        private bool _AutomaticRange;
        public bool AutomaticRange 
        { 
            get { return _AutomaticRange; } 
            set 
            { 
                _AutomaticRange = value; 
                _IsModified = true;
            } 
        }

        private double _RangeFrom;
        public double RangeFrom 
        { 
            get { return _RangeFrom; } 
            set 
            { 
                _RangeFrom = value; 
                _IsModified = true;
            } 
        }

        private double _RangeTo;
        public double RangeTo 
        { 
            get { return _RangeTo; } 
            set 
            { 
                _RangeTo = value;
                _IsModified = true;
            } 
        }

        private double _RangeStep;
        public double RangeStep 
        { 
            get { return _RangeStep; } 
            set 
            { 
                _RangeStep = value;
                _IsModified = true;
            } 
        }

        private bool _AutomaticAxisLabel;
        public bool AutomaticAxisLabel 
        { 
            get { return _AutomaticAxisLabel; } 
            set 
            { 
                _AutomaticAxisLabel = value;
                _IsModified = true;
            } 
        }

        private string _AxisLabel;
        public string AxisLabel 
        { 
            get { return _AxisLabel; } 
            set 
            { 
                _AxisLabel = value;
                _IsModified = true;
            } 
        }

        private SeriesType _SeriesType;
        public SeriesType SeriesType 
        { 
            get { return _SeriesType; } 
            set 
            { 
                _SeriesType = value;
                _IsModified = true;
            } 
        }

        /// <summary>
        /// Not serialized, and the copy constructor does not carry it over.
        /// </summary>
        private int _SeriesCount;
        [XmlIgnore]
        public int SeriesCount
        {
            get { return _SeriesCount; }
            set { _SeriesCount = value; }
        }

        private bool _IsLogarithmic;
        public bool IsLogarithmic
        {
            get { return _IsLogarithmic; }
            set 
            { 
                _IsLogarithmic = value;
                _IsModified = true;
            }
        }

        private Color _Color;
        /// <summary>
        /// Excluded from XML because the color is stored through ColorXmlWrapper under the element
        /// name "Color".
        /// </summary>
        [XmlIgnore]
        public Color Color 
        { 
            get { return _Color; } 
            set 
            { 
                _Color = value;
                _IsModified = true;
            }
        }

        [XmlElement(ElementName="Color")]
        public string ColorXmlWrapper
        {
            // Writes the color's name when it has one, otherwise eight hex digits of its ARGB
            // value.
            get { return _Color.Name == null ? _Color.ToArgb().ToString("X8") : _Color.Name; }
            set
            {
                int argb;
                // Text made only of hex digits, such as "FF0000FF", parses to the ARGB value
                // -16776961, which is opaque blue. Any other text, such as "Blue", is looked up as
                // a color name. Unlike the Color property, this setter does not raise IsModified,
                // so reading a file leaves the flag unchanged.
                if (Int32.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out argb ))
                    _Color = Color.FromArgb(argb);
                else
                    _Color = Color.FromName(value);
            }
        }

        private int _Thickness;
        public int Thickness 
        { 
            get { return _Thickness; } 
            set 
            { 
                _Thickness = value; 
                _IsModified = true;
            } 
        }

        private DashStyle _Style;
        public DashStyle Style 
        { 
            get { return _Style; } 
            set 
            { 
                // Only the five preset dash styles are kept. Custom, or any higher value, falls
                // back to Solid.
                if( value >= DashStyle.Custom ) value = DashStyle.Solid;
                _Style = value; 
                _IsModified = true;
            } 
        }

        private bool _DisplayGrid;
        public bool DisplayGrid 
        {
            get { return _DisplayGrid; }
            set 
            { 
                _DisplayGrid = value;
                _IsModified = true;
            }
        }

        /// <summary>
        /// Reports draw the line three times as thick as the chart does, so a thickness of 2 gives
        /// 6.
        /// </summary>
        public int ThicknessForReport 
        {
            get { return 3 * _Thickness; }
        }

        private bool _IsModified;
        [XmlIgnore]
        public bool IsModified
        {
            get { return _IsModified; }
            set { _IsModified = value; }
        }

        /// <summary>
        /// Defaults to automatic range and label, a 0 to 1 range in steps of 0.2, and a solid black
        /// line with thickness 1.
        /// </summary>
        public CurveSettings()
        {
            _AutomaticRange = true;
            _RangeFrom = 0.0;
            _RangeTo = 1.0;
            _RangeStep = 0.2;
            _AutomaticAxisLabel = true;
            _AxisLabel = "";
            _SeriesType = SeriesType.Line;
            _Color = Color.Black;
            _Thickness = 1;
            _Style = DashStyle.Solid;
            _DisplayGrid = false;
            _IsModified = false;
        }

        /// <summary>
        /// Copies every persisted setting plus Index, but not SeriesCount, and starts the copy as
        /// unmodified.
        /// </summary>
        public CurveSettings(CurveSettings source)
        {
            _Index = source.Index;
            _AutomaticRange = source.AutomaticRange; 
            _RangeFrom = source.RangeFrom;
            _RangeTo = source.RangeTo;
            _RangeStep = source.RangeStep;
            _IsLogarithmic = source.IsLogarithmic;
            _AutomaticAxisLabel = source.AutomaticAxisLabel;
            _AxisLabel = source.AxisLabel;
            _SeriesType = source.SeriesType;
            _Color = source.Color;
            _Thickness = source.Thickness; 
            _Style = source.Style;
            _DisplayGrid = source.DisplayGrid;
            _IsModified = false;
        }

        /// <summary>
        /// Takes all defaults from the parameterless constructor, then replaces only the color.
        /// </summary>
        public CurveSettings(Color color)
            : this()
        {
            _Color = color;
        }

        /// <summary>
        /// Writes the field directly, so storing a computed label neither raises IsModified nor
        /// changes AutomaticAxisLabel.
        /// </summary>
        public void SetAutomaticAxisLabel(string axisLabel)
        {
            _AxisLabel = axisLabel;
        }

        public void SetAutomaticRange(double rangeFrom, double rangeTo, double rangeStep)
        {
            _RangeFrom = rangeFrom;
            _RangeTo = rangeTo;
            _RangeStep = rangeStep;
        }

        /// <summary>
        /// Leaves the existing step unchanged.
        /// </summary>
        public void SetAutomaticRange(double rangeFrom, double rangeTo)
        {
            _RangeFrom = rangeFrom;
            _RangeTo = rangeTo;
        }

        /// <summary>
        /// Goes through the property setters, so the target is marked modified and its Style is
        /// clamped again.
        /// </summary>
        public void CopyLineStyle(CurveSettings source)
        {
            this.Style = source.Style;
            this.Thickness = source.Thickness;
            this.Color = source.Color;
        }
    }
}
