/*
 * Builds daily (DYS) and hourly (HRS) statistics files for logger channels from the numbered
 * detailed data files in a DataPath/area/site/logger directory tree. The public CreateStatistics
 * first counts detailed files for progress, then walks down the tree to CreateChannelStatistics.
 * That method reads one channel's events in time order through GetNextSourceFile and
 * GetNextDataEvent and feeds each event to one LoggerStatistics calculator per output file. The
 * reader methods share the _SourceDirectory, _SourceFileList, _SourceFileIndex and _SourceFile
 * fields, so every channel pass resets them before its first read. The pulse and analog
 * calculators differ only in which sample value they hold over each interval.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace BriteNo
{
	public class DataFileStatisticalCreator
	{
		/// <summary>
		/// Logger directory being read; its name is also the base name of its detailed files.
		/// </summary>
		private string _SourceDirectory;
		/// <summary>
		/// Numerically sorted detailed file names; null means not yet listed, so the next
		/// GetNextSourceFile call lists the directory.
		/// </summary>
		private string[] _SourceFileList;
		/// <summary>
		/// Index of the next file in _SourceFileList to open.
		/// </summary>
		private int _SourceFileIndex;
		/// <summary>
		/// Progress maximum: detailed files times the active channels that will read them, set once
		/// per public CreateStatistics call.
		/// </summary>
		private int _SourceFilesCount;
		/// <summary>
		/// Files already read by finished channel passes; each file read in the current pass is
		/// added on top of this when progress is reported.
		/// </summary>
		private int _ProgressOffset;
		/// <summary>
		/// Detailed file whose data events are currently being read; GetNextDataEvent replaces it
		/// when it runs out.
		/// </summary>
		private DataFileDetailed _SourceFile;
		/// <summary>
		/// When set, GetNextSourceFile logs each file it opens; it is set only once calculations
		/// begin, after the first file has been logged directly.
		/// </summary>
		private	bool _LogStatus;
		/// <summary>
		/// Checked after each directory, channel and event, so a cancel takes effect at the next
		/// such step.
		/// </summary>
		private bool _Canceled;

		public ProgressHandler	ProgressChanged;
		public LogWriteHandler	LogWrite;
		
		//
		// CreateStatistics()
		//
		public void CreateStatistics(string aArea, string aSite, string aLogger, string aChannel, DataFileStatisticaOptions aOptions)
		{

			// The count must cover the same scope as the dispatch below so progress ends at its
			// maximum; a single channel counts files once, all channels multiply by the active
			// channel count.
			_ProgressOffset = 0;
			_Canceled = false;
			if (aArea == null)
				_SourceFilesCount = GetDetailedFilesCount();
			else if (aSite == null)
				_SourceFilesCount = GetAreaDetailedFilesCount(Path.Combine(ApplicationOptions.DataPath, aArea));
			else if (aLogger == null)
				_SourceFilesCount = GetSiteDetailedFilesCount(Path.Combine(Path.Combine(ApplicationOptions.DataPath, aArea), aSite));
			else
				_SourceFilesCount = GetLoggerDetailedFilesCount(Path.Combine(Path.Combine(Path.Combine(ApplicationOptions.DataPath, aArea), aSite), aLogger), aChannel == null);

			if (aArea == null)
				CreateStatistics(aOptions);
			else if (aSite == null)
				CreateAreaStatistics(Path.Combine(ApplicationOptions.DataPath, aArea), aOptions);
			else if (aLogger == null)
				CreateSiteStatistics(Path.Combine(Path.Combine(ApplicationOptions.DataPath, aArea), aSite), aOptions);
			else if (aChannel == null)
				CreateLoggerStatistics(Path.Combine(Path.Combine(Path.Combine(ApplicationOptions.DataPath, aArea), aSite), aLogger), aOptions);
			else
				CreateChannelStatistics(Path.Combine(Path.Combine(Path.Combine(ApplicationOptions.DataPath, aArea), aSite), aLogger), aChannel, aOptions);
		}

		/// <summary>
		/// Calculation loops call Application.DoEvents through GetNextDataEvent, so a window
		/// message that leads here can arrive mid-pass and stop it at the next check.
		/// </summary>
		public void Cancel()
		{
			DoLogWrite(Properties.Resources.CanceledByUser);
			_Canceled = true;
		}
		
		//
		// CreateStatistics()
		//
		private void CreateStatistics(DataFileStatisticaOptions aOptions)
		{
			DirectoryInfo	lData;

			lData = new DirectoryInfo(ApplicationOptions.DataPath);
			foreach (DirectoryInfo lArea in lData.GetDirectories())
			{
				CreateAreaStatistics(lArea.FullName, aOptions);
				if (_Canceled)
					break;
			}
		}
		
		//
		// CreateAreaStatistics()
		//
		private void CreateAreaStatistics(string aAreaDir, DataFileStatisticaOptions aOptions)
		{
			DirectoryInfo	lArea;

			lArea = new DirectoryInfo(aAreaDir);
			foreach (DirectoryInfo lSite in lArea.GetDirectories()) 
			{
				CreateSiteStatistics(lSite.FullName, aOptions);
				if (_Canceled)
					break;
			}
		}
		
		//
		// CreateSiteStatistics()
		//
		private void CreateSiteStatistics(string aSiteDir, DataFileStatisticaOptions aOptions)
		{
			DirectoryInfo	lSite;

			lSite = new DirectoryInfo(aSiteDir);
			foreach (DirectoryInfo lLogger in lSite.GetDirectories()) 
			{
				CreateLoggerStatistics(lLogger.FullName, aOptions);
				if (_Canceled)
					break;
			}
		}
		
		//
		// CreateLoggerStatistics()
		//
		private void CreateLoggerStatistics(string aLoggerDir, DataFileStatisticaOptions aOptions)
		{
			DataFileDetailed	lDataFile;

			// Reads only the first detailed file, to learn the channel list; each channel pass
			// below resets the reader and reads the files again from the start.
			_SourceDirectory = aLoggerDir;
			_SourceFileList = null;
			_SourceFileIndex = 0;
			lDataFile = GetNextSourceFile();
			if (lDataFile != null)
			{
				foreach (DataFileDetailedChannelHeader lChannel in lDataFile.ChannelHeader)
				{
					// Idle channels get no output files and are also left out of the progress
					// count.
					if (lChannel.ChannelMode != DataFileDetailedChannelMode.Idle)
					{
						CreateChannelStatistics(aLoggerDir, lChannel.ChannelName, aOptions);
					}
					if (_Canceled)
						return;
				}
			}
			_SourceFileList = null;
		}
		
		//
		// CreateChannelStatistics()
		//
		private void CreateChannelStatistics(string aDirectory, string aChannel, DataFileStatisticaOptions aOptions)
		{
			int						lChannelIndex;
			string					lDysPath = null;
			string					lHrsPath = null;
			DataFileStatistical		lDysFile = null;
			DataFileStatistical		lHrsFile = null;
			LoggerStatistics		lDysCalc = null;
			LoggerStatistics		lHrsCalc = null;
			DataFileDetailedDataEventValue	lDataEvent;
			bool					lCreateDYS;
			bool					lCreateHRS;
			DateTime				lCreated;

			try 
			{
				// Kept off until calculations start, so the setup read of the first file is not
				// logged twice.
				_LogStatus = false;
				_SourceDirectory = aDirectory;
				_SourceFileList = null;
				_SourceFileIndex = 0;
				_SourceFile = GetNextSourceFile();
				// The index is looked up once in the first file and then used for every later file
				// of the same logger.
				lChannelIndex = _SourceFile.ChannelHeader.IndexOf(aChannel);
				// Passing DateTime.MinValue accepts the first event found, whatever its time
				// stamp.
				lDataEvent = GetNextDataEvent(lChannelIndex, DateTime.MinValue);

					//
					// DYS file setup
					//
				lCreateDYS = ((aOptions & DataFileStatisticaOptions.DYS) != 0);
				if (lCreateDYS)
				{
					DoLogWrite(Properties.Resources.CreatingDailyStatistics + ": " + 
						_SourceFile.LoggerHeader.Area + "/" + 
						_SourceFile.LoggerHeader.Site + "/" + 
						_SourceFile.LoggerHeader.Logger + "/" +
						aChannel);
					lDysPath = Path.Combine(aDirectory, aChannel + ".DYS");
					// An existing file is skipped unless OverwriteExisting is set; a channel
					// without events is skipped as well, and these checks run separately for DYS
					// and HRS.
					if (((aOptions & DataFileStatisticaOptions.OverwriteExisting) == 0) && File.Exists(lDysPath))
					{
						DoLogWrite(Properties.Resources.DYSAlreadyExists);
						lCreateDYS = false;
					}
					else if (lDataEvent == null)
					{
						DoLogWrite(Properties.Resources.ChannelHasNoData);
						lCreateDYS = false;
					}
					if (lCreateDYS)
					{
						lDysFile = CreateResultFile(aChannel, DataFileStatisticaOptions.DYS);
						// Both calculators start from the first event value; analog ones use it as
						// the stored previous value for their first interval.
						if (_SourceFile.ChannelHeader[lChannelIndex].ChannelMode == DataFileDetailedChannelMode.Pulse)
							lDysCalc= new LoggerStatisticsPulse(lDysFile.FirstValue, lDataEvent.Value, 24 * 60 * 60 * 1000, lDysFile);
						else
							lDysCalc = new LoggerStatisticsAnalog(lDysFile.FirstValue, lDataEvent.Value, 24 * 60 * 60 * 1000, lDysFile);
					}
				}

					//
					// HRS file setup
					//
				lCreateHRS = ((aOptions & DataFileStatisticaOptions.HRS) != 0);
				if (lCreateHRS)
				{
					DoLogWrite(Properties.Resources.CreatingHourlyStatistics + ": " + 
						_SourceFile.LoggerHeader.Area + "/" + 
						_SourceFile.LoggerHeader.Site + "/" + 
						_SourceFile.LoggerHeader.Logger + "/" +
						aChannel);
					lHrsPath = Path.Combine(aDirectory, aChannel + ".HRS");
					if (((aOptions & DataFileStatisticaOptions.OverwriteExisting) == 0) && File.Exists(lHrsPath))
					{
						DoLogWrite(Properties.Resources.HRSAlreadyExists);
						lCreateHRS = false;
					}
					else if (lDataEvent == null)
					{
						DoLogWrite(Properties.Resources.ChannelHasNoData);
						lCreateHRS = false;
					}
					if (lCreateHRS)
					{
						lHrsFile = CreateResultFile(aChannel, DataFileStatisticaOptions.HRS);
						if (_SourceFile.ChannelHeader[lChannelIndex].ChannelMode == DataFileDetailedChannelMode.Pulse)
							lHrsCalc= new LoggerStatisticsPulse(lHrsFile.FirstValue, lDataEvent.Value, 60 * 60 * 1000, lHrsFile);
						else
							lHrsCalc = new LoggerStatisticsAnalog(lHrsFile.FirstValue, lDataEvent.Value, 60 * 60 * 1000, lHrsFile);
					}
				}
				
					//
					// Calculations
					//
				if (lCreateDYS || lCreateHRS)
				{
					DoLogWrite(Properties.Resources.ProcessingFile + ": " + Path.GetFileName(_SourceFile.Path));
					_LogStatus = true;
					while (lDataEvent != null)
					{
						if (lCreateDYS)
							lDysCalc.Calculate(lDataEvent.TimeStamp, lDataEvent.Value);
						if (lCreateHRS)
						lHrsCalc.Calculate(lDataEvent.TimeStamp, lDataEvent.Value);
						// Asking for an event strictly later than the current one skips any event
						// whose time stamp is not later, such as data repeated where files
						// overlap.
						lDataEvent = GetNextDataEvent(lChannelIndex, lDataEvent.TimeStamp);
						if (_Canceled)
							return;
					}

					lCreated = DateTime.Now;
					if (lCreateDYS)
					{
						// Flushes the period still open at the last event; LastValue then records
						// that period's start time.
						lDysCalc.SaveRecord();
						lDysFile.LastValue = lDysCalc.LastValue;
						if (((aOptions & DataFileStatisticaOptions.BackupExisting) != 0) && File.Exists(lDysPath))
						{
							string	lDysBackup;

							// Both backups use the same lCreated time, so the DYS and HRS backups
							// of one pass carry the same stamp.
							lDysBackup = Path.Combine(aDirectory, aChannel + "_" + lCreated.ToString("yyyyMMddhhmmss") + ".DYS");
							// The existing file is moved away first, so the save below writes a
							// new file rather than overwriting it.
							File.Move(lDysPath, lDysBackup);
						}
						lDysPath = Path.Combine(_SourceDirectory, aChannel + ".DYS");
						lDysFile.Save(lDysPath);
						DoLogWrite(Properties.Resources.HourlyStatisticsCreated + ": " + lDysPath);
					}
					if (lCreateHRS)
					{
						lHrsCalc.SaveRecord();
						lHrsFile.LastValue = lHrsCalc.LastValue;
						lHrsPath = Path.Combine(_SourceDirectory, aChannel + ".HRS");
						if (((aOptions & DataFileStatisticaOptions.BackupExisting) != 0) && File.Exists(lHrsPath))
						{
							string	lHrsBackup;

							lHrsBackup = Path.Combine(aDirectory, aChannel + "_" + lCreated.ToString("yyyyMMddhhmmss") + ".HRS");
							File.Move(lHrsPath, lHrsBackup);
						}
						lHrsFile.Save(lHrsPath);
						DoLogWrite(Properties.Resources.HourlyStatisticsCreated + ": " + lHrsPath);
					}
				}
			}
			catch (Exception e)
			{
				// Any failure in this channel is logged by its message only, and processing
				// continues with the next channel.
				DoLogWrite(e.Message);
			}
			// Advances progress by one full pass over the directory's files, matching the
			// per-channel share in _SourceFilesCount.
			_ProgressOffset += _SourceFileList.Length;
			DoProgressChanged(_ProgressOffset, _SourceFilesCount);
		}
		
				//
		// GetDetailedFileList()
		//
		private string[] GetDetailedFileList()
		{
			int					i;
			List<string>		lList;
			DirectoryInfo		lDirInfo;

			lList = new List<string>();
			lDirInfo = new DirectoryInfo(_SourceDirectory);
			// Only files named after the directory with a purely numeric extension count, for
			// example L1.3 in directory L1, while L1.DYS is skipped.
			foreach (FileInfo lInfo in lDirInfo.GetFiles(lDirInfo.Name + ".*"))
			{
				if (lInfo.Extension != "" && int.TryParse(lInfo.Extension.Substring(1), out i))
				{
					lList.Add(lInfo.Name);
				}
			}
			// Sorted by the number in the extension, so numeric extensions of unequal length
			// sort by number, not by text.
			lList.Sort(delegate(string a, string b)
			{
				return int.Parse(Path.GetExtension(a).Substring(1)).CompareTo(int.Parse(Path.GetExtension(b).Substring(1)));
			});
			return lList.ToArray();
		}
		
		//
		// GetDetailedFilesCount()
		//
		private int GetDetailedFilesCount()
		{
			int lResult = 0;
			DirectoryInfo		lDirInfo;

			lDirInfo = new DirectoryInfo(ApplicationOptions.DataPath);
			foreach (DirectoryInfo lDir in lDirInfo.GetDirectories())
			{
				lResult += GetAreaDetailedFilesCount(lDir.FullName);
			}
			return lResult;
		}
		
		//
		// GetAreaDetailedFilesCount()
		//
		private int GetAreaDetailedFilesCount(string aAreaDir)
		{
			int					lResult = 0;
			DirectoryInfo		lDirInfo;

			lDirInfo = new DirectoryInfo(aAreaDir);
			foreach (DirectoryInfo lDir in lDirInfo.GetDirectories())
			{
				lResult += GetSiteDetailedFilesCount(lDir.FullName);
			}
			return lResult;
		}
		
		//
		// GetSiteDetailedFilesCount()
		//
		private int GetSiteDetailedFilesCount(string aSiteDir)
		{
			int					lResult = 0;
			DirectoryInfo		lDirInfo;

			lDirInfo = new DirectoryInfo(aSiteDir);
			foreach (DirectoryInfo lDir in lDirInfo.GetDirectories())
			{
				lResult += GetLoggerDetailedFilesCount(lDir.FullName, true);
			}
			return lResult;
		}
		
		//
		// GetLoggerDetailedFilesCount()
		//
		private int GetLoggerDetailedFilesCount(string aLoggerDir, bool aAllChannels)
		{
			int					i;
			int					lResult = 0;
			DirectoryInfo		lDirInfo;
			DataFileDetailed	lDataFile = null;

			lDirInfo = new DirectoryInfo(aLoggerDir);
			// Files are counted in GetFiles order, and the channel headers come from whichever
			// matching file is met first.
			foreach (FileInfo lInfo in lDirInfo.GetFiles(lDirInfo.Name + ".*"))
			{
				if (lInfo.Extension != "" && int.TryParse(lInfo.Extension.Substring(1), out i))
				{
					if (lDataFile == null)
						lDataFile = new DataFileDetailed(lInfo.FullName, true);
					lResult++;
				}
			}
			if (aAllChannels && lDataFile != null)
			{
				int k = 0;
				foreach (DataFileDetailedChannelHeader lChannel in lDataFile.ChannelHeader)
				{
					if (lChannel.ChannelMode != DataFileDetailedChannelMode.Idle)
						k++;
				}
				// Example: 5 detailed files and 3 non-idle channels give 15; if every channel is
				// idle, the result is 0.
				lResult *= k;
			}
			return lResult;
		}
		
		//
		// GetNextSourceFile()
		//
		private DataFileDetailed GetNextSourceFile()
		{
			DataFileDetailed	lResult;
			DataFileDetailed	lNextFile;
			DateTime			lFirstReadingTime;

			if (_SourceFileList == null)
			{
				_SourceFileList = GetDetailedFileList();
				// The list is left as an empty array, so later calls fall through to the index
				// check and also return null.
				if (_SourceFileList.Length == 0)
				{
					DoLogWrite(Properties.Resources.SourceDirectoryIsEmpty + ": " + _SourceDirectory);
					return null;
				}
				_SourceFileIndex = 0;
			}


			if (_SourceFileIndex >= _SourceFileList.Length)
				return null;

			lResult = new DataFileDetailed(Path.Combine(_SourceDirectory, _SourceFileList[_SourceFileIndex]), true);
			lFirstReadingTime = lResult.LoggerHeader.FirstValue;
			_SourceFileIndex++;
			// Later files whose first reading time is not after that of the file opened first
			// replace it, and the loop stops at the first one that starts later. Example: .1 and
			// .2 both start 08:00 and .3 starts 09:00, so .2 is returned and the next call returns
			// .3.
			while (_SourceFileIndex < _SourceFileList.Length)
			{
				lNextFile = new DataFileDetailed(Path.Combine(_SourceDirectory, _SourceFileList[_SourceFileIndex]), true);
				if (lNextFile.LoggerHeader.FirstValue > lFirstReadingTime)
					break;
				lResult = lNextFile;
				_SourceFileIndex++;
			}
			if (_LogStatus)
			{
				DoLogWrite(Properties.Resources.ProcessingFile + ": " + Path.GetFileName(lResult.Path));
			}
			// Reports the files consumed in this pass on top of those from earlier passes.
			DoProgressChanged(_ProgressOffset + _SourceFileIndex, _SourceFilesCount);
			return lResult;
		}

		//
		// GetNextDataEvent()
		//
		private DataFileDetailedDataEventValue GetNextDataEvent(int aChannel, DateTime aPrevSampleTime)
		{
			DataFileDetailedDataEventValue	lResult;
			DataFileDetailed				lDataFile;

			// Runs once per event read, keeping the window responsive during long passes.
			Application.DoEvents();
			while (true)
			{
				// Events at or before aPrevSampleTime are discarded, which lets a following file
				// restart at an earlier time without feeding repeated samples.
				lResult = _SourceFile.DataEvents.GetNextDataEvent(aChannel);
				if (lResult != null)
				{
					if (lResult.TimeStamp > aPrevSampleTime)
						return lResult;
				}
				else
				{
					// Moving to the next file also advances progress inside GetNextSourceFile;
					// null there ends the channel's events.
					lDataFile = GetNextSourceFile();
					if (lDataFile == null)
						break;
					_SourceFile = lDataFile;
				}
			}
			return null;
		}

		//
		// CreateResultFile()
		//
		private DataFileStatistical CreateResultFile(string aChannel, DataFileStatisticaOptions aOptions)
		{
			DataFileStatistical		lResult;

			lResult = new DataFileStatistical();
			// aOptions here is DYS or HRS alone, so each result file is set up for a single period
			// type.
			lResult.LoadLoggerProperties(_SourceFile.LoggerHeader, aOptions);
			// Only pulse and analog channels load channel properties; any other mode leaves them
			// unset.
			switch (_SourceFile.ChannelHeader[aChannel].ChannelMode)
			{
				case DataFileDetailedChannelMode.Pulse:
					lResult.LoadChannelPropertiesPulse((DataFileDetailedChannelHeaderPulse)_SourceFile.ChannelHeader[aChannel], 0);
					break;
				
				case DataFileDetailedChannelMode.Analog:
					lResult.LoadChannelPropertiesAnalog((DataFileDetailedChannelHeaderAnalog)_SourceFile.ChannelHeader[aChannel], 0);
					break;
			}
			return lResult;
		}
		
		//
		// DoLogWrite()
		//
		private void DoLogWrite(string aMessage)
		{
			// Every message is tagged with the same source name, and nothing is sent when no
			// handler is attached.
			if (LogWrite != null)
				LogWrite("CreateDYSHRS", aMessage);
		}
		
		//
		// DoProgressChanged()
		//
		private void DoProgressChanged(int aValue, int aMax)
		{
			if (ProgressChanged != null)
				ProgressChanged(aValue, aMax);
		}
		


	}

	/// <summary>
	/// Accumulates time-weighted minimum, maximum and average per fixed period, starting at the
	/// result file's first value time and stepping by _TimeSlice milliseconds, and adds one record
	/// to the result file per period.
	/// </summary>
	internal abstract class LoggerStatistics
	{
		/// <summary>
		/// Avg holds the sum of value × milliseconds until SaveRecord divides it by the slice.
		/// </summary>
		protected				DataFileStatistical.Record	_Record;
		protected				double						_TimeSlice;
		protected				DateTime					_NextPeriodTime;
		protected				DateTime					_PrevSampleTime;
		/// <summary>
		/// Used only by the analog calculator, as the value held since the previous sample.
		/// </summary>
		protected				double						_PrevCounterValue;
		protected				DataFileStatistical			_ResultFile;
		protected				DateTime					_CurrentPeriodTime;


		/// <summary>
		/// Start time of the open period, which after the final SaveRecord is the start of the last
		/// record.
		/// </summary>
		public DateTime LastValue
		{
			get {return _CurrentPeriodTime;}
		}

		public LoggerStatistics(DateTime aFirstValueTime, double aInitialValue, double aTimeSlice, DataFileStatistical aResultFile)
		{
			_Record = new DataFileStatistical.Record();
			_Record.Min = double.MaxValue;
			_Record.Avg = 0.0;
			_Record.Max = double.MinValue;
			_TimeSlice = aTimeSlice;
			_CurrentPeriodTime = aFirstValueTime;
			_NextPeriodTime = aFirstValueTime.AddMilliseconds(aTimeSlice);
			_PrevSampleTime = aFirstValueTime;
			_PrevCounterValue = aInitialValue;
			_ResultFile = aResultFile;
		}

		public void Calculate(DateTime aSampleTime, double aSampleValue)
		{
			double		lPrevValue;
			DateTime	lAvgTime;
			long		lTimeSlice;
			

			// The value held over the interval that ends at this sample, which is the one counted
			// in min, max and the weighted sum.
			lPrevValue = GetPrevValue(aSampleValue);
			if (lPrevValue < _Record.Min)
				_Record.Min = lPrevValue;
			if (lPrevValue > _Record.Max)
				_Record.Max = lPrevValue;
			lAvgTime = aSampleTime;
			if (lAvgTime > _NextPeriodTime)
				lAvgTime = _NextPeriodTime;
			// The interval is cut at the period end, and negative spans count as 0, as with the
			// analog start time DateTime.MaxValue.
			lTimeSlice = Math.Max(0, (lAvgTime - _PrevSampleTime).Ticks / TimeSpan.TicksPerMillisecond);
			_Record.Avg += lPrevValue * lTimeSlice;
			_PrevSampleTime = aSampleTime;
			// One record is saved for each boundary the sample passes. Example: hourly slices,
			// period 10:00–11:00, held value 5 since 10:30, next sample at 12:15. 5 × 1,800,000 is
			// added, then 10:00 is saved; 11:00 gets min = max = 5 and avg 5 × 3,600,000 and is
			// saved; 12:00 starts with 5 × 900,000.
			while (aSampleTime >= _NextPeriodTime)
			{
				SaveRecord();
				_CurrentPeriodTime = _NextPeriodTime;
				_NextPeriodTime = _NextPeriodTime.AddMilliseconds(_TimeSlice);
				_Record = new DataFileStatistical.Record();
				// A sample exactly on the new period start means the held value covers none of
				// this period, so min and max restart from the sentinels and the weighted sum is
				// 0.
				if (aSampleTime == _CurrentPeriodTime)
				{
					_Record.Min = double.MaxValue;
					_Record.Max = double.MinValue;
				}
				else
				{
					_Record.Min = lPrevValue;
					_Record.Max = lPrevValue;
				}
				lAvgTime = aSampleTime;
				if (lAvgTime > _NextPeriodTime)
					lAvgTime = _NextPeriodTime;
				lTimeSlice = (lAvgTime - _CurrentPeriodTime).Ticks / TimeSpan.TicksPerMillisecond;
				_Record.Avg = lPrevValue * lTimeSlice;
			}
		}

		protected abstract double GetPrevValue(double aSampleValue);

		public void SaveRecord()
		{
			// Divides by the full slice, so a period cut short at the last sample treats its
			// uncovered part as zero; each record must be saved only once, since a second call
			// would divide again.
			_Record.Avg = _Record.Avg / _TimeSlice;
			_ResultFile.Records.Add(_Record);
		}
	}

	internal class LoggerStatisticsPulse : LoggerStatistics
	{
		public LoggerStatisticsPulse(DateTime aFirstValueTime, double aInitialValue, double aTimeSlice, DataFileStatistical aResultFile) : base(aFirstValueTime, aInitialValue, aTimeSlice, aResultFile) 
		{
		}

		/// <summary>
		/// A pulse sample's value is counted over the interval that ends at that sample.
		/// </summary>
		protected override double GetPrevValue(double aSampleValue)
		{
			return aSampleValue;
		}
	}

	internal class LoggerStatisticsAnalog : LoggerStatistics
	{
		public LoggerStatisticsAnalog(DateTime aFirstValueTime, double aInitialValue, double aTimeSlice, DataFileStatistical aResultFile) : base(aFirstValueTime, aInitialValue, aTimeSlice, aResultFile)
		{
			// Nothing is held before the first sample, so the time up to it adds no weight.
			_PrevSampleTime = DateTime.MaxValue;
		}

		/// <summary>
		/// Sample-and-hold: returns the previous sample's value, then stores the new one for the
		/// next interval.
		/// </summary>
		protected override double GetPrevValue(double aSampleValue)
		{
			double	lResult;

			lResult = _PrevCounterValue;
			_PrevCounterValue = aSampleValue;
			return lResult;
		}
	}
}
