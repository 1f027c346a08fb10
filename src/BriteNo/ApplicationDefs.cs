/*
 * Central place for the program's folder and file locations. Fixed names are joined to
 * ApplicationInfo.CommonDataPath to give the data, log and configuration folders and the XML
 * settings files inside them. The configuration folder is created on first use and its path
 * cached, so each configuration-file property makes sure that folder exists before it returns a
 * path. Other lazily cached properties find the install and data folders of a LORMETOWin 3
 * installation through its INI file, and derive a master passcode from the licence serial number.
 */
using System;

using System.IO;
using SelmeVia;


namespace BriteNo
{
    public static class ApplicationDefs
    {
        public const string coDataSubfolder = "data";
        public const string coLogsSubfolder = "Logs";
        public const string coConfigurationSubfolder = "configuration";
        public const string coUnitDesctiptionsFileName = "Units40014.xml";
        public const string coModemsFileName = "Modems.xml";
        public const string coLoggerAddressFileName = "StoredLoggers.xml";
        public const string coApplicationOptionsFileName = "Options.xml";
        public const string coOnLineMonitorSettingsFileName = "OnLineMonitorSettings.xml";
        public const string coDefaultChartStylesFileName = "DefaultChartSettings.xml";
        public const string coUserSettingsFileName = "UserSettings.xml";

        public const string coOriginalDatabase = "DLWIN.MDB";

        public const string coAutoDownloadLogFileName = "auto-download.txt";

        const string coDLWIN_INI = "CDLWIN.INI";
        const string coWINDOWS_DIR = "c:\\Windows";
        public const string APPLICATION_NAME = "LORMETOWin 4.0";

        static string _ConfigurationPath = null; // because we don't want to create the folder until needed

        /// <summary>
        /// Caches for the properties below: null means not computed yet, while "" is a computed
        /// result meaning nothing was found.
        /// </summary>
        static string _OriginalAppPath = null;
        static string _OriginalDataPath = null;

        /// <summary>
        /// Public, so a value assigned here from outside is returned by MasterPasscode instead of
        /// the one derived from the serial number.
        /// </summary>
        public static string _MasterPasscode = null;

        /// <summary>
        /// Computed on every read and, unlike ConfigurationPath, this does not create the folder.
        /// </summary>
        public static string DefaultDataPath
        {
            get
            {
                return Path.Combine(ApplicationInfo.CommonDataPath, coDataSubfolder);
            }
        }

        /// <summary>
        /// Not created here; AutoDownloadLogFileName builds on this path, so the folder must exist
        /// before that log can be written.
        /// </summary>
        public static string LogsPath
        {
            get
            {
                return Path.Combine(ApplicationInfo.CommonDataPath, coLogsSubfolder);
            }
        }

        public static string ConfigurationPath
        {
            get
            {
                if (_ConfigurationPath == null)
                {
                    string s = Path.Combine(ApplicationInfo.CommonDataPath, coConfigurationSubfolder);
                    // CreateDirectory succeeds without change when the folder already exists; if
                    // it throws, the cache stays null and the next read tries again.
                    Directory.CreateDirectory(s);
                    _ConfigurationPath = s;
                }
                return _ConfigurationPath;
            }
        }


        /// <summary>
        /// Each configuration-file property goes through ConfigurationPath, so reading any of them
        /// creates the configuration folder the first time.
        /// </summary>
        public static string UserSettingsPath
        {
            get
            {
                return Path.Combine(ConfigurationPath, coUserSettingsFileName);
            }
        }

