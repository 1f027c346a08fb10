/*
 * Holds the alarm settings common to every channel alarm. Raw fields keep the values as read from
 * a channel header. Subclasses turn Lower, Upper and TimeInterval into user-facing units and back.
 */
namespace BriteNo {
	public abstract class AlarmRecord {
		#region Internal Data

		internal bool _Enabled;
		internal double _Lower;
		internal double _Upper;
		internal string _Unit;
		internal int _TimeInterval;
		internal int _Counter;
		internal int _MaxCounter;
		internal int _TimeActivation;

		#endregion

		#region Data Access

		/// <summary>
		/// Each subclass maps these onto _Lower, _Upper and _TimeInterval with its own formula and
		/// unit.
		/// </summary>
		public abstract double Lower { get; set; }
		public abstract double Upper { get; set; }
		public abstract int TimeInterval { get; set; }
		public abstract string TimeIntervalUnit { get; }

		public bool Enabled {
			get { return this._Enabled; }
			set { this._Enabled = value; }
		}

		public string Unit {
			get { return this._Unit; }
		}

		public int Counter {
			get { return this._Counter; }
		}

		public int MaxCounter {
			get { return this._MaxCounter; }
		}

		public int TimeActivation {
			get { return this._TimeActivation; }
		}

		#endregion
	}
}
