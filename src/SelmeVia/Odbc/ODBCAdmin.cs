using System;
using System.Text;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace SelmeVia.Odbc
{

    /// <summary>
    /// Summary description for ODBCAdmin.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class ODBCAdmin : ODBCBase
    {
#region Operators

        internal ODBCAdmin()
        {}

        //Destructor
        ~ODBCAdmin()
        {
            if (_Handle != IntPtr.Zero)
            {
                ODBCConnection.SQLDisconnect (_Handle);
                ODBCApi.SQLFreeHandle (ODBCHandleType.SQL_HANDLE_DBC, _Handle);
            }
        }

#endregion

#region Resources

        /// <summary>
        /// Resource manager for the localized messages.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals (resourceMan, null))
                {
                    resourceMan = new ResourceManager ("SelmeVia.ODBCApi", typeof (ODBCAdmin).Assembly);
                }
                return (resourceMan);
            }
        }

        /// <summary>
        /// Culture used for the resource lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return (resourceCulture); }
            set { resourceCulture = value; }
        }

        internal static string rsAllocHandleFail
        {
            get { return (ResourceManager.GetString ("AllocHandleFailed")); }
        }

        internal static string rsCallFail
        {
            get { return (ResourceManager.GetString ("FunctionCallFailed")); }
        }

        private static string rsCreDBUnsupDriver
        {
            get { return (ResourceManager.GetString ("CreateDBFailedUnsupporedDriver")); }
        }

        private static string rsCreDSNUnsupDriver
        {
            get { return (ResourceManager.GetString ("CreateDSFailedUnsupporedDriver")); }
        }

        private static string rsDriverNotFound
        {
            get { return (ResourceManager.GetString ("DriverNotFound")); }
        }

#endregion //Resources

#region Properties

        /// <summary>
        /// Returns the installed driver names.
        /// </summary>
        public string[] DriverNames
        {
            get
            {
                //Returned object
                ArrayList _DriverNames = new ArrayList ();

                //Driver description buffer
                StringBuilder _DriverDescription = new StringBuilder (256);

                //Atributes buffer
                char [] _DriverAttributes = new char [256];

                //Get the first driver
                short _DriverDescription_Length_Out;
                short _DriverAttributes_Length_Out;
                ODBCResult _Ret = ODBCApi.SQLDrivers (
                                                      HandleEnv,
                                                      ODBCFetch.SQL_FETCH_FIRST, 
                                                      _DriverDescription, 
                                                      (short)_DriverDescription.Capacity, 
                                                      out _DriverDescription_Length_Out, 
                                                      _DriverAttributes, 
                                                      (short)_DriverAttributes.Length,
                                                      out  _DriverAttributes_Length_Out );

                //Loop for all drivers
                while (_Ret == ODBCResult.SQL_SUCCESS || _Ret == ODBCResult.SQL_SUCCESS_WITH_INFO)
                {
                    _DriverNames.Add (_DriverDescription.ToString ());
                    _Ret = ODBCApi.SQLDrivers ( _HandleEnv,
                                                ODBCFetch.SQL_FETCH_NEXT, 
                                                _DriverDescription, 
                                                (short)_DriverDescription.Capacity, 
                                                out _DriverDescription_Length_Out, 
                                                _DriverAttributes, 
                                                (short)_DriverAttributes.Length,
                                                out  _DriverAttributes_Length_Out );
                }

                //check for error
                if (_Ret < 0)
                    throw new ODBCException (ODBCHandleType.SQL_HANDLE_ENV, _HandleEnv,"SQLDrivers");

                //Return the results
                return ((string[]) _DriverNames.ToArray (Type.GetType ("System.String")));
            }
        }

        /// <summary>
        /// Returns the defined Data Source Names.
        /// </summary>
        public string[] DataSourceNames
        {
            get
            {
                if (_DataSourceNames == null)
                {
                    _DataSourceNames = new List<string> ();

                    //Defined Data Source Name buffer.
                    StringBuilder _DataSourceName = new StringBuilder (256);

                    //Description buffer
                    StringBuilder _Description = new StringBuilder (256);

                    //Get the first Data Source Name.
                    short _DataSourceName_Length_Out;
                    short _Description_Length_Out;
                    ODBCResult _Ret = ODBCApi.SQLDataSources (
                                                              HandleEnv,
                                                              ODBCFetch.SQL_FETCH_FIRST, 
                                                              _DataSourceName, 
                                                              (short)_DataSourceName.Capacity, 
                                                              out _DataSourceName_Length_Out, 
                                                              _Description, 
                                                              (short)_Description.Capacity,
                                                              out _Description_Length_Out);

                    //Loop for all Data Source Names.
                    while (_Ret == ODBCResult.SQL_SUCCESS || _Ret == ODBCResult.SQL_SUCCESS_WITH_INFO)
                    {
                        _DataSourceNames.Add (_DataSourceName.ToString());
                        _Ret = ODBCApi.SQLDataSources (
                                                       HandleEnv,
                                                       ODBCFetch.SQL_FETCH_NEXT, 
                                                       _DataSourceName, 
                                                       (short)_DataSourceName.Capacity, 
                                                       out _DataSourceName_Length_Out, 
                                                       _Description, 
                                                       (short)_Description.Capacity,
                                                       out _Description_Length_Out);
                    }

                    //Check for error
                    if (_Ret < 0)
                        throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _HandleEnv,"SQLDataSources");
                }
                //Return the results
                return (_DataSourceNames.ToArray());
            }//get
        }

        /// <summary>
        /// Connection handle.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                if (_Handle == IntPtr.Zero)
                    //Allocate a connection handle.
                    if (ODBCApi.SQLAllocHandle (ODBCHandleType.SQL_HANDLE_DBC, 
                                                HandleEnv,
                                                out _Handle ) < (int)ODBCResult.SQL_SUCCESS )
                        throw new Exception (rsAllocHandleFail);

                return (_Handle);
            }//get
        }

