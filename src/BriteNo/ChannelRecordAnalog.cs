/*
 * Analog channel record holding scale range, raw zero and full-scale counts, sampling rate, memory
 * threshold and damping. It can start from defaults for a new channel index or be read from a
 * detailed file channel header. It serialises itself in two ways: it patches its fields into a
 * whole detailed-file buffer, or it builds a complete channel header block at fixed byte offsets.
 * It also writes its scale and unit into a statistical file and triggers value recalculation
 * there.
 */
using System;

namespace BriteNo {
	public class ChannelRecordAnalog: ChannelRecord {
		#region Internal Data

		internal double _LowerScale;
		internal double _UpperScale;
		internal int _ZeroScale;
		internal int _FullScale;
		internal TimeSpan _SamplingRate;
		internal double _MemoryThreshold;
		internal int _Damping;

		#endregion

		#region Data Access

		public double LowerScale {
			get { return this._LowerScale; }
		}

		public double UpperScale {
			get { return this._UpperScale; }
		}

		public int ZeroScale {
			get { return this._ZeroScale; }
		}

		public int FullScale {
			get { return this._FullScale; }
		}

		public TimeSpan SamplingRate {
			get { return this._SamplingRate; }
		}

		public double MemoryThreshold {
			get { return this._MemoryThreshold; }
		}

		public int Damping {
			get { return this._Damping; }
		}

		/// <summary>
		/// Creates an empty analog alarm on first access, so this property never returns null.
		/// </summary>
		public override AlarmRecord Alarm {
			get {
				if (this._Alarm == null) this._Alarm = new AlarmRecordAnalog();
				return this._Alarm;
			}
		}

		#endregion
		#region Constructors

		public ChannelRecordAnalog() {
			this._DisplayFactor = 1;
		}
		/// <summary>
		/// Defaults for a new channel: index 0 gets NumberMode "1A", the scale is 0..1000, sampling
		/// is one second and the memory threshold is 2.5.
		/// </summary>
		public ChannelRecordAnalog(int aChannelIndex): base(aChannelIndex) {
			this._NumberMode = (aChannelIndex + 1).ToString() + 'A';
			this._LowerScale = 0;
			this._UpperScale = 1000;
			this._MeasurementUnit = "Reset";
			this._DisplayUnit = "Reset";
			this._DisplayFactor = 1;
			this._SamplingRate = new TimeSpan(0, 0, 1);
			this._MemoryThreshold = 2.5;
		}

		public ChannelRecordAnalog(DataFileDetailedChannelHeaderAnalog aHeader): base(aHeader) {
			this._LowerScale = aHeader.LowerScale;
			this._UpperScale = aHeader.UpperScale;
			// The header gives seconds as a double. For example, 0.5 becomes 0.5 × 1000 ms ×
			// TicksPerMillisecond = 5,000,000 ticks.
			this._SamplingRate = new TimeSpan((long)(aHeader.SamplingRate * 1000 * TimeSpan.TicksPerMillisecond));
			this._MemoryThreshold = aHeader.MemoryThreshold;
		}

		#endregion

		#region Upgrade to full power

		/// <summary>
		/// The base fields are written first, then the analog fields at fixed offsets inside this
		/// channel's slot.
		/// </summary>
		internal override void SaveToDataFileDetailed(byte[] aData) {
			base.SaveToDataFileDetailed(aData);

			// One header-sized block comes before the channel slots, so index 2 starts at 3 ×
			// Size.
			int aFileStreamPosition = DataFileDetailedChannelHeader.Size + this._Index * DataFileDetailedChannelHeader.Size;

			DataFileDetailedItem.SetDouble(aData, this._LowerScale, aFileStreamPosition + 278, 8);
			DataFileDetailedItem.SetDouble(aData, this._UpperScale, aFileStreamPosition + 286, 8);
			DataFileDetailedItem.SetString(aData, _MeasurementUnit, aFileStreamPosition + 294, 5);
		}