        public static string UnitDefinitionsFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coUnitDesctiptionsFileName);
            }
        }

        public static string ModemsFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coModemsFileName);
            }
        }

        public static string LoggerAddressesFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coLoggerAddressFileName);
            }
        }

        public static string AutoDownloadLogFileName
        {
            get
            {
                return Path.Combine(LogsPath, coAutoDownloadLogFileName);
            }
        }

        public static string ApplicationOptionsFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coApplicationOptionsFileName);
            }
        }

        public static string OnLineMonitorSettingsFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coOnLineMonitorSettingsFileName);
            }
        }

        public static string DefaultChartStylesFileName
        {
            get
            {
                return Path.Combine(ConfigurationPath, coDefaultChartStylesFileName);
            }
        }

        /// <summary>
        /// Install folder of the earlier LORMETOWin 3 program, read from CDLWIN.INI. The result is
        /// "" when it is not found. It is cached after the first read, including an empty result.
        /// </summary>
        public static string OriginalAppPath
        {
            get
            {
                if (_OriginalAppPath == null)
                {
                    // Set before the lookup so a missing INI file or key is also cached as "" and
                    // later reads skip the file checks.
                    _OriginalAppPath = "";

                    bool isLORMETOWin3Installed = false;
                    // The parent of the system directory is the Windows folder, for example
                    // C:\Windows\System32 gives C:\Windows.
                    // Mono has no system directory (""); the fixed c:\Windows folder is then the one tried.
                    string s = Environment.SystemDirectory != "" ? Path.GetDirectoryName(Environment.SystemDirectory) : coWINDOWS_DIR;
                    string s2;

                    s2 = Path.Combine(s, coDLWIN_INI);
                    if (File.Exists(s2))
                    {
                        isLORMETOWin3Installed = true;
                    }
                    else if (String.Compare(s, coWINDOWS_DIR) != 0)
                    {
                        // The fallback is tried only when the derived Windows folder is not
                        // exactly the string c:\Windows, because String.Compare here is
                        // case-sensitive.
                        s2 = Path.Combine(coWINDOWS_DIR, coDLWIN_INI);
                        if (File.Exists(s2))
                        {
                            isLORMETOWin3Installed = true;
                        }
                    }

                    if (isLORMETOWin3Installed)
                    {
                        // s2 still holds the path that passed File.Exists, from whichever of the
                        // two checks succeeded.
                        IniFile ini = new IniFile(s2);

                        string v = ini["Install", "File1"];
                        if (v != null)
                        {
                            // File1 holds a comma-separated list whose first item is taken as the
                            // install folder; for example, "D:\Prog,x" gives "D:\Prog". A missing
                            // key leaves the result as "".
                            string[] files = v.Split(',');
                            if (files.Length > 0)
                            {
                                _OriginalAppPath = files[0];
                            }
                        }
                    }
                }
                return _OriginalAppPath;
            }
        }



        public static string OriginalDataPath
        {
            get
            {
                if (_OriginalDataPath == null)
                {
                    _OriginalDataPath = "";
                    // Reading OriginalAppPath runs its INI lookup if it has not run yet, and that
                    // also fills _OriginalAppPath for the next line.
                    if (OriginalAppPath != "")
                    {
                        _OriginalDataPath = Path.Combine(_OriginalAppPath, "DATA");
                    }
                }
                return _OriginalDataPath;
            }
        }

        public static string MasterPasscode
        {
            get
            {
                // The result is cached, so a serial number that changes after the first read is
                // not picked up unless _MasterPasscode is reset to null.
                if (_MasterPasscode == null)
                {
                    // A serial shorter than 11 characters cannot supply the characters at
                    // positions 5 to 10, so a fixed eight-character code is used instead.
                    if (String.IsNullOrEmpty(LicenseInfo.SerialNumber) || (LicenseInfo.SerialNumber.Length < 11))
                    {
                        _MasterPasscode = "00000000";
                    }
                    else
                    {
                        // Takes the six characters at positions 5 to 10 and puts "00" in front,
                        // giving eight characters, the same length as the fallback.
                        _MasterPasscode = "00" + LicenseInfo.SerialNumber.Substring(5, 6);
                    }
                }
                return _MasterPasscode;
            }
        }
    }
}
