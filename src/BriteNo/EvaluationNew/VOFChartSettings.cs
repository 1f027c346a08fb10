/*
 * Holds the text and look of one chart: header, subtitle, three x-axis labels and a y-axis label,
 * each paired with an automatic flag, plus two grid switches and a colour. Every public setter
 * except the Original ones and IsModified raises IsModified, and only when the new value differs
 * from the stored one. The SetAutomatic methods write the same text fields without touching
 * IsModified, so a caller can fill in text without marking the settings changed. For XML, Color is
 * skipped and its value travels as a string through ColorXmlWrapper.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace BriteNo.EvaluationNew
{
    public class VOFChartSettings
    {
        /// <summary>
        /// Defaults: all texts empty, every automatic flag on, both grids off, blue, and not
        /// modified.
        /// </summary>
        public VOFChartSettings()
        {
            _Header = "";
            _AutomaticHeader = true;
            _OriginalHeader = "";
            _Subtitle = "";
            _AutomaticSubtitle = true;
            _OriginalSubtitle = "";
            _XAxisLabel = "";
            _AutomaticXAxisLabel = true;
            _XAxisLabelLeft = "";
            _AutomaticXAxisLabelLeft = true;
            _XAxisLabelRight = "";
            _AutomaticXAxisLabelRight = true;
            _YAxisLabel = "";
            _AutomaticYAxisLabel = true;
            _GridHorizontal = false;
            _GridVertical = false;
            _Color = Color.Blue;
            _IsModified = false;
        }
        /// <summary>
        /// Copies every field from source but starts unmodified, even when source was modified; a
        /// null source throws NullReferenceException on the first field read.
        /// </summary>
        public VOFChartSettings(VOFChartSettings source)
        {
            _Header = source._Header;
            _AutomaticHeader = source._AutomaticHeader;
            _OriginalHeader = source._OriginalHeader;
            _Subtitle = source._Subtitle;
            _AutomaticSubtitle = source._AutomaticSubtitle;
            _OriginalSubtitle = source._OriginalSubtitle;
            _XAxisLabel = source._XAxisLabel;
            _AutomaticXAxisLabel = source._AutomaticXAxisLabel;
            _XAxisLabelLeft = source._XAxisLabelLeft;
            _AutomaticXAxisLabelLeft = source._AutomaticXAxisLabelLeft;
            _XAxisLabelRight = source._XAxisLabelRight;
            _AutomaticXAxisLabelRight = source._AutomaticXAxisLabelRight;
            _YAxisLabel = source._YAxisLabel;
            _AutomaticYAxisLabel = source._AutomaticYAxisLabel;
            _GridHorizontal = source._GridHorizontal;
            _GridVertical = source._GridVertical;
            _Color = source._Color;
            _IsModified = false;
        }
        /// <summary>
        /// The Original fields are plain storage: changing them never sets _IsModified.
        /// </summary>
        private string _Header;
        private bool _AutomaticHeader;
        private string _OriginalHeader;
        private string _Subtitle;
        private bool _AutomaticSubtitle;
        private string _OriginalSubtitle;
        private string _XAxisLabel;
        private bool _AutomaticXAxisLabel;
        private string _XAxisLabelLeft;
        private bool _AutomaticXAxisLabelLeft;
        private string _XAxisLabelRight;
        private bool _AutomaticXAxisLabelRight;
        private string _YAxisLabel;
        private bool _AutomaticYAxisLabel;
        private bool _GridHorizontal;
        private bool _GridVertical;
        private Color _Color;
        private bool _IsModified;

        public string Header
        {
            get { return _Header; }
            // String != compares by value, so assigning the text already held, e.g. "A" over "A",
            // leaves IsModified as it was; the same guard is used by every tracked setter below.
            set { if (value!=_Header) { _Header = value; _IsModified=true; } }
        }

        public bool AutomaticHeader
        {
            get { return _AutomaticHeader; }
            set { if (value != _AutomaticHeader) { _AutomaticHeader = value; _IsModified = true; } }
        }

        public string OriginalHeader
        {
            get { return _OriginalHeader; }
            // Untracked: setting this never marks the settings modified.
            set { _OriginalHeader = value; }
        }
        
        public string Subtitle
        {
            get {return _Subtitle;}
            set { if (value!=_Subtitle) { _Subtitle=value; _IsModified=true; } }
        }

        public bool AutomaticSubtitle
        {
            get { return _AutomaticSubtitle; }
            set { if (value != _AutomaticSubtitle) { _AutomaticSubtitle = value; _IsModified = true; } }
        }

        public string OriginalSubtitle
        {
            get { return _OriginalSubtitle; }
            set { _OriginalSubtitle = value; }
        }
        
        public string XAxisLabel
        {
            get { return _XAxisLabel; }
            set { if (value!=_XAxisLabel) { _XAxisLabel=value; _IsModified=true; } }
        }

        public bool AutomaticXAxisLabel
        {
            get { return _AutomaticXAxisLabel; }
            set { if (value != _AutomaticXAxisLabel) { _AutomaticXAxisLabel = value; _IsModified = true; } }
        }

        public string XAxisLabelLeft
        {
            get { return _XAxisLabelLeft; }
            set { if (value!=_XAxisLabelLeft) { _XAxisLabelLeft=value; _IsModified=true; } }
        }

        public bool AutomaticXAxisLabelLeft
        {
            get { return _AutomaticXAxisLabelLeft; }
            set { if (value != _AutomaticXAxisLabelLeft) { _AutomaticXAxisLabelLeft = value; _IsModified = true; } }
        }

        public string XAxisLabelRight
        {
            get { return _XAxisLabelRight; }
            set { if (value!=_XAxisLabelRight) { _XAxisLabelRight=value; _IsModified=true; } }
        }

        public bool AutomaticXAxisLabelRight
        {
            get { return _AutomaticXAxisLabelRight; }
            set { if (value != _AutomaticXAxisLabelRight) { _AutomaticXAxisLabelRight = value; _IsModified = true; } }
        }

        public string YAxisLabel
        {
            get { return _YAxisLabel; }
            set { if (value!=_YAxisLabel) { _YAxisLabel=value; _IsModified=true; } }
        }

        public bool AutomaticYAxisLabel
        {
            get { return _AutomaticYAxisLabel; }
            set { if (value != _AutomaticYAxisLabel) { _AutomaticYAxisLabel = value; _IsModified = true; } }
        }

        public bool GridHorizontal
        {
            get { return _GridHorizontal; }
            set { if (value!=_GridHorizontal) { _GridHorizontal=value; _IsModified=true; } }
        }

        public bool GridVertical
        {
            get { return _GridVertical; }
            set { if (value!=_GridVertical) { _GridVertical=value; _IsModified=true; } }
        }

        [XmlIgnore]
        public Color Color
        {
            get {return _Color;}
            // Color equality also compares how the colour was made, so Color.Blue and
            // Color.FromArgb with the same ARGB count as different and set IsModified.
            set { if (value!=_Color) { _Color=value; _IsModified=true; } }
        }

        /// <summary>
        /// Stands in for Color in XML under the element name "Color"; reading and writing here
        /// never changes IsModified.
        /// </summary>
        [XmlElement(ElementName="Color")]
        public string ColorXmlWrapper
        {
            get
            {
                // Writes the colour's name, e.g. "Blue"; only when Name is null does it fall back
                // to eight upper-case hex digits of the ARGB value.
                if (_Color.Name == null)
                    return _Color.ToArgb().ToString("X8");
                else
                    return _Color.Name;
            }
            set
            {
                int colorArgb;
                // Hex is tried first: "FF0000FF" parses into an int with the top bit set and
                // becomes that ARGB colour. Any text that is not hex goes to Color.FromName, and a
                // name it does not know yields a colour whose ARGB is zero.
                if (System.Int32.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out colorArgb))
                    _Color = Color.FromArgb(colorArgb);
                else
                    _Color = Color.FromName(value);
            }
        }

        /// <summary>
        /// Not written to XML; it is the only way to clear the flag once a tracked setter has
        /// raised it.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return _IsModified; }
            set { _IsModified = value; }
        }

        /// <summary>
        /// Replaces the header without comparing and without setting IsModified, and leaves
        /// AutomaticHeader unchanged.
        /// </summary>
        public void  SetAutomaticHeader(string header)
        {
            _Header = header;
        }

        /// <summary>
        /// Same as SetAutomaticHeader for the subtitle; the label methods below follow the same
        /// pattern for their own fields.
        /// </summary>
        public void SetAutomaticSubtitle(string subtitle)
        {
            _Subtitle = subtitle;
        }

        public void SetAutomaticXAxisLabel(string label)
        {
            _XAxisLabel = label;
        }

        public void SetAutomaticXAxisLabelLeft(string label)
        {
            _XAxisLabelLeft = label;
        }

        public void SetAutomaticXAxisLabelRight(string label)
        {
            _XAxisLabelRight = label;
        }

        public void SetAutomaticYAxisLabel(string label)
        {
            _YAxisLabel = label;
        }
    }
}
