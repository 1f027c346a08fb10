/*
 * Holds a chart's display options (header, subtitle and axis label texts with their automatic
 * flags, fonts, grid lines, zoom and marker snapping, series type) and tracks whether any of them
 * changed. Every public setter except IsModified's stores the value and raises IsModified, even
 * when the new value equals the old one. The SetAutomatic methods write the text fields without
 * touching the flag. Both constructors start with IsModified false, and IsModified is kept out of
 * XML serialization.
 */
using System.Xml.Serialization;

using Nevron.GraphicsCore;
using Nevron.Chart;

namespace BriteNo
{
    public class ChartSettings
    {
        #region Private members

        private string _Header;
        private NFontStyle _FontHeader;

        private string _Subtitle;
        private NFontStyle _FontComment;


        
        private bool _AutomaticSubtitle;
        private NFontStyle _FontSubtitle;


        private string _AxisLabelLeft;
        private bool _AutomaticAxisLabelLeft;

        private string _AxisLabelRight;
        private bool _AutomaticAxisLabelRight;

        private bool _GridHorizontal;
        private bool _GridVertical;
        private bool _SnapZoomToTicks;
        private SeriesType _SeriesType;

        private bool _AutomaticHeader;
        private bool _SnapMarkerToData;

        /// <summary>
        /// Raised by each public setter below and cleared only by the constructors or by an
        /// explicit assignment to IsModified.
        /// </summary>
        private bool _IsModified;

        #endregion

        #region Construction

        /// <summary>
        /// Defaults are empty texts with all four automatic flags on, no grid lines, no zoom
        /// snapping, spline series and marker snapping on. A public parameterless constructor is
        /// also what XmlSerializer needs to create the object before assigning its properties.
        /// </summary>
        public ChartSettings()
        {
            _Header = "";
            _FontHeader = new NFontStyle("Verdana", 8f, System.Drawing.FontStyle.Regular);

            _Subtitle = "";
            _AutomaticSubtitle = true;
            // Subtitle and comment fonts take the header font as their starting value.
            _FontSubtitle = _FontHeader;
            _FontComment = _FontHeader;

            
            _AxisLabelLeft = "";
            _AutomaticAxisLabelLeft = true;


            _AxisLabelRight = "";
            _AutomaticAxisLabelRight = true;


            _GridHorizontal = false;
            _GridVertical = false;
            _SnapZoomToTicks = false;
            _SeriesType = SeriesType.Splines;

            _AutomaticHeader = true;
            _SnapMarkerToData = true;

            _IsModified = false;
        }

        /// <summary>
        /// Copies every setting from source through its getters, then clears IsModified so the copy
        /// starts unmodified whatever the source's flag was. Fonts are assigned as they are, with
        /// no clone call, and source must not be null.
        /// </summary>
        public ChartSettings(ChartSettings source)
        {
            _Header = source.Header;
            _FontHeader = source.FontHeader;

            _Subtitle = source.Subtitle;
            _AutomaticSubtitle = source.AutomaticSubtitle;
            _FontSubtitle = source.FontSubtitle;
            _FontComment = source.FontComment;


            _AxisLabelLeft = source.AxisLabelLeft;
            _AutomaticAxisLabelLeft = source.AutomaticAxisLabelLeft;


            _AxisLabelRight = source.AxisLabelRight;
            _AutomaticAxisLabelRight = source.AutomaticAxisLabelRight;


            _GridHorizontal = source.GridHorizontal;
            _GridVertical = source.GridVertical;
            _SnapZoomToTicks = source.SnapZoomToTicks;
            _SeriesType = source.SeriesType;

            _AutomaticHeader = source.AutomaticHeader;
            _SnapMarkerToData = source.SnapMarkerToData;

            _IsModified = false;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Each setter below marks the settings modified without comparing against the current
        /// value, so assigning the same text again still sets IsModified.
        /// </summary>
        public string Header
        {
            get { return _Header; }
            set
            {
                _Header = value;
                _IsModified = true;
            }
        }

        public NFontStyle FontHeader
        {
            get { return _FontHeader; }
            set
            {
                _FontHeader = value;
                _IsModified = true;
            }
        }

        public string Subtitle
        {
            get { return _Subtitle; }
            set
            {
                _Subtitle = value;
                _IsModified = true;
            }
        }
        public NFontStyle FontComment
        {
            get { return _FontComment; }
            set
            {
                _FontComment = value;
                _IsModified = true;
            }
        }

        public bool AutomaticSubtitle
        {
            get { return _AutomaticSubtitle; }
            set
            {
                _AutomaticSubtitle = value;
                _IsModified = true;
            }
        }

        public NFontStyle FontSubtitle
        {
            get { return _FontSubtitle; }
            set
            {
                _FontSubtitle = value;
                _IsModified = true;
            }
        }

        
        public string AxisLabelLeft
        {
            get { return _AxisLabelLeft; }
            set
            {
                _AxisLabelLeft = value;
                _IsModified = true;
            }
        }

        public bool AutomaticAxisLabelLeft
        {
            get { return _AutomaticAxisLabelLeft; }
            set
            {
                _AutomaticAxisLabelLeft = value;
                _IsModified = true;
            }
        }

        
        public string AxisLabelRight
        {
            get { return _AxisLabelRight; }
            set
            {
                _AxisLabelRight = value;
                _IsModified = true;
            }
        }

        public bool AutomaticAxisLabelRight
        {
            get { return _AutomaticAxisLabelRight; }
            set
            {
                _AutomaticAxisLabelRight = value;
                _IsModified = true;
            }
        }

        public bool GridHorizontal
        {
            get { return _GridHorizontal; }
            set
            {
                _GridHorizontal = value;
                _IsModified = true;
            }
        }

        public bool GridVertical
        {
            get { return _GridVertical; }
            set
            {
                _GridVertical = value;
                _IsModified = true;
            }
        }

        public bool SnapZoomToTicks
        {
            get { return _SnapZoomToTicks; }
            set
            {
                _SnapZoomToTicks = value;
                _IsModified = true;
            }
        }

        public SeriesType SeriesType
        {
            get { return _SeriesType; }
            set
            {
                _SeriesType = value;
                _IsModified = true;
            }
        }

        public bool AutomaticHeader
        {
            get { return _AutomaticHeader; }
            set
            {
                _AutomaticHeader = value;
                _IsModified = true;
            }
        }

        public bool SnapMarkerToData
        {
            get { return _SnapMarkerToData; }
            set
            {
                _SnapMarkerToData = value;
                _IsModified = true;
            }
        }

        /// <summary>
        /// XmlSerializer fills the other properties through their setters, so loading raises this
        /// flag unless the caller resets it afterwards.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return _IsModified; }
            set
            {
                _IsModified = value;
            }
        }

        #endregion

        #region Automatic

        /// <summary>
        /// The SetAutomatic methods write the backing field directly, bypassing the setter, so
        /// IsModified keeps its current value. They do not check the matching Automatic flag, so
        /// calling one overwrites even a text entered through the property.
        /// </summary>
        public void SetAutomaticHeader(string header)
        {
            _Header = header;
        }

        public void SetAutomaticSubtitle(string subtitle)
        {
            _Subtitle = subtitle;
        }


        public void SetAutomaticAxisLabelLeft(string axisLabelLeft)
        {
            _AxisLabelLeft = axisLabelLeft;
        }

        /// <summary>
        /// Counterpart of the AxisLabelRight setter that leaves the modified flag alone.
        /// </summary>
        public void SetAutomaticAxisLabelRigth(string axisLabelRigth)
        {
            _AxisLabelRight = axisLabelRigth;
        }

        #endregion
    }

}
