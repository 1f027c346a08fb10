/*
 * Alarm settings for a pulse channel, copied from a detailed channel header. Raw thresholds are
 * inversely related to the displayed values through 50 × PulseValue × PreDivider / (raw ×
 * DisplayFactor). A zero threshold stays zero in both directions. The interval passes through
 * unchanged and is shown in seconds.
 */
using System;

namespace BriteNo {
	public class AlarmRecordPulse: AlarmRecord {
		#region Internal Data

		internal double _DisplayFactor;
		internal double _PulseValue;
		internal int _PreDivider;

		/// <summary>
		/// A stored zero is replaced by 1 on first read, here and in the two properties below. This
		/// keeps the threshold formulas from multiplying by zero.
		/// </summary>
		internal double DisplayFactor {
			get {
				if (this._DisplayFactor == 0) this._DisplayFactor = 1;
				return this._DisplayFactor;
			}
		}

		internal double PulseValue {
			get {
				if (this._PulseValue == 0) this._PulseValue = 1;
				return this._PulseValue;
			}
		}

		internal int PreDivider {
			get {
				if (this._PreDivider == 0) this._PreDivider = 1;
				return this._PreDivider;
			}
		}

		#endregion

		#region Constructors

		public AlarmRecordPulse() {
		}
		public AlarmRecordPulse(bool aAlarmEnabled, DataFileDetailedChannelHeaderPulse aChannelHeader) {
			this._Enabled = aAlarmEnabled;
			this._Counter = aChannelHeader.AlarmCounter;
			this._Lower = aChannelHeader.AlarmLower;
			this._Upper = aChannelHeader.AlarmUpper;
			this._MaxCounter = aChannelHeader.MaxAlarmCounter;
			this._PreDivider = aChannelHeader.PreDivider;
			this._PulseValue = aChannelHeader.PulseValue;
			this._DisplayFactor = BriteNo.Unit.CorrectDisplayFactor(aChannelHeader.DisplayFactor);
			this._TimeActivation = aChannelHeader.AlarmTimeActivation;
			this._TimeInterval = aChannelHeader.AlarmTimeInterval;
			this._Unit = aChannelHeader.DisplayUnit;
		}

		#endregion

		#region Upgrade to full power

		/// <summary>
		/// Zero is kept as zero rather than converted, which also avoids dividing by zero. Example
		/// with PulseValue 1, PreDivider 1 and DisplayFactor 1: raw 10 reads as 50 / 10 = 5, and
		/// setting 5 stores round(50 / 5) = 10.
		/// </summary>
		public override double Lower {
			get {
				if (this._Lower == 0) {
					return 0;
				}
				// Because the relation is inverse, a larger raw count gives a smaller displayed
				// value.
				return 50.0 * this.PulseValue * this.PreDivider / (this._Lower * this.DisplayFactor);
			}
			set {
				if (value == 0) {
					this._Lower = 0;
				} else {
					this._Lower = Math.Round(50.0 * this.PulseValue * this.PreDivider / (value * this.DisplayFactor));
				}
			}
		}

		public override double Upper {
			get {
				if (this._Upper == 0) {
					return 0;
				}
				return 50.0 * this.PulseValue * this.PreDivider / (this._Upper * this.DisplayFactor);
			}
			set {
				if (value == 0) {
					this._Upper = 0;
				} else {
					this._Upper = Math.Round(50.0 * this.PulseValue * this.PreDivider / (value * this.DisplayFactor));
				}
			}
		}

		/// <summary>
		/// No conversion is applied. The raw value is already in the unit that TimeIntervalUnit
		/// reports.
		/// </summary>
		public override int TimeInterval {
			get { return this._TimeInterval; }
			set { this._TimeInterval = value; }
		}
		
		public override string TimeIntervalUnit {
			get { return Properties.Resources.UnitSecond; }
		}

		#endregion

	}
}
