/*
 * Defines an abstract adapter that wraps one LoggerData, which is set once in the constructor and
 * only read afterwards. Subclasses clear and rebuild detailed data for a time interval and
 * precomputed data for a mean interval, taking a BackgroundWorker for each rebuild, and report a
 * progress count for each.
 */
using System.ComponentModel;
using BriteNo.Properties;


namespace BriteNo.EvaluationNew
{
    public abstract class LoggerDataAdapter
    {
        private LoggerData _Logger;        

        public abstract void ClearDetailed();
        public abstract void ClearPreComputed();         

        public abstract void UpdateDetailed(ChannelData channel,
                ClosedTimeInterval timeInterval,
                ref int dayPeriodStart, ref int dayPeriodEnd,
                BackgroundWorker worker);
        public abstract int GetUpdateDetailedProgressCount();

        public abstract void UpdatePreComputed(ChannelData channel,
                MeanInterval meanInterval, BackgroundWorker worker);
        public abstract int GetUpdatePreComputedProgressCount();
        
        protected abstract bool getSupportsPreComputed();

        public LoggerDataAdapter(LoggerData logger)
        {
            _Logger = logger;
        }

        public LoggerData Logger
        {
            get { return _Logger; }
        }

        /// <summary>
        /// Evaluated on every read by delegating to getSupportsPreComputed; the base class keeps no
        /// flag of its own.
        /// </summary>
        public bool SupportsPreComputed
        {
            get { return getSupportsPreComputed(); }
        }
    }

}
