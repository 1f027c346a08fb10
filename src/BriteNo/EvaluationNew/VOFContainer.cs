// Own type missing from the first commit: the volume-overflow (histogram) setup stored beside an evaluation container, written from this program's calls.
using System.Xml.Serialization;

namespace BriteNo.EvaluationNew
{
    public class VOFContainer
    {
        private Evaluation _Evaluation;
        private VOFChartSettings _ChartSettings;
        private string _ConsumptionUnit;
        private string _Comment;
        private bool _AutomaticHistogramSettings;
        private HistogramSettings _HistogramSettings;
        private ClosedTimeInterval _DisplayInterval;
        private bool _IsModified;

        public VOFContainer()
        {
            _ChartSettings = new VOFChartSettings();
            _ConsumptionUnit = "";
            _Comment = "";
            _AutomaticHistogramSettings = true;
            _DisplayInterval = new ClosedTimeInterval();
        }

        // One of the container's histogram evaluations. It is not written to the evaluation
        // file: a loaded setup has none until one is chosen again.
        [XmlIgnore]
        public Evaluation Evaluation
        {
            get { return _Evaluation; }
            set { if (value != _Evaluation) { _Evaluation = value; _IsModified = true; } }
        }

        public VOFChartSettings ChartSettings
        {
            get { return _ChartSettings; }
            set { _ChartSettings = value; _IsModified = true; }
        }

        public string ConsumptionUnit
        {
            get { return _ConsumptionUnit; }
            set { if (value != _ConsumptionUnit) { _ConsumptionUnit = value; _IsModified = true; } }
        }

        public string Comment
        {
            get { return _Comment; }
            set { if (value != _Comment) { _Comment = value; _IsModified = true; } }
        }

        // When true the histogram bounds are derived from the values on the first evaluation.
        public bool AutomaticHistogramSettings
        {
            get { return _AutomaticHistogramSettings; }
            set { if (value != _AutomaticHistogramSettings) { _AutomaticHistogramSettings = value; _IsModified = true; } }
        }

        public HistogramSettings HistogramSettings
        {
            get { return _HistogramSettings; }
            set { _HistogramSettings = value; _IsModified = true; }
        }

        public ClosedTimeInterval DisplayInterval
        {
            get { return _DisplayInterval; }
            set { _DisplayInterval = value; _IsModified = true; }
        }

        [XmlIgnore]
        public bool IsModified
        {
            get
            {
                return _IsModified
                    || (_ChartSettings != null && _ChartSettings.IsModified)
                    || (_HistogramSettings != null && _HistogramSettings.IsModified);
            }
        }

        public void ClearModified()
        {
            _IsModified = false;
            if (_ChartSettings != null)
                _ChartSettings.IsModified = false;
            if (_HistogramSettings != null)
                _HistogramSettings.IsModified = false;
        }

        // Drops the values the loggers of the evaluation hold, as EvaluationContainer.ClearLoadedValues.
        public void ClearLoadedValues()
        {
            if (_Evaluation == null)
                return;
            foreach (ChannelData channel in _Evaluation.Channels)
            {
                channel.Logger.DataAdapter.ClearPreComputed();
                channel.Logger.DataAdapter.ClearDetailed();
            }
        }
    }
}
