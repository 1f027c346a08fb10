/*
 * Runs the evaluations from Container.GetEvaluations(true) over one time interval, possibly on a
 * background worker. It keeps one array of timestamped values per evaluation, so Values[i] belongs
 * to the i-th evaluation. MakeDataSource merges such arrays into rows keyed by timestamp, and
 * ClearValues releases them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace BriteNo.EvaluationNew
{
	public class AsyncEvaluator : AsyncWorker
	{
		private EvaluationContainer _Container = null;
		private ClosedTimeInterval _EvaluateInterval = null;
		private ValueAtTime[][] _Values = null;

		/// <summary>
		/// A k-way merge that expects each array sorted by ascending TimeStamp. Each pass takes the
		/// smallest head timestamp, and every array whose head matches fills column i and advances.
		/// Example: times {1,3} and {1,2} give row 1 (both columns), row 2 (column 1 only) and row
		/// 3 (column 0 only).
		/// </summary>
		public static void MakeDataSource(ValueAtTime[][] values, List<EvaluationRecord> rows, BackgroundWorker worker)
		{
			rows.Clear();
			int[] indexes = new int[values.Length];
			for (int i = 0; i < indexes.Length; i++)
				indexes[i] = 0;
			bool cont = true;
			while (cont)
			{
				CheckCancellation(worker);
				DateTime minTimestamp = DateTime.MaxValue;
				for (int i = 0; i < values.Length; i++)
					if (indexes[i] < values[i].Length &&
						values[i][indexes[i]].TimeStamp < minTimestamp)
						minTimestamp = values[i][indexes[i]].TimeStamp;
				// If minTimestamp is still MaxValue, every array is used up and the loop stops.
				cont = (minTimestamp != DateTime.MaxValue);
				if (cont)
				{
					EvaluationRecord record = new EvaluationRecord(minTimestamp);
					for (int i = 0; i < values.Length; i++)
						if (indexes[i] < values[i].Length &&
							values[i][indexes[i]].TimeStamp == minTimestamp)
						{
							record.SetValue(i, values[i][indexes[i]].Value);
							record.SetCounterValue(i, values[i][indexes[i]].CounterValue);
							indexes[i]++;
						}
					rows.Add(record);
				}
			}
		}

		public AsyncEvaluator(bool asynchronousWork) : base(asynchronousWork, "Evaluation")
		{}

		public EvaluationContainer Container
		{
			get
			{
				if (this._Container == null)
					throw new Exception("Evaluator: Container was not initialized");
				return this._Container;
			}
			set
			{
				this._Container = value;
			}
		}

		/// <summary>
		/// A set interval wins; if none is set, or it is set to null, the container's interval is
		/// used.
		/// </summary>
		public ClosedTimeInterval EvaluateInterval
		{
			get
			{
				if (this._EvaluateInterval != null)
					return this._EvaluateInterval;
				else
					return Container.EvaluateInterval;
			}
			set
			{
				this._EvaluateInterval = value;
			}
		}

		public ValueAtTime[][] Values
		{
			get
			{
				if (this._Values == null)
					throw new Exception("Evaluator: Values were not initialized");
				return this._Values;
			}
		}

		public override int GetWorkProgressCount()
		{
			int count = 0;
			Evaluation[] evaluations = Container.GetEvaluations(true);
			for (int i = 0; i < evaluations.Length; i++)
				count += evaluations[i].GetEvaluateProgressCount();
			return count;
		}

		public void ClearValues()
		{
			this._Values = null;
			// Forces a collection so the arrays can be reclaimed; Values throws until work runs
			// again.
			GC.Collect();
		}

		protected override void work(BackgroundWorker worker)
		{
			Evaluation[] evaluations = Container.GetEvaluations(true);
			// Allocated before the loop, so a cancellation leaves the later slots null.
			this._Values = new ValueAtTime[evaluations.Length][];
			for (int i = 0; i < evaluations.Length; i++)
			{
				if (CheckCancellation(worker))
					return;
				if (Container is EvaluationContainerOffline)
					Container.InitDisplayInterval(DateTime.MinValue);
				this._Values[i] = evaluations[i].Evaluate(this.EvaluateInterval, worker);
			}
		}
	}
}
