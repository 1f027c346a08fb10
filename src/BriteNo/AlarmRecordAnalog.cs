/*
 * Alarm settings for an analog channel, copied from a detailed channel header. Thresholds are
 * stored as raw counts and exposed as values scaled linearly onto the channel's LowerScale to
 * UpperScale range. The interval is stored raw and exposed in minutes.
 */
using System;

namespace BriteNo {
	public class AlarmRecordAnalog: AlarmRecord {
		#region Internal Data

		internal double _LowerScale;
		internal double _UpperScale;
		internal int _ZeroScale;
		internal int _FullScale;

		#endregion

		#region Constructors

		public AlarmRecordAnalog() {
		}
		public AlarmRecordAnalog(bool aAlarmEnabled, DataFileDetailedChannelHeaderAnalog aChannelHeader) {
			this._Enabled = aAlarmEnabled;
			this._Counter = aChannelHeader.AlarmCounter;
			this._Lower = aChannelHeader.AlarmLower;
			this._Upper = aChannelHeader.AlarmUpper;
			this._FullScale = aChannelHeader.FullScale;
			this._LowerScale = aChannelHeader.LowerScale;
			this._UpperScale = aChannelHeader.UpperScale;
			this._ZeroScale = aChannelHeader.ZeroScale;
			this._MaxCounter = aChannelHeader.MaxAlarmCounter;
			this._TimeActivation = aChannelHeader.AlarmTimeActivation;
			this._TimeInterval = aChannelHeader.AlarmTimeInterval;
			this._Unit = aChannelHeader.MeasurementUnit;
		}

		#endregion

		#region Upgrade to full power

		/// <summary>
		/// Raw-to-scaled mapping: raw × (UpperScale − LowerScale) / (FullScale − ZeroScale) +
		/// LowerScale. With ZeroScale 0, FullScale 1000 and scale 0..100, raw 250 reads as 25.
		/// Setting 25 stores round(25 × 1000 / 100) = 250, so writes are quantised to whole counts.
		/// </summary>
		public override double Lower {
			get {
				return this._Lower * (this._UpperScale - this._LowerScale) / (this._FullScale - this._ZeroScale) + this._LowerScale;
			}
			set {
				this._Lower = (int)Math.Round((value - this._LowerScale) * (this._FullScale - this._ZeroScale) / (this._UpperScale - this._LowerScale));
			}
		}

		public override double Upper {
			get {
				return this._Upper * (this._UpperScale - this._LowerScale) / (this._FullScale - this._ZeroScale) + this._LowerScale;
			}
			set {
				this._Upper = (int)Math.Round((value - this._LowerScale) * (this._FullScale - this._ZeroScale) / (this._UpperScale - this._LowerScale));
			}
		}

		/// <summary>
		/// The raw interval is divided by 60 for display with integer division, so a raw 150 reads
		/// as 2. Setting 2 stores 120.
		/// </summary>
		public override int TimeInterval {
			get { return this._TimeInterval / 60; }
			set { this._TimeInterval = value * 60; }
		}

		public override string TimeIntervalUnit {
			get { return Properties.Resources.UnitMinute; }
		}

		#endregion

	}
}
