// Own type missing from the first commit: the chart window's layout, stored with an evaluation; written from this program's calls.
using System.Xml.Serialization;

namespace BriteNo.EvaluationNew
{
    /// <summary>
    /// Layout of a chart window. Each setter sets IsModified only when the value actually changes.
    /// </summary>
    public class EvalWindowSettings
    {
        private bool _LegendShown;
        private bool _StatisticsShown;
        private bool _RibbonShown;
        private LayoutType _LayoutType;
        private int _ActiveTab;
        private double _VerticalSplitterPercent;
        private double _HorizontalSplitterPercent;
        /// <summary>
        /// Not copied by the copy constructor and not serialized.
        /// </summary>
        private bool _IsModified;

        public EvalWindowSettings()
        {
            // Defaults: ribbon shown, tabbed layout, both splitters centred at 0.5.
            _RibbonShown = true;
            _LayoutType = LayoutType.Tabbed;
            _VerticalSplitterPercent = 0.5;
            _HorizontalSplitterPercent = 0.5;
        }

        // The copy starts unmodified.
        public EvalWindowSettings(EvalWindowSettings source)
        {
            _LegendShown = source._LegendShown;
            _StatisticsShown = source._StatisticsShown;
            _RibbonShown = source._RibbonShown;
            _LayoutType = source._LayoutType;
            _ActiveTab = source._ActiveTab;
            _VerticalSplitterPercent = source._VerticalSplitterPercent;
            _HorizontalSplitterPercent = source._HorizontalSplitterPercent;
        }

        public bool LegendShown
        {
            get { return _LegendShown; }
            set { if (value != _LegendShown) { _LegendShown = value; _IsModified = true; } }
        }

        public bool StatisticsShown
        {
            get { return _StatisticsShown; }
            set { if (value != _StatisticsShown) { _StatisticsShown = value; _IsModified = true; } }
        }

        public bool RibbonShown
        {
            get { return _RibbonShown; }
            set { if (value != _RibbonShown) { _RibbonShown = value; _IsModified = true; } }
        }

        public LayoutType LayoutType
        {
            get { return _LayoutType; }
            set { if (value != _LayoutType) { _LayoutType = value; _IsModified = true; } }
        }

        public int ActiveTab
        {
            get { return _ActiveTab; }
            set { if (value != _ActiveTab) { _ActiveTab = value; _IsModified = true; } }
        }

        // Splitter distance as a fraction of the width (vertical) or height (horizontal).
        public double VerticalSplitterPercent
        {
            get { return _VerticalSplitterPercent; }
            // The comparison is exact, so any difference in the double marks the settings
            // modified.
            set { if (value != _VerticalSplitterPercent) { _VerticalSplitterPercent = value; _IsModified = true; } }
        }

        public double HorizontalSplitterPercent
        {
            get { return _HorizontalSplitterPercent; }
            set { if (value != _HorizontalSplitterPercent) { _HorizontalSplitterPercent = value; _IsModified = true; } }
        }

        /// <summary>
        /// XmlSerializer fills the properties through the setters above. An object just read can
        /// therefore report modified until IsModified is set to false.
        /// </summary>
        [XmlIgnore]
        public bool IsModified
        {
            get { return _IsModified; }
            // The only way to clear the flag. The other setters only ever set it.
            set { _IsModified = value; }
        }
    }
}
