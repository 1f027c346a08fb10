using System;
using System.ComponentModel;
using BriteNo.Properties;

namespace BriteNo
{
	/// <summary>
	/// Performs logger download asynchronously and allows 
	/// progress reporting and cancelling.
	/// </summary>
	public class AsyncLoggerDownloader : AsyncWorker
	{
		public AsyncLoggerDownloader(bool asynchronousWork)
			: base(asynchronousWork, "AutoDownload")
		{
		}

		#region Input parameters

		private CDLProtocol _Protocol;
		/// <summary>
		/// Protocol of communication to use.
		/// </summary>
		public CDLProtocol Protocol
		{
			get
			{
				if (_Protocol == null)
				{
					throw new Exception("Protocol was not assinged");
				}
				return _Protocol;
			}
			set
			{
				_Protocol = value;
			}
		}

		private string _Area;
		/// <summary>
		/// Area ID to download.
		/// </summary>
		public string Area
		{
			set
			{
				_Area = value;
			}
		}

		private string _Site;
		/// <summary>
		/// Site ID to download.
		/// </summary>
		public string Site
		{
			set
			{
				_Site = value;
			}
		}

		private string _LoggerID;
		/// <summary>
		/// Logger ID of a logger to download.
		/// </summary>
		public string LoggerID
		{
			set
			{
				_LoggerID = value;
			}
		}

		private string _DownloadPassword;
		/// <summary>
		/// Password used during data download.
		/// </summary>
		public string DownloadPassword
		{
			get
			{
				return _DownloadPassword;
			}
			set
			{
				_DownloadPassword = value;
			}
		}

		private bool _DownloadDetailed = false;

		/// <summary>
		/// Indicates whether detailed data shoculd be downloaded.
		/// </summary>
		public bool DownloadDetailed
		{
			get { return _DownloadDetailed; }
			set { _DownloadDetailed = value; }
		}

		private bool _DeleteAfterDownload = false;

		/// <summary>
		/// Indicates whether should be data on logger deleted.
		/// </summary>
		public bool DeleteAfterDownload
		{
			get { return _DeleteAfterDownload; }
			set { _DeleteAfterDownload = value; }
		}



		#endregion

		/// <summary>
		/// Returns work progress count.
		/// </summary>
		public override int GetWorkProgressCount()
		{
			// There are three base steps: logger settings, hourly values and daily values.
			// Detailed download and deletion add one step each.
			int ret = 3;
			if (DownloadDetailed)
			{
				ret += 1;
			}
			if (DeleteAfterDownload)
			{
				ret += 1;
			}
			return ret;
		}

		private string locString;

		private void doDownload()
		{
			LoggerRecord loggerRecord;

			ReportMessage(Resources.ReadingLoggerSettings + locString);
			loggerRecord = _Protocol.ReadLogger(_LoggerID);
			// A FirstValueSaved of MinValue means the logger holds nothing. No data is downloaded
			// and no progress steps are reported.
			if (loggerRecord.FirstValueSaved == System.DateTime.MinValue)
			{
				ReportMessage(Resources.NothingToDownload + locString);
			}
			else // we have to download
			{
				ReportSteps(1);

				if (DownloadDetailed)
				{
					ReportMessage(Resources.DownloadingLoggerDetailedData + locString);
					_Protocol.DowloadDetailedDataAuto(loggerRecord);
					ReportSteps(1);
				}

				ReportMessage(Resources.DownloadingLoggerStatisticalData + " " + Resources.HourlyValues + locString);
				_Protocol.DowloadStatisticalData(loggerRecord, DataFileStatisticaOptions.HRS);
				ReportSteps(1);

				ReportMessage(Resources.DownloadingLoggerStatisticalData + " " + Resources.DailyValues + locString);
				_Protocol.DowloadStatisticalData(loggerRecord, DataFileStatisticaOptions.DYS);
				ReportSteps(1);

				// Data is deleted only after every download in this attempt has succeeded. An
				// exception earlier skips the deletion.
				if (DeleteAfterDownload)
				{
					ReportMessage(Resources.DeletingLoggerData + locString);
					_Protocol.ClearLoggerData();
					ReportSteps(1);
				}

			}
		}

		/// <summary>
		/// Downloads logger data.
		/// </summary>
		protected override void work(BackgroundWorker worker)
		{
			// This suffix is added to every message, e.g. " (A/S/L)" for area A, site S and logger
			// L.
			locString = " (" + _Area + '/' + _Site + '/' + _LoggerID + ")";
			// Each attempt starts again from reading the logger settings, so steps from a failed
			// attempt are reported again.
			for (int attempt = 0; attempt < 3; attempt++)
			{
				try
				{
					if (attempt > 0)
					{
						ReportMessage("");
						ReportMessage(Resources.Attempt + " " + (attempt + 1).ToString() + locString);
					}
					doDownload();

					CloseChannel();
				}
				catch (Exception e)
				{
					DisplayErrorResult(Resources.AutoDownloadFailed + ": " + e.Message);
					CloseChannel();
					// Earlier failures are shown and retried. The third failure is rethrown to the
					// caller.
					if (attempt == 2)
					{
						throw e;
					}
					continue;
				}
				// This is reached only after a successful attempt, and it ends the retry loop.
				break;
			}
		}

		/// <summary>
		/// The protocol is always deactivated. The connection is closed only when it is still
		/// connected and no other download uses the same channel, so a shared line stays up.
		/// </summary>
		private void CloseChannel()
		{
			_Protocol.Deactivate();
			if (_Protocol.Communicator.Connected && 
				!BriteNo.FormBrowse.AutoDownloadManager.IsThereDownloadOnSameChannel())
			{				
				_Protocol.Disconnect();
			}			
		}
	}
}
