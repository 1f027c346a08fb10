/*
 * Exports logger values to a delimited text file on a background worker, in two progress steps:
 * building the records, then writing them. The caller must set Values, ExportSettings and
 * Container before the work runs, because each getter throws while its field is still null. The
 * records are built by AsyncEvaluator.MakeDataSource from Values, and the file gets a caption line
 * followed by one line per record. The caption and record lines both take their columns from
 * Container.GetEvaluations(true) in the same order, so value index i in a record lines up with
 * caption column i.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.IO;
using BriteNo.EvaluationNew;

namespace BriteNo
{
    /// <summary>
    /// Performs logger export asynchronously and allows 
    /// progress reporting and cancelling.
    /// </summary>
    public class AsyncLoggerExporter: AsyncWorker
    {
        public AsyncLoggerExporter(bool asynchronousWork) : base(asynchronousWork, "Export")
        {
        }

        #region Input parameters

        /// <summary>
        /// Jagged array of source values, passed unchanged to AsyncEvaluator.MakeDataSource.
        /// </summary>
        private ValueAtTime[][] _Values;
        
        /// <summary>
        /// Values to export.
        /// </summary>
        public ValueAtTime[][] Values
        {
            get
            {
				// Setting null is accepted, so a missing value only fails here, when the export
				// first reads it.
				if (_Values == null)
                {
                    throw new Exception("Exporter: Values were not initialized");
                }
                return _Values;
            }
            set
            {
                _Values = value;
            }
        }

        private StoredExportSettings _ExportSettings;

        /// <summary>
        /// Export settings
        /// </summary>
        public StoredExportSettings ExportSettings
        {
            get 
            {
                if (_ExportSettings == null)
                {
                    throw new Exception("Exporter: ExportSettings were not initialized");
                }
                return _ExportSettings;
            }
            set { _ExportSettings = value; }
        }

        private EvaluationContainer _Container;

        /// <summary>
        /// Exported container.
        /// </summary>
        public EvaluationContainer Container
        {
            get 
            {
                if (_Container == null)
                {
                    throw new Exception("Exporter: Container was not initialized");
                }
                return _Container;
            }
            set { _Container = value; }
        }

        #endregion

        /// <summary>
        /// Matches the two StepProgress calls in exportToText, one after building the records and
        /// one after writing the file.
        /// </summary>
        public override int GetWorkProgressCount()
        {
            // Data creation, exporting
            return 2;
        }

        protected override void work(BackgroundWorker worker)
        {
            ExportType exportType = ExportSettings.ExportType;
            // Only the Text export type is handled; any other type throws, which fails the whole
            // work run.
            if (exportType == ExportType.Text)
            {
                exportToText(worker);
            }
            else
            {
                throw new Exception("Export type is not supported (" + ExportSettings.ExportType.ToString() + ").");
            }
        }
        
        private void exportToText(BackgroundWorker worker)
        {
            ReportProgress(rsCreatingDataSource, worker);

            List<EvaluationRecord> data = new List<EvaluationRecord>();
            // Fills the data list in place from Values, reporting through the same worker.
            AsyncEvaluator.MakeDataSource(Values, data, worker);
            
            StepProgress(worker);

            // Cancelling here returns before the file is opened, so an existing file is left
            // untouched.
            if (CheckCancellation(worker))
            {
                return;
            }

            ReportProgress(string.Format(rsExporting,ExportSettings.FileName), worker);
            StreamWriter sw = null;

            // The false append flag means an existing file is overwritten rather than extended.
            if (ExportSettings.TextEncoding==Encoding.ASCII)
            {
                // Use the system default code page instead of ASCII (important for national chars)
                sw = new StreamWriter(ExportSettings.FileName,false,Encoding.Default);
            }
            else
            {
                // Used chosen text encoding
                sw = new StreamWriter(ExportSettings.FileName,false,ExportSettings.TextEncoding);
            }

            try
            {
                // If cancelled while captions are built, the partial caption line is still written
                // before the loop stops.
                sw.WriteLine(exportColumnCaptions(worker));
                foreach (EvaluationRecord r in data)
                {
                    // Cancelling mid-loop leaves a file holding the caption and the rows written
                    // so far; the finally block still closes it.
                    if (CheckCancellation(worker))
                    {
                        break;
                    }
                    sw.WriteLine(exportRecordToText(r));
                }
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }
            // Also reached after a cancelled loop, so the progress count still completes.
            StepProgress(worker);
        }

        private string exportColumnCaptions(BackgroundWorker worker)
        {
			// Each column gives "ColumnName Name", and a consumption column adds a second caption
			// with the counter label; with ColColumnSeparator ";" and a consumption column C1
			// named Flow, this yields "C1 Flow;C1 " followed by the counter label.
			string _text = "";
            Evaluation[] colsToExport = Container.GetEvaluations(true);
            for (int i = 0; i < colsToExport.Length; i++)
            { 
                if (CheckCancellation(worker))
                {
                    break;
                }
                // Separators go only between fields, never at the start or end of the line.
                if (i > 0)
                {
                    _text += ExportSettings.ColSeparator;
                }
				_text += colsToExport[i].ColumnName;
                _text += " " + colsToExport[i].Name;
                if ( colsToExport[i].IsConsumption )
                {
					_text += ExportSettings.ColSeparator;
					_text += colsToExport[i].ColumnName;
					_text += " " + BriteNo.Properties.Resources.EvaluationCounterValue;
                }
			}
            return _text;
        }
		
		private string exportRecordToText(EvaluationRecord record)
        {
            // The timestamp is always the first field: the culture's short date pattern followed
            // by 24-hour time with hundredths of a second.
            string _text = record.TimeStamp.ToString(
				System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern +" HH:mm:ss.ff");
			// Called again for every record, so it must return the same columns in the same order
			// as for the caption line.
			Evaluation[] colsToExport = Container.GetEvaluations(true);
            for (int i = 0; i < colsToExport.Length; i++)
            {
                // The separator is written even when the value is missing, leaving an empty field
                // so later columns stay aligned, for example "timestamp;;5.0".
                _text += ExportSettings.ColSeparator;
                double? value = record.GetValue(i);
                if (value.HasValue)
                {
                    // Formatted with the column's own ValueDisplayFormat under the current
                    // culture.
                    _text += record.GetValue(i).Value.ToString(colsToExport[i].ValueDisplayFormat);
                }
                
                // Consumption columns add a counter field after the value, which is empty when the
                // record has no counter value.
                if ( colsToExport[i].IsConsumption )
                {
                    _text += ExportSettings.ColSeparator;
                    double? counterValue = record.GetCounterValue(i);
                    if (counterValue.HasValue)
                    {
                        _text += record.GetCounterValue(i).Value.ToString(colsToExport[i].ValueDisplayFormat);
                    }
                }
            }
            return _text;
		}

        /// <summary>
        /// Plain status texts; rsExporting has a {0} placeholder that is filled with the target
        /// file name.
        /// </summary>
        internal static string rsCreatingDataSource
        {
            get { return "Creating export data source"; }
        }

        internal static string rsExporting
        {
            get { return "Exporting data to {0}"; }
        }
    }
}
