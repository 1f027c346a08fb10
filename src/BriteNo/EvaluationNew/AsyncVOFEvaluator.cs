/*
 * Evaluates a histogram from a VOFContainer on a background worker. The caller sets Container, and
 * the progress count comes from the container's evaluation, so Container must be set before
 * GetWorkProgressCount is called. The work passes the display interval, the consumption unit and
 * either the container's fixed settings or null for automatic settings to EvaluateHistogram. The
 * result is read through Histogram, which throws until the work has stored one. When settings are
 * automatic and the container has none yet, the histogram's settings are stored back into the
 * container after an uncancelled run.
 */
using System;
using System.ComponentModel;
using BriteNo.EvaluationNew;

namespace BriteNo.EvaluationNew
{
    /// <summary>
    /// Performs evaluation of histogram asynchronously and allows 
    /// progress reporting and cancelling.
    /// </summary>
    public class AsyncVOFEvaluator: AsyncWorker
    {
        public AsyncVOFEvaluator(bool asynchronousWork): base(asynchronousWork, "Evaluation")
        {
        }

        #region Input parameters

        private VOFContainer _Container;
		
		/// <summary>
		/// Source container.
		/// </summary>
		public VOFContainer Container
        {
            get 
            {
                if (_Container == null)
                {
                    throw new Exception("Evaluator: Container was not initialized");
                }
                return _Container;
            }

            set 
            {
                _Container = value;

            }
        }

		#endregion

		/// <summary>
		/// Returns work progress count.
		/// </summary>
		public override int GetWorkProgressCount()
		{
            return Container.Evaluation.GetEvaluateHistogramProgressCount();
		}

		#region Output results

		private Histogram _Histogram;
		
		/// <summary>
		/// Evaluated histogram.
		/// </summary>
		public Histogram Histogram
		{
			get
			{
				if (_Histogram == null)
				{
					throw new Exception("Evaluator: Histogram were not initialized");
				}
				return _Histogram;
			}
		}

		/// <summary>
		/// Clears result histogram to save memory.
		/// </summary>
		public void ClearHistogram()
		{
			_Histogram = null;
			// Forces a collection so the memory of the dropped histogram is reclaimed right away
			// instead of at the next collection.
			GC.Collect();
		}

		#endregion

		/// <summary>
		/// Evaluates histogram.
		/// </summary>
		protected override void work(BackgroundWorker worker)
		{
            HistogramSettings initHistogramSettings = null;
            // A null settings argument lets EvaluateHistogram choose the settings itself.
            if (!Container.AutomaticHistogramSettings)
            {
                initHistogramSettings = Container.HistogramSettings;
            }

            string consumptionUnit = Container.ConsumptionUnit;

            _Histogram = Container.Evaluation.EvaluateHistogram(
                Container.DisplayInterval, 
                consumptionUnit,
                initHistogramSettings, 
                worker);

            // After a cancellation the method returns before the settings are stored in the
            // container.
            if (CheckCancellation(worker))
            {
                return;
            }

            // Only fills empty container settings, so settings already stored are never
            // overwritten; this reads the Histogram getter, which throws if the evaluation
            // returned null.
            if (Container.AutomaticHistogramSettings && Container.HistogramSettings == null)
            {
                Container.HistogramSettings = new HistogramSettings(Histogram.Settings);
            }
            
		}
	}
}