		/// <summary>
		/// The base statistical data is written before the analog scale lines.
		/// </summary>
		internal void SaveToDataFileStatistical(DataFileStatistical aFile, double aRecalcFactor, double aRecalcShift) {
			// save analog channel info
			base.SaveToDataFileStatistical(aFile);
			aFile.UpdateLineValue(DataFileStatistical.coLineLowerScale, this._LowerScale);
			aFile.UpdateLineValue(DataFileStatistical.coLineUpperScale, this._UpperScale);
			aFile.UpdateLineValue(DataFileStatistical.coLineMeasuringUnit, this._MeasurementUnit);

			// Recalculation is skipped only when the factor is exactly 1 and the shift equals the
			// current lower scale.
			if (aRecalcFactor != 1.0 || aRecalcShift != this._LowerScale) {
				aFile.RecalcValuesAnalog(aRecalcFactor, aRecalcShift, this._LowerScale);
			}
		}

		/// <summary>
		/// Starts from the base header bytes and fills offsets 278 onward with analog data. The
		/// fields are written in ascending, non-overlapping order up to byte 389.
		/// </summary>
		public override byte[] GetDetailedFileChannelHeader() {
			byte[] aChannelHeaderRes = base.GetDetailedFileChannelHeader();

			LoggerRecord.PutBytes(this._LowerScale, aChannelHeaderRes, 278);
			LoggerRecord.PutBytes(this._UpperScale, aChannelHeaderRes, 286);
			LoggerRecord.PutBytes(this._MeasurementUnit, aChannelHeaderRes, 294, 5);

			// Offsets 299 and 304 are filled with fixed text, not with data taken from this
			// record.
			LoggerRecord.PutBytes("     ", aChannelHeaderRes, 299, 5);
			LoggerRecord.PutBytes("0001e+00", aChannelHeaderRes, 304, 8);

			LoggerRecord.PutBytes(this.SamplingRate.TotalSeconds, aChannelHeaderRes, 312);
			LoggerRecord.PutBytes(this.MemoryThreshold, aChannelHeaderRes, 320);
			LoggerRecord.PutBytes("0", aChannelHeaderRes, 328, 1);
			LoggerRecord.PutBytes(this._Damping, aChannelHeaderRes, 329, 4);

			// The raw alarm fields are written directly, without the scaling done by
			// AlarmRecordAnalog.Lower and Upper. This reads _Alarm, not the Alarm property.
			LoggerRecord.PutBytes(this._Alarm._Lower, aChannelHeaderRes, 333);
			LoggerRecord.PutBytes(this._Alarm._Upper, aChannelHeaderRes, 341);
			LoggerRecord.PutBytes(this._Alarm._Counter, aChannelHeaderRes, 349, 4);
			// The zero and full-scale counts are written in hex form, unlike the neighbouring
			// fields.
			LoggerRecord.PutBytesHex(this._ZeroScale, aChannelHeaderRes, 353, 8);
			LoggerRecord.PutBytesHex(this._FullScale, aChannelHeaderRes, 361, 8);
			LoggerRecord.PutBytes(this._Alarm._MaxCounter, aChannelHeaderRes, 369, 4);
			LoggerRecord.PutBytes(this._Alarm._TimeInterval, aChannelHeaderRes, 373, 8);
			LoggerRecord.PutBytes(this._Alarm._TimeActivation, aChannelHeaderRes, 381, 8);

			// Offsets 389 to 493 are filler. Byte 494 holds the structure marker, and everything
			// after it up to the header size is filler again.
			for (int i = 389; i < 494; i++) aChannelHeaderRes[i] = DataFileDetailed.coFillerByte;

			aChannelHeaderRes[494] = DataFileDetailed.coStructureByte;

			for (int i = 495; i < DataFileDetailedChannelHeader.Size; i++) aChannelHeaderRes[i] = DataFileDetailed.coFillerByte;

			return aChannelHeaderRes;
		}

		#endregion

	}
}