#endregion //Properties

#region Methods

        /// <summary>
        /// Returns server names available for the specified driver.
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <returns>Server names</returns>
        public string[] GetServerNames (
                                        string aDriver
                                        )
        { 
            //Connection string buffer
            StringBuilder _ConnString = new StringBuilder (256);

            //ConnString length
            short _ConnString_Length_Out = 0;

            //Driver name
            aDriver = "Driver={" + aDriver + '}';

            //End an earlier browse, so that the driver string starts a new one
            ODBCConnection.SQLDisconnect (Handle);

            //Ask for server names
            ODBCResult _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                        aDriver,
                                                        SQL_NTS,
                                                        _ConnString,
                                                        (short)_ConnString.Capacity,
                                                        out _ConnString_Length_Out);

            //Check for error
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLBrowseConnect");

            //We need a bigger buffer?
            if (_Ret == ODBCResult.SQL_NEED_DATA && _ConnString.Capacity <= _ConnString_Length_Out )
            {
                _ConnString.Capacity = _ConnString_Length_Out + 1;
                //The truncated browse is ended before the driver string starts it again
                ODBCConnection.SQLDisconnect (Handle);
                _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                aDriver,
                                                SQL_NTS,
                                                _ConnString,
                                                (short)_ConnString.Capacity,
                                                out _ConnString_Length_Out);

                //Check for error
                if (_Ret < 0)
                    throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _Handle,"SQLBrowseConnect");
            }

            //extract server names
            string _cs = _ConnString.ToString ();
            int _i1 = _cs.IndexOf ("SERVER:");
            if (_i1 == -1) //empty server list
                return (new string[0]);
            _i1 = _cs.IndexOf ('{', _i1);
            int _i2 = _cs.IndexOf ('}', _i1);
            _cs = _cs.Substring ( _i1 + 1, _i2 - _i1 - 1);
            return (_cs.Split (','));
        }

        /// <summary>
        /// Get the available Databases from a partial connection string.
        /// </summary>
        /// <param name="aConnString">Partial connection string</param>
        /// <returns>Returned database names</returns>
        public string[] GetDataBaseNames (
                                          string aConnString
                                          )
        { 
            //Connection string buffer
            StringBuilder _ConnString = new StringBuilder (256);

            //ConnString length
            short _ConnString_Length_Out = 0;

            //Ask for database names
            ODBCResult _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                        aConnString,
                                                        SQL_NTS,
                                                        _ConnString,
                                                        (short)_ConnString.Capacity,
                                                        out _ConnString_Length_Out);

            //Check for error
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLBrowseConnect");

            //We need a bigger buffer?
            if (_Ret == ODBCResult.SQL_NEED_DATA && _ConnString.Capacity <= _ConnString_Length_Out )
            {
                _ConnString.Capacity = _ConnString_Length_Out + 1;
                _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                aConnString,
                                                SQL_NTS,
                                                _ConnString,
                                                (short)_ConnString.Capacity,
                                                out _ConnString_Length_Out);

                //Check for error
                if (_Ret < 0)
                    throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _Handle,"SQLBrowseConnect");
            }

            //extract database names
            string _cs = _ConnString.ToString ();
            int _i1 = _cs.IndexOf ("DATABASE:");
            if (_i1 == -1) //empty database list
                return (new string[0]);
            _i1 = _cs.IndexOf ('{', _i1);
            int _i2 = _cs.IndexOf ('}', _i1);
            _cs = _cs.Substring ( _i1 + 1, _i2 - _i1 - 1);
            return (_cs.Split (','));
        }

        /// <summary>
        /// Retrieves the names of the user or system data sources from the system information.
        /// </summary>
        /// <param name="aSystem">Get the system data sources ?</param>
        /// <returns>Data source names</returns>
        public static string[] GetDataSourceNames (bool aSystem)
        {
            //Data source names table
            List <string> _DataSoueceNames = new List <string> ();

            //Set ODBC config mode
            if (! ODBCApi.SQLSetConfigMode (aSystem? 
                                                        ODBCApi.ODBC_SYSTEM_DSN: 
                                                        ODBCApi.ODBC_USER_DSN))
                //Throw an exception
                throw new ODBCcpException ("SQLSetConfigMode");

            //Get the DSN list
            int _Length = 256;
            char [] _Buffer = null;
            int _Return;

            //Loop for big enough buffer
            while (true)
            {
                //Allocate new buffer.
                _Buffer = new char [_Length];

                //Get the list
                _Return = ODBCApi.SQLGetPrivateProfileString ("ODBC Data Sources", null, "", _Buffer, _Length, "ODBC.INI");

                //Check for failure
                if (ODBCInstallerFailed ())
                    throw new ODBCcpException ("SQLGetPrivateProfileString");

                //Check for big enough buffer
                if (_Return < _Length - 2)
                    break;
                //Double the buffer
                _Length *= 2;
            }

            //Scan the buffer
            int _Start = 0;
            while (true)
            {
                //Get the end of the string
                int _End = Array.IndexOf <char> (_Buffer, '\0', _Start);

                //Check for end of the buffer
                if (_End <= 0 || _End == _Start)
                    break;

                //Add the string to the list.
                _DataSoueceNames.Add (new string (_Buffer, _Start, _End - _Start));

                //Set new start
                _Start = _End + 1;
            }

            //Return the table
            return (_DataSoueceNames.ToArray ());
        }

        /// <summary>
        /// Retrieves the value of the specified data source property from the system information.
        /// </summary>
        /// <param name="aDataSource">Data source name</param>
        /// <param name="aProperty">Data source property name (null for all properties)</param>
        /// <param name="aSystem">Get the system data sources ?</param>
        /// <returns>Data source property value</returns>
        public static string GetDataSourcePropertyValue (string aDataSource, string aProperty, bool aSystem)
        {
            //Set ODBC config mode
            if (! ODBCApi.SQLSetConfigMode (aSystem? 
                                                        ODBCApi.ODBC_SYSTEM_DSN: 
                                                        ODBCApi.ODBC_USER_DSN))
                //Throw an exception
                throw new ODBCcpException ("SQLSetConfigMode");

            //Get the property valye
            int _Length = 256;
            char [] _Buffer = null;
            int _Return = 0;

            //Loop for big enough buffer
            while (true)
            {
                //Allocate new buffer.
                _Buffer = new char [_Length];

                //Get the list
                _Return = ODBCApi.SQLGetPrivateProfileString (aDataSource, aProperty, "", _Buffer, _Length, "ODBC.INI");

                //Check for failure
                if (ODBCInstallerFailed ())
                    throw new ODBCcpException ("SQLGetPrivateProfileString");

                //Check for failed
                if (_Return == 0)
                    return (null); //failed

                //Check for big enough buffer
                if (_Return < _Length - 2)
                    break;
                //Double the buffer
                _Length *= 2;
            }

            //Return the value
            return (new string (_Buffer, 0, _Return));
        }

        private static bool ODBCInstallerFailed ()
        {
            //First get the error code
            StringBuilder _Error = new StringBuilder (256);
            uint pfErrorCode, pcbErrorMsg;

            ODBCResult _ret = ODBCApi.SQLInstallerError (
                                                         1,
                                                         out pfErrorCode,
                                                         _Error,
                                                         (ushort)_Error.Capacity,
                                                         out pcbErrorMsg);
            return (_ret != ODBCResult.SQL_NO_DATA);
        }

        /// <summary>
        /// Returns connection attributes for the specified driver.
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <returns>Returned attributes</returns>
        public KeyValuePair [] GetSQLDriverInfo (
                                                 string aDriver
                                                 )
        { 
            //Connection string buffer
            StringBuilder _ConnString = new StringBuilder (256);

            //ConnString length
            short _ConnString_Length_Out = 0;

            //Driver name
            aDriver = "Driver={" + aDriver + '}';

            //End an earlier browse, so that the driver string starts a new one
            ODBCConnection.SQLDisconnect (Handle);

            //Ask for server names
            ODBCResult _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                        aDriver,
                                                        SQL_NTS,
                                                        _ConnString,
                                                        (short)_ConnString.Capacity,
                                                        out _ConnString_Length_Out);

            //Check for error
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLBrowseConnect");

            //We need a bigger buffer?
            if (_Ret == ODBCResult.SQL_NEED_DATA && _ConnString.Capacity <= _ConnString_Length_Out )
            {
                _ConnString.Capacity = _ConnString_Length_Out + 1;
                //The truncated browse is ended before the driver string starts it again
                ODBCConnection.SQLDisconnect (Handle);
                _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                aDriver,
                                                SQL_NTS,
                                                _ConnString,
                                                (short)_ConnString.Capacity,
                                                out _ConnString_Length_Out);

                //Check for error
                if (_Ret < 0)
                    throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _Handle,"SQLBrowseConnect");
            }

            //extract connection attributes.
            string _cs = _ConnString.ToString ();
            string[] _CSEntries = _cs.Split (';');

            //Create result object
            List <KeyValuePair> _C = new List <KeyValuePair> ();
            foreach (string _CSEntry in _CSEntries)
            {
                string [] _CSEntryParts = _CSEntry.Split ('=');
                _C.Add (new KeyValuePair (_CSEntryParts [0], _CSEntryParts [1]));
            }

            //Return the results
            return (_C.ToArray ());
        }

        /// <summary>
        /// Returns driver name attributes for the specified driver.
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <returns>Returned attributes</returns>
        public KeyValuePair [] GetDriverAttributes (
                                                    string aDriver
                                                    )
        { 
            //Driver description buffer
            StringBuilder _DriverDescription = new StringBuilder (256);

            //Atributes buffer
            char [] _DriverAttributes = new char [256];

            //Get the first driver
            short _DriverDescription_Length_Out = 0;
            short _DriverAttributes_Length_Out = 0;
            ODBCResult _Ret = ODBCApi.SQLDrivers (
                                                  HandleEnv,
                                                  ODBCFetch.SQL_FETCH_FIRST, 
                                                  _DriverDescription, 
                                                  (short)_DriverDescription.Capacity, 
                                                  out _DriverDescription_Length_Out, 
                                                  _DriverAttributes, 
                                                  (short)_DriverAttributes.Length,
                                                  out  _DriverAttributes_Length_Out );

            //Loop for all drivers
            while (_Ret == ODBCResult.SQL_SUCCESS || _Ret == ODBCResult.SQL_SUCCESS_WITH_INFO)
            {
                //Check for the searched driver
                if (_DriverDescription.ToString () == aDriver)
                {
                    //It's a match, get atributes and exit
                    List <KeyValuePair> _Info = new List <KeyValuePair> ();
                    string _AtrString = (new string (_DriverAttributes, 0, Math.Min (_DriverAttributes_Length_Out, _DriverAttributes.Length)));
                    string[] _CSEntries = _AtrString.Split (new Char [1]{'\0'}, StringSplitOptions.RemoveEmptyEntries );
                    foreach (string _CSEntry in _CSEntries)
                    {
                        string [] _CSEntryParts = _CSEntry.Split ('=');
                        _Info.Add (new KeyValuePair (_CSEntryParts [0], _CSEntryParts [1]));
                    }

                    //Return the results
                    return (_Info.ToArray ());
                }
                else
                {
                    _Ret = ODBCApi.SQLDrivers ( 
                                               _HandleEnv,
                                               ODBCFetch.SQL_FETCH_NEXT, 
                                               _DriverDescription, 
                                               (short)_DriverDescription.Capacity, 
                                               out _DriverDescription_Length_Out, 
                                               _DriverAttributes, 
                                               (short)_DriverAttributes.Length,
                                               out  _DriverAttributes_Length_Out );
                }
            }

            //check for error or driver not found
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _HandleEnv,"SQLDrivers");

            throw new Exception  (rsDriverNotFound);
        }

        /// <summary>
        /// Browse the SQL server names available for connection (Windows authentication method).
        /// </summary>
        /// <param name="aConnString">Connection string</param>
        /// <returns>Server names</returns>
        public string[] BrowseConnect (
                                       string aConnString
                                       )
        { 
            //Connection string buffer
            StringBuilder _ConnString = new StringBuilder (256);

            //ConnString length
            short _ConnString_Length_Out = 0;

            //Initialize browse connect
            ODBCResult _Ret = ODBCApi.SQLSetConnectAttr (
                                                         Handle,
                                                         ODBCConnectAttr.SQL_COPT_SS_BROWSE_CONNECT,
                                                         ODBCConnectAttrVal.SQL_MORE_INFO_YES,
                                                         0);
            if (_Ret < 0)
                throw new ODBCException (ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLSetConnectAttr");

            _Ret = ODBCApi.SQLSetConnectAttr (
                                              Handle,
                                              ODBCConnectAttr.SQL_COPT_SS_BROWSE_SERVER,
                                              "",
                                              0);
            if (_Ret < 0)
                throw new ODBCException (ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLSetConnectAttr");

            //Ask for server names
            _Ret = ODBCResult.SQL_ERROR;
            _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                             "Driver={SQL server}",
                                             SQL_NTS,
                                             _ConnString,
                                             (short)_ConnString.Capacity,
                                             out _ConnString_Length_Out);

            //Check for error
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLBrowseConnect");

            _ConnString.Capacity = 256;
            _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                             "Server=dbserver.example;Trusted_Connection=yes;",
                                             SQL_NTS,
                                             _ConnString,
                                             (short)_ConnString.Capacity,
                                             out _ConnString_Length_Out);

            //Check for error
            if (_Ret < 0)
                throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle,"SQLBrowseConnect");

            //We need a bigger buffer?
            if (_Ret == ODBCResult.SQL_NEED_DATA && _ConnString.Capacity <= _ConnString_Length_Out )
            {
                _ConnString.Capacity = _ConnString_Length_Out + 1;
                _Ret = ODBCApi.SQLBrowseConnect (Handle, 
                                                 aConnString,
                                                 SQL_NTS,
                                                 _ConnString,
                                                 (short)_ConnString.Capacity,
                                                 out _ConnString_Length_Out);

                //Check for error
                if (_Ret < 0)
                    throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV, _Handle,"SQLBrowseConnect");
            }

            //extract server names
            string _cs = _ConnString.ToString ();
            int _i1 = _cs.IndexOf ("SERVER:");
            if (_i1 == -1) //empty server list
                return (new string[0]);
            _i1 = _cs.IndexOf ('{', _i1);
            int _i2 = _cs.IndexOf ('}', _i1);
            _cs = _cs.Substring ( _i1 + 1, _i2 - _i1 - 1);

            return (_cs.Split (','));
        }

		/// <summary>
		/// Determines whether an ODBC driver is installed.
		/// </summary>
		/// <param name="aDriver">Driver name</param>
		/// <returns>Is the driver installed ?</returns>
		public bool IsDriverInstalled (
			                          string aDriver
			                          )
		{
			//Installed drivers list
			short _LenOut;

			//Loop with growing buffer
			short _Length = 512;
			char[] _DriverList = null;
			do
			{
				//Increse buffer length
				_Length *= 2;

                ////Allocate buffer.
                _DriverList = new char [_Length];

                //Get the list
				if (! ODBCApi.SQLGetInstalledDrivers(_DriverList, _Length, out _LenOut ))
					throw new ODBCException  (ODBCHandleType.SQL_HANDLE_ENV, _Handle,"SQLGetInstalledDrivers");

			}
			while (_LenOut >= _Length - 1);

			//Find our driver
			string[] _Drivers = new string(_DriverList).Split('\0');

			foreach (string driver in _Drivers)
            {
				if (String.Compare (driver, aDriver, true) == 0)
					return true;
            }//foreach

			return (false);
		}

        /// <summary>
        /// Create a new Microsoft Access database
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDBpath">The database path</param>
        public static void CreateDataBase (string aDriver, string aDBpath)
        {
            //Pass the work to the w form webrsion
            CreateDataBase (null, aDriver, aDBpath);
        }

        /// <summary>
        /// Create a new Microsoft Access database
        /// </summary>
        /// <param name="aForm">Calling form</param>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDBpath">The database path</param>
        public static void CreateDataBase (Form aForm, string aDriver, string aDBpath)
        {
            //Internal function to proceed when aDriver is a valid driver name.
            void proceed ()
            {
                //Create database string
                if (! aDBpath.StartsWith ("CREATE_DB", StringComparison.OrdinalIgnoreCase))
                    aDBpath = "CREATE_DB=\"" + aDBpath + '"';
                aDBpath += '\0';

                //Create the data base
                if (!ODBCApi.SQLConfigDataSource (aForm == null ? IntPtr.Zero: aForm.Handle, 
                                                  ODBCConfigDSN.ODBC_ADD_DSN,
                                                  aDriver,
                                                  aDBpath ))
                    throw new ODBCcpException ("SQLConfigDataSource");
            }

            if (aDriver.Contains ("(*.mdb)" ))
                proceed ();
            else if (aDriver.Contains ("(*.mdb, *.accdb)"))
                proceed ();
            else
                throw new Exception (rsCreDBUnsupDriver);
        }

		/// <summary>
		/// Create a new Data Source Name using default driver, Name and Description.
		/// </summary>
		/// <returns>false when the user has pressed 'cancel'.</returns>
		public static bool CreateDataSource ()
		{
			return (CreateDataSource (Form.ActiveForm, null));
		}

		/// <summary>
		/// Create a new Data Source Name using default driver, Name and Description.
		/// </summary>
		/// <param name="aForm">The owner form</param>
		/// <returns>false when the user has pressed 'cancel'.</returns>
		public static bool CreateDataSource (
			                                Form aForm
			                                )
		{
			return (CreateDataSource (aForm, null));
		}

		/// <summary>
		/// Create a new Data Source Name and popup a window for editing it.
		/// </summary>
        /// <param name="aForm">The owner form</param>
		/// <param name="aDSN">The default DSN</param>
		/// <returns>false when the user has pressed 'cancel'.</returns>
		public static bool CreateDataSource (
                                            Form aForm,
                                            string aDSN)
		{
            if (ODBCApi.SQLCreateDataSource(aForm == null? IntPtr.Zero: aForm.Handle, aDSN))
                return true;  //Yes !

			StringBuilder _Error = new StringBuilder (256);
			uint _ErrorCode = 0;

			//Get the failure reason
			ODBCApi.SQLInstallerError (1, out _ErrorCode, _Error, (ushort)_Error.Capacity, out _);

			if (_ErrorCode == (int)ODBCApi.ODBC_ERROR_USER_CANCELED)
				return (false); //The user has pressed Cancel at driver's window

            //Create an exception
			throw new ODBCcpException ("SQLCreateDataSource");
		}

        /// <summary>
        /// Create a data source using specified driver, parameters and mode (using default owner form).
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDSN">Data source name</param>
        /// <param name="aDBpath">DSN path</param>
        /// <param name="aSystem">Create system DSN or user DSN?</param>
        public static void CreateDataSource (
                                            string aDriver,
                                            string aDSN,
                                            string aDBpath,
                                            bool aSystem
                                            )
        {
            CreateDataSource (null, aDriver, aDSN, aDBpath, aSystem);
        }

        /// <summary>
        /// Create a data source using specified driver, parameters and mode (using default owner form).
        /// </summary>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDSNpars">DSN parameters</param>
        /// <param name="aSystem">Create system DSN or user DSN?</param>
        public static void CreateDataSource (
                                            string aDriver,
                                            string[] aDSNpars,
                                            bool aSystem
                                            )
        {
            CreateDataSource (null, aDriver, aDSNpars, aSystem);
        }

        /// <summary>
        /// Create a data source, using an array of driver attributes
        /// </summary>
        /// <param name="aForm">Calling form</param>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDSNpars">Driver attributes array</param>
        /// <param name="aSystem">Create user or system DSN?</param>
        public static void CreateDataSource (
                                            Form aForm,
                                            string aDriver,
                                            string[] aDSNpars,
                                            bool aSystem
                                            )
        {
            //Form the attribute string
            string _DSNpars = "";
            foreach (string _Par in aDSNpars)
                _DSNpars += _Par + '\0';

            //Add the final '\0'
            _DSNpars += '\0';

            //Now perform the creation
            if (!ODBCApi.SQLConfigDataSource (aForm==null? IntPtr.Zero: aForm.Handle,
                                              aSystem? ODBCConfigDSN.ODBC_ADD_SYS_DSN: ODBCConfigDSN.ODBC_ADD_DSN,
                                              aDriver,
                                              _DSNpars))
                //An exception is thrown
                throw new ODBCcpException ("SQLConfigDataSource");
        }

        /// <summary>
        /// Create a data source using specified driver, parameters, mode and owner form
        /// </summary>
        /// <param name="aForm">Owner form</param>
        /// <param name="aDriver">Driver name</param>
        /// <param name="aDSN">Data source name</param>
        /// <param name="aDBpath">DSN path</param>
        /// <param name="aSystem">Create system DSN or user DSN?</param>
        public static void CreateDataSource (
                                            Form aForm,
                                            string aDriver,
                                            string aDSN,
                                            string aDBpath,
                                            bool aSystem
                                            )
        {
            //Internal function to proceed when aDriver is a valid driver name.
            void proceed ()
            {
                //Form the DSN parameters
                string _DSNpars = "DSN=" + aDSN + "\0DBQ=" + aDBpath + '\0';

                //Now perform the creation
                if (!ODBCApi.SQLConfigDataSource (aForm == null ? IntPtr.Zero: aForm.Handle,
                                                 aSystem? ODBCConfigDSN.ODBC_ADD_SYS_DSN: ODBCConfigDSN.ODBC_ADD_DSN,
                                                 aDriver,
                                                 _DSNpars))
                    //An exception is thrown
                    throw new ODBCcpException ("SQLConfigDataSource");
            }

            if (aDriver.Contains ("(*.mdb)" ))
                proceed ();
            else if (aDriver.Contains ("(*.mdb, *.accdb)"))
                proceed ();
            else
                throw new Exception (rsCreDSNUnsupDriver);
        }
#endregion //Methods

#region Data

        //Null-terminated string length marker
        private const short SQL_NTS = -3;

        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        private List<string> _DataSourceNames;
        
        protected IntPtr _Handle = IntPtr.Zero;

#endregion //Data
    }
}
