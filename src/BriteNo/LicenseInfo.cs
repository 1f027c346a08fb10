/*
 * Works out the license mode at startup and keeps it in static state for the rest of the program.
 * Load reads a serial license file, then checks its hardware id; a registered result ends there.
 * Otherwise it reconciles a trial start date stored in two places, a trial file and an element in
 * the default chart styles XML, and classifies the trial as running, expired or dated in the
 * future. LicenseModeStatusMessage turns a mode into localized text. Load must run before the
 * properties or messages are used. Read and write errors are shown in message boxes instead of
 * being thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelmeVia;
using System.Xml;

namespace BriteNo
{
	public class LicenseInfo
	{
		public const string coLicenseFileName = "BriteNo.srlf";				// serial license
		/// <summary>
		/// Trial length in days, compared with TrialInfo.RemainingTrialDays.
		/// </summary>
		private const int TRIAL_PERIOD = 60;                  // days
		/// <summary>
		/// Marker for a trial date that is missing or could not be read; trialInit treats it as
		/// absent and rewrites that copy.
		/// </summary>
		private static readonly DateTime TRIAL_DATE_UNKNOWN = DateTime.MinValue;
		private const string LICENSE_FILE_KEY = "TrialLicense";
		private const string LICENSE_FILE_NAME = "BriteNo.dtlf";			// trial license
		private const string LICENSE_XML_ELEMENT = "ChartKey";

		public static string rsTrialExpired{ get{return Properties.Resources.ErrorTrialExpired;}}
		public static string rsTrialSysDTInvalid{ get{return Properties.Resources.TrialSysDTInvalid;}}
		public static string rsSetActualDate{ get{return Properties.Resources.SetActualDate;}}
		public static string rsLicenseInfoCorrupted{ get{return Properties.Resources.LicenseInfoCorrupted;}}
		public static string rsHardwareIdDoesntMatch{ get{return Properties.Resources.HardwareIdDoesntMatch;}}
		public static string rsTrialMode{ get{return Properties.Resources.TrialMode;}}
		public static string rsRemainingDays{ get{return Properties.Resources.RemainingDays;}}
		public static string rsInsertLicenceKey{ get{return Properties.Resources.InsertLicenceKey;}}
		public static string rsLicensedMode{ get{return Properties.Resources.LicensedMode;}}
		public static string rsTrialStartDT{ get{return Properties.Resources.TrialStartDT;}}

		/// <summary>
		/// Both ids are computed once when the class is first used; loadLicenseFile compares the
		/// license's id with the first one.
		/// </summary>
		private static string _HardwareIDCurrentPC = HardwareFingerPrint.Get("CDLWin 4");
		private static string _HardwareIDOldVersion = SelmeVia.HardwareID.Get("CDLWin 4", true, false, false, false);

		/// <summary>
		/// Effective mode the program should act on; it can differ from the state below, e.g. a
		/// damaged license file with a running trial gives state LicenseDamaged but mode Trial.
		/// </summary>
		private static LicenseMode	_currentLicenseMode;
		/// <summary>
		/// Result of reading the license file, replaced by the trial result only when no license
		/// file existed.
		/// </summary>
		private static LicenseMode _currentLicenseState;
		private static TrialInfo	_currentTrialInfo;
		private static HwidLicenseInfoBriteNo _currentLicenseInfo = null;

		// information about license
		public static LicenseMode CurrentLicenseMode {get{return _currentLicenseMode;}}
		public static LicenseMode CurrentLicenseState {get{return _currentLicenseState;}}
		public static TrialInfo Trial { get {return _currentTrialInfo;}}
		/// <summary>
		/// After Load this object is always set, even when no license was registered, so these
		/// getters return whatever the unloaded object holds rather than "".
		/// </summary>
		public static string LicenseOwner { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.LicenseOwner);}}
		public static string SerialNumber { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.AlrenoSerialNumber);}}
		public static string HardwareID { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.HardwareID);}}
		public static string HardwareIDCurrentPC { get{return(_HardwareIDCurrentPC);}}
		public static string HardwareIDOldVersion { get{return(_HardwareIDOldVersion);}}
		public static string ContactName { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.ContactName);}}
		public static string Phone { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.Phone);}}
		public static string EMail { get{return((_currentLicenseInfo == null) ? "" : _currentLicenseInfo.EMail);}}

		/// <summary>
		/// Trial and TrialInFuture read _currentTrialInfo, which Load sets only when the license is
		/// not registered.
		/// </summary>
		public static string LicenseModeStatusMessage(LicenseMode licenseMode) {
			switch (licenseMode) {
				case LicenseMode.Trial:
					return rsTrialMode + ". " + rsRemainingDays + ": " + _currentTrialInfo.RemainingTrialDays.ToString();

				case LicenseMode.TrialExpired:
					return rsTrialExpired + " " + rsInsertLicenceKey;

				case LicenseMode.TrialInFuture:
					return rsTrialSysDTInvalid + " " + DateTime.Now.ToString() +
                        ". " + rsTrialStartDT + ' ' +
						_currentTrialInfo.TrialStartDate.ToString() + ". " + rsSetActualDate;

				case LicenseMode.Registered:
					return rsLicensedMode;

				case LicenseMode.LicenseDamaged:
					return rsLicenseInfoCorrupted + ' ' + rsInsertLicenceKey;

				case LicenseMode.HWIDDoesntMatch:
					return rsHardwareIdDoesntMatch + ' ' + rsInsertLicenceKey;

				default:
					return  "Unknown license mode";
			}
		}

		/// <summary>
		/// Three outcomes: a registered license stops early without trial data; a running trial
		/// sets mode Trial; otherwise mode copies the state, which for a missing license file is
		/// now TrialExpired or TrialInFuture.
		/// </summary>
		public static void Load() {
			_currentLicenseInfo = new HwidLicenseInfoBriteNo();
			string licenseFileName = Path.Combine(ApplicationInfo.CommonDataPath, coLicenseFileName);
			_currentLicenseState = loadLicenseFile(_currentLicenseInfo, licenseFileName, true);
			if (_currentLicenseState == LicenseMode.Registered) {
				_currentLicenseMode = LicenseMode.Registered;
				return;
			} else {

				_currentTrialInfo = new TrialInfo();
				trialInit(_currentTrialInfo, _currentLicenseInfo);

				// check trial
				LicenseMode trialstate;
				// The future check must come first: a start date after now makes days running zero
				// or negative, which would give 60 or more remaining days and pass as a valid
				// trial.
				if (_currentTrialInfo.TrialStartDate > DateTime.Now) {
					trialstate = LicenseMode.TrialInFuture;
				} else if (_currentTrialInfo.RemainingTrialDays <= 0) {
					trialstate = LicenseMode.TrialExpired;
				} else {
					trialstate = LicenseMode.Trial;
				}

				// Only Virgin is replaced, so LicenseDamaged or HWIDDoesntMatch stays visible in
				// CurrentLicenseState even while the trial runs.
				if (_currentLicenseState == LicenseMode.Virgin) {
					_currentLicenseState = trialstate;
				}

				if (trialstate == LicenseMode.Trial) {
					// current license is Trial
					_currentLicenseMode = LicenseMode.Trial;
					return;
				} else {
					_currentLicenseMode = _currentLicenseState;
				}
			}
		}

		/// <summary>
		/// When both copies are missing, now is written to both; when one is missing, the other is
		/// copied into it; when both exist, the earlier date wins and is rewritten to both.
		/// Example: file holds the 10th and XML the 5th, so both become the 5th and the trial
		/// cannot be moved later by changing one copy.
		/// </summary>
		private static void trialInit(TrialInfo trialInfo, HwidLicenseInfoBriteNo licenseInfo) {
			DateTime dtFile = loadTrialDateFromFile(licenseInfo);
			DateTime dtData = loadTrialDateFromDataXml(licenseInfo);
			DateTime dt = DateTime.Now;

			// Firstly, check if both date are undefined
			if (dtFile == TRIAL_DATE_UNKNOWN && dtData == TRIAL_DATE_UNKNOWN) {
				writeTrialDateToFile(dt, licenseInfo);
				writeTrialDateToDataXml(dt, licenseInfo);
				trialInfo.TrialStartDate = dt;
				return;
			}

			// Now one or both dates defined
			if (dtFile == TRIAL_DATE_UNKNOWN) {
				writeTrialDateToFile(dtData, licenseInfo);
				trialInfo.TrialStartDate = dtData;
				return;
			}

			if (dtData == TRIAL_DATE_UNKNOWN) {
				writeTrialDateToDataXml(dtFile, licenseInfo);
				trialInfo.TrialStartDate = dtFile;
				return;
			}

			// all dates defined
			DateTime dtActual = dtFile;
			if (dtData < dtActual) {
				dtActual = dtData;
			}

			// Create new instance in both files
			writeTrialDateToFile(dtActual, licenseInfo);
			writeTrialDateToDataXml(dtActual, licenseInfo);
			trialInfo.TrialStartDate = dtActual;
		}

		/// <summary>
		/// Returns Virgin when the file is absent, Registered when its id matches this PC's
		/// fingerprint or HardwareIDofCurrentPC, HWIDDoesntMatch otherwise, and LicenseDamaged when
		/// loading throws. The flag decides whether a match on HardwareIDofCurrentPC rewrites the
		/// file.
		/// </summary>
		internal static LicenseMode loadLicenseFile(HwidLicenseInfoBriteNo licenseInfo,
                                        string licenseFileFullName, bool aUpdateOldLicense) {
			// check for license file existence
			LicenseMode mode = LicenseMode.Virgin;
			if(File.Exists(licenseFileFullName)) {
                try {
                    licenseInfo.Load(licenseFileFullName);

                    // check hardware id
                    if(licenseInfo.HardwareID != HardwareIDCurrentPC) {
                        if (licenseInfo.HardwareID != licenseInfo.HardwareIDofCurrentPC) {
                            // license has wrong Hardware Id
                            mode = LicenseMode.HWIDDoesntMatch;
                            // Shows both ids side by side with owner and serial so the user can
                            // see which license was rejected.
                            string msg =    rsHardwareIdDoesntMatch + "\r\n\r\n" +
                                            Properties.Resources.LicenseOwner + ": " + licenseInfo.LicenseOwner + "\r\n" +
                                            Properties.Resources.SerialNumber + ": " + licenseInfo.AlrenoSerialNumber + "\r\n" +
                                            Properties.Resources.LicenseHardwareId + ": " + licenseInfo.HardwareID +
                                            "\r\n" + Properties.Resources.ThisPCHwId + ": " + HardwareIDCurrentPC;
                            XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + msg,
                                Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        } else {
                            // license has OldHardwareId = pc fingerprint of something
                            // ... update it to the pc finger print
                            mode = LicenseMode.Registered;
                            // The old id is kept in HardwareIDOldVersion before the fingerprint
                            // replaces it, and the file is saved in place; with the flag false the
                            // file is left untouched.
                            if (aUpdateOldLicense) {
                                // save current hardware id
                                licenseInfo.HardwareIDOldVersion = licenseInfo.HardwareID;
                                // update current hardware id
                                licenseInfo.HardwareID = licenseInfo.HardwareFingerPrintofCurrentPC;
                                licenseInfo.Save(licenseFileFullName);
                            }
                        }
                    } else {
                        // license is OK
                        mode = LicenseMode.Registered;
                    }

                } catch (Exception e) {
                    mode = LicenseMode.LicenseDamaged;
                    XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + e.Message,
                        Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
			}
			return mode;
		}

		#region Trial stuff
		/// <summary>
		/// The file holds the key, an equals sign and an encoded date; the key prefix and
		/// surrounding whitespace are stripped before decoding. Any read or decode error shows a
		/// message and returns the unknown marker, which makes trialInit rewrite the file.
		/// </summary>
		private static DateTime loadTrialDateFromFile(HwidLicenseInfoBriteNo licenseInfo) {
			DateTime dt = TRIAL_DATE_UNKNOWN;
			string licenseFileName = Path.Combine(ApplicationInfo.CommonDataPath, LICENSE_FILE_NAME);
			if (File.Exists(licenseFileName)) {
				// read trial
                string line = "";
				try {
					using (StreamReader sr = new StreamReader(licenseFileName)) {
						line = sr.ReadToEnd();
					}

					line = line.Replace(LICENSE_FILE_KEY + "=", "");
					line = line.Trim();
					dt = licenseInfo.DecodeTrialStartDate(line);
				} catch (Exception e) {
					XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + e.Message,
						Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return dt;
		}

		/// <summary>
		/// Overwrites the file with ASCII text, creating the common data directory first so a fresh
		/// install can write it.
		/// </summary>
		private static void writeTrialDateToFile(DateTime trialDate, HwidLicenseInfoBriteNo licenseInfo) {
			string licenseFileName = Path.Combine(ApplicationInfo.CommonDataPath, LICENSE_FILE_NAME);
			try {
				string line = LICENSE_FILE_KEY + "=" + licenseInfo.EncodeTrialStartDate(trialDate);

				Directory.CreateDirectory(ApplicationInfo.CommonDataPath);
				using (StreamWriter sw = new StreamWriter(licenseFileName, false, System.Text.Encoding.ASCII)) {
					sw.Write(line);
				}
			} catch(Exception e) {
				XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + e.Message,
					Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Looks only at a direct child of the document root with the key element name; a missing
		/// file or element returns the unknown marker.
		/// </summary>
		private static DateTime loadTrialDateFromDataXml(HwidLicenseInfoBriteNo licenseInfo) {
			DateTime dt = TRIAL_DATE_UNKNOWN;
			string fileName = ApplicationDefs.DefaultChartStylesFileName;
			if (File.Exists(fileName)) {
				try {
					XmlDocument doc = new XmlDocument();
					doc.Load(fileName);

					XmlNode node = doc.DocumentElement[LICENSE_XML_ELEMENT];
					if (node != null) { // trial date found
						dt = licenseInfo.DecodeTrialStartDate(node.InnerText);
					}
				} catch (Exception e) {
					XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + e.Message,
						Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			return dt;
		}

		private static void writeTrialDateToDataXml(DateTime trialDate, HwidLicenseInfoBriteNo licenseInfo) {
			// create default chart styles. It will be replaced by the best one later.
			string fileName = ApplicationDefs.DefaultChartStylesFileName;
			try {
				// When the styles file is absent, DefaultChartSettings is loaded and stored first;
				// doc.Load below needs the file to exist and would otherwise throw into the
				// message-box path.
				if (!File.Exists(fileName)) {
					// Let the current fcDefaultChartSettings instance hold
					// the default chart style. The default settings
					// will be replaced with the best settings later.
					DefaultChartSettings.Load();
					DefaultChartSettings.Store();
				}

				XmlDocument doc = new XmlDocument();
				doc.Load(fileName);
		
				XmlNode node = doc.DocumentElement[LICENSE_XML_ELEMENT];
				if (node == null) {
					// element doesn't exist
					node = doc.CreateElement(null, LICENSE_XML_ELEMENT, null);
				}
				node.InnerText = licenseInfo.EncodeTrialStartDate(trialDate);
				// If the element already existed, AppendChild moves it to the end of the root
				// instead of adding a second copy.
				doc.DocumentElement.AppendChild(node);

				doc.Save(fileName);
			} catch(Exception e) {
				XtraMessageBox.Show(Properties.Resources.ErrorCheckingLicense + ": " + e.Message,
					Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion Trial stuff

		#region TrialInfo
		/// <summary>
		/// The constructor's now is only a default; trialInit always overwrites TrialStartDate
		/// during Load.
		/// </summary>
		public class TrialInfo {
			public DateTime TrialStartDate;

			/// <summary>
			/// Truncates toward zero. Example: 59.9 days gives 59 running and 1 remaining, while
			/// 60.0 days gives 0 remaining, which Load treats as expired.
			/// </summary>
			public int TrialDaysRunning { get { return (int)(DateTime.Now - TrialStartDate).TotalDays;} }
			public int RemainingTrialDays { get { return TRIAL_PERIOD - TrialDaysRunning;} }

			public TrialInfo() {
				TrialStartDate = DateTime.Now;
			}
		}
		#endregion TrialInfo
	}
}
