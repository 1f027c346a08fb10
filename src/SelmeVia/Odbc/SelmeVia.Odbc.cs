/*
 * Calls the ODBC driver manager (odbc32.dll) and installer (odbccp32.dll) through P/Invoke.
 * ODBCApi declares the native entry points. ODBCConnection allocates its connection handle on
 * first use, under the HandleEnv environment handle it inherits from ODBCBase, and connects
 * through SQLDriverConnect. Failed calls become ODBCException, which copies every diagnostic
 * record from the failing handle, or ODBCcpException, which copies the installer's error queue.
 * Both are built right after the failing call, because ODBC discards a handle's diagnostics on the
 * next call that uses that handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SelmeVia.Odbc
{
	#region ODBCException

	/// <summary>
	/// One diagnostic record: the SQLSTATE code, the driver's native error number and its message
	/// text.
	/// </summary>
	public class ODBCDiagRec
	{
		public String SQLState;
		public int NativeError;
		public String MessageText;
		public ODBCDiagRec(String aSQLState, int aNativeError, String aMessageText)
		{
			SQLState = aSQLState;
			NativeError = aNativeError;
			MessageText = aMessageText;
		}
	}

	public class ODBCException : Exception
	{
		protected String _Function = "";
		/// <summary>
		/// Filled once in the constructor and never changed afterwards.
		/// </summary>
		protected List<ODBCDiagRec> _DiagRecs;
		public ODBCDiagRec[] DiagRecs
		{
			get
			{
				// ToArray returns a copy, so callers cannot change the stored records.
				return _DiagRecs.ToArray();
			}
		}

		public String Function
		{
			get
			{
				return _Function;
			}
		}
        
		/// <summary>
		/// Must run before any other ODBC call on Handle. Otherwise the records read would belong
		/// to that later call.
		/// </summary>
		public ODBCException(ODBCHandleType HandleType, IntPtr Handle, String aFunction)
		{
			_Function = aFunction;
			_DiagRecs = new List<ODBCDiagRec>();
			// Ten characters leave room for the five-character SQLSTATE plus a terminator.
			// SQLGetDiagRec is imported without a CharSet, so these buffers are marshalled as
			// ANSI.
			StringBuilder Sqlstate = new StringBuilder(10);
			StringBuilder MessageText = new StringBuilder(256);
			int aNativeError;
			short StringLengthPtr;
			// Records are numbered from 1. Any result other than SQL_SUCCESS or
			// SQL_SUCCESS_WITH_INFO ends the loop, normally SQL_NO_DATA after the last record.
			short RecNumber = 1;
			ODBCResult DiagResult;
			while ((DiagResult = ODBCApi.SQLGetDiagRec(HandleType, Handle, RecNumber, Sqlstate, out aNativeError, MessageText, (short)MessageText.Capacity, out StringLengthPtr)) == ODBCResult.SQL_SUCCESS || DiagResult == ODBCResult.SQL_SUCCESS_WITH_INFO)
			{
				// A truncated message is signalled by SUCCESS_WITH_INFO with a reported length at
				// or above the buffer. The buffer grows to length + 1 and continue re-reads the
				// same RecNumber. Example: a 300-character message first fails against 256, then
				// fits in 301.
				if (DiagResult == ODBCResult.SQL_SUCCESS_WITH_INFO && StringLengthPtr >= MessageText.Capacity)
				{
					MessageText.Capacity = StringLengthPtr + 1;
					continue;
				}
				_DiagRecs.Add(new ODBCDiagRec(Sqlstate.ToString(), aNativeError, MessageText.ToString()));
				RecNumber++;
			}
		}
        
		public override string Message
		{
			get
			{
				// Starts from ODBCAdmin.rsCallFail with the function name. Each record is appended
				// as "text (SQLSTATE)". Line breaks are added only when there are two or more
				// records, so a single record stays on the first line.
				String result = String.Format(ODBCAdmin.rsCallFail, _Function);
				if (_DiagRecs != null)
					foreach (ODBCDiagRec r in _DiagRecs)
					{
						if (_DiagRecs.Count > 1)
							result += "\r\n";
						result += r.MessageText+" ("+r.SQLState+")";
					}
				return result;
			}
		}
	}
	
	/// <summary>
	/// The installer functions in odbccp32.dll report failures through a numbered error queue read
	/// with SQLInstallerError, not through handle diagnostics. That is why this exception takes
	/// only the function name.
	/// </summary>
	public class ODBCcpException : Exception
	{
		protected String _Function = "";
		protected List<uint> _ErrorCodes;
		protected List<String> _ErrorMessages;
		/// <summary>
		/// Fixed English format, unlike ODBCException, which reads its format from ODBCAdmin.
		/// </summary>
		private static string rsCallFail { get { return "Function {0} call failed: "; } }

		public String Function
		{
			get
			{
				return _Function;
			}
		}
		public int ErrorCount
		{
			get
			{
				return _ErrorCodes.Count;
			}
		}
		public uint[] ErrorCodes
		{
			get
			{
				return _ErrorCodes.ToArray();
			}
		}
		public String[] ErrorMessages
		{
			get
			{
				return _ErrorMessages.ToArray();
			}
		}
        
		public ODBCcpException(String aFunction)
		{
			uint ErrorCode;
			uint BufferSize;
			_Function = aFunction;
			_ErrorCodes = new List<uint>();
			_ErrorMessages = new List<String>();
			StringBuilder ErrorMsg = new StringBuilder(256);
			// Queue entries are numbered from 1. The number advances only after a message has been
			// read whole.
			ushort Error = 1;
			ODBCResult result;
			while (true)
			{
				// SUCCESS_WITH_INFO means the message was truncated. The buffer grows to the
				// reported length plus one and the same entry is read again. Any other result,
				// normally SQL_NO_DATA after the last entry, ends the loop.
				result = ODBCApi.SQLInstallerError(Error, out ErrorCode, ErrorMsg, (ushort)ErrorMsg.Capacity, out BufferSize);
				if (result == ODBCResult.SQL_SUCCESS)
				{
					_ErrorCodes.Add(ErrorCode);
					_ErrorMessages.Add(ErrorMsg.ToString());
					Error++;
				}
				else if (result == ODBCResult.SQL_SUCCESS_WITH_INFO)
					ErrorMsg.Capacity = (int)BufferSize + 1;
				else
					break;
			}
		}
        
		public override string Message
		{
			get
			{
				String result = String.Format(rsCallFail, _Function);
				for (int i = 0; i < _ErrorCodes.Count; i++)
				{
					if (_ErrorCodes.Count > 1)
						result += "\r\n";
					// ErrorCodes and ErrorMessages are filled together, so index i matches in both
					// lists.
					result += _ErrorMessages[i]+" ("+_ErrorCodes[i]+")";
				}
				return result;
			}
		}
	}

	#endregion

	#region ODBC basic objects

	/// <summary>
	/// Read-only key and untyped value, fixed at construction. The plain name refers to this class.
	/// The generic System.Collections.Generic.KeyValuePair&lt;,&gt; is a separate type.
	/// </summary>
	public class KeyValuePair
	{
		protected String _Key;
		public String Key
		{
			get
			{
				return _Key;
			}
		}
		protected Object _Value;
		public Object Value
		{
			get
			{
				return _Value;
			}
		}
		public KeyValuePair(String aKey, Object aValue)
		{
			_Key = aKey;
			_Value = aValue;
		}
	}

	#endregion

	public class ODBCApi
	{
		/// <summary>
		/// Installer error codes as returned by SQLInstallerError, and so as found in
		/// ODBCcpException.ErrorCodes.
		/// </summary>
		public const uint ODBC_ERROR_GENERAL_ERR = 1;
		public const uint ODBC_ERROR_INVALID_BUFF_LEN = 2;
		public const uint ODBC_ERROR_INVALID_HWND = 3;
		public const uint ODBC_ERROR_INVALID_STR = 4;
		public const uint ODBC_ERROR_INVALID_REQUEST_TYPE = 5;
		public const uint ODBC_ERROR_COMPONENT_NOT_FOUND = 6;
		public const uint ODBC_ERROR_INVALID_NAME = 7;
		public const uint ODBC_ERROR_INVALID_KEYWORD_VALUE = 8;
		public const uint ODBC_ERROR_INVALID_DSN = 9;
		public const uint ODBC_ERROR_INVALID_INF = 10;
		public const uint ODBC_ERROR_REQUEST_FAILED = 11;
		public const uint ODBC_ERROR_INVALID_PATH = 12;
		public const uint ODBC_ERROR_LOAD_LIB_FAILED = 13;
		public const uint ODBC_ERROR_INVALID_PARAM_SEQUENCE = 14;
		public const uint ODBC_ERROR_INVALID_LOG_FILE = 15;
		public const uint ODBC_ERROR_USER_CANCELED = 16;
		public const uint ODBC_ERROR_USAGE_UPDATE_FAILED = 17;
		public const uint ODBC_ERROR_CREATE_DSN_FAILED = 18;
		public const uint ODBC_ERROR_WRITING_SYSINFO_FAILED = 19;
		public const uint ODBC_ERROR_REMOVE_DSN_FAILED = 20;
		public const uint ODBC_ERROR_OUT_OF_MEM = 21;
		public const uint ODBC_ERROR_OUTPUT_STRING_TRUNCATED = 22;
		/// <summary>
		/// Configuration modes for SQLSetConfigMode, choosing user DSNs, system DSNs or both.
		/// </summary>
		internal const uint ODBC_BOTH_DSN = 0;
		internal const uint ODBC_USER_DSN = 1;
		internal const uint ODBC_SYSTEM_DSN = 2;
		/// <summary>
		/// Passed as a string length, this tells ODBC the string is null-terminated and should be
		/// measured by the driver.
		/// </summary>
		public const short SQL_NTS = -3;

		#region DLL Import

		/// <summary>
		/// Functions that take no strings are imported by their plain names. Those that do take
		/// strings use the W entry points with CharSet.Unicode, so lengths count characters.
		/// </summary>
		[DllImport("odbc32.dll", EntryPoint = "SQLAllocHandle")]
		public static extern ODBCResult SQLAllocHandle(
			ODBCHandleType HandleType,
			IntPtr InputHandle, // SQLHANDLE
			out IntPtr OutputHandlePtr);

		[DllImport("odbc32.dll", EntryPoint = "SQLBrowseConnectW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLBrowseConnect(IntPtr ConnectionHandle, // SQLHDBC
			String InConnectionString, // SQLWCHAR *
			short StringLength1, // SQLSMALLINT
			StringBuilder OutConnectionString, // SQLWCHAR *
			short BufferLength, // SQLSMALLINT
			out short StringLength2Ptr); // SQLSMALLINT *

		[DllImport("odbc32.dll", EntryPoint = "SQLDataSourcesW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLDataSources(IntPtr EnvironmentHandle, // SQLHENV
			ODBCFetch Direction, // SQLUSMALLINT
			StringBuilder ServerName, // SQLWCHAR *
			short BufferLength1, // SQLSMALLINT
			out short NameLength1Ptr, // SQLSMALLINT *
			StringBuilder Description, // SQLWCHAR *
			short BufferLength2, // SQLSMALLINT
			out short NameLength2Ptr); // SQLSMALLINT *

		[DllImport("odbc32.dll", EntryPoint = "SQLDriverConnectW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLDriverConnect(
			IntPtr ConnectionHandle, // SQLHDBC
			IntPtr WindowHandle, // SQLHWND
			String InConnectionString, // SQLWCHAR *
			short StringLength1, // SQLSMALLINT
			StringBuilder OutConnectionString, // SQLWCHAR *
			short BufferLength, // SQLSMALLINT
			out short StringLength2Ptr, // SQLSMALLINT *
			ODBCDrvCompl DriverCompletion); // SQLUSMALLINT

		[DllImport("odbc32.dll", EntryPoint = "SQLDriversW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLDrivers(
			IntPtr EnvironmentHandle, // SQLHENV
			ODBCFetch Direction, // SQLUSMALLINT
			StringBuilder DriverDescription, // SQLWCHAR *
			short BufferLength1, // SQLSMALLINT
			out short DescriptionLengthPtr, // SQLSMALLINT *
			StringBuilder DriverAttributes, // SQLWCHAR *
			short BufferLength2, // SQLSMALLINT
			out short AttributesLengthPtr); // SQLSMALLINT *

		/// <summary>
		/// The attributes come back as null-separated keyword=value pairs ending in a double null.
		/// A char[] keeps all of them, while a StringBuilder would end at the first null.
		/// </summary>
		[DllImport("odbc32.dll", EntryPoint = "SQLDriversW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLDrivers(
			IntPtr EnvironmentHandle, // SQLHENV
			ODBCFetch Direction, // SQLUSMALLINT
			StringBuilder DriverDescription, // SQLWCHAR *
			short BufferLength1, // SQLSMALLINT
			out short DescriptionLengthPtr, // SQLSMALLINT *
			char[] DriverAttributes, // SQLWCHAR *
			short BufferLength2, // SQLSMALLINT
			out short AttributesLengthPtr); // SQLSMALLINT *

		[DllImport("odbc32.dll", EntryPoint = "SQLFreeHandle")]
		public static extern ODBCResult SQLFreeHandle(ODBCHandleType HandleType, // SQLSMALLINT
			IntPtr Handle); // SQLHANDLE

		[DllImport("odbc32.dll", EntryPoint = "SQLGetDiagRec")]
		public static extern ODBCResult SQLGetDiagRec(ODBCHandleType HandleType, // SQLSMALLINT
			IntPtr Handle, // SQLHANDLE
			short RecNumber, // SQLSMALLINT
			StringBuilder Sqlstate, // SQLCHAR *
			out int NativeErrorPtr, // SQLINTEGER *
			StringBuilder MessageText, // SQLCHAR *
			short BufferLength, // SQLSMALLINT
			out short TextLengthPtr); // SQLSMALLINT *

		[DllImport("odbc32.dll", EntryPoint = "SQLGetInfoW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLGetInfo(IntPtr ConnectionHandle, // SQLHDBC
			ODBCInfoType InfoType, // SQLUSMALLINT
			StringBuilder InfoValuePtr, // SQLPOINTER
			short BufferLength, // SQLSMALLINT
			out short StringLengthPtr); // SQLSMALLINT *

		/// <summary>
		/// ANSI overload for numeric info types. The value lands in a uint, and IntPtr.Zero is
		/// passed because no returned length is needed. SupportBatches calls it with BufferLength
		/// 4.
		/// </summary>
		[DllImport("odbc32.dll", EntryPoint = "SQLGetInfo")]
		public static extern ODBCResult SQLGetInfo(IntPtr ConnectionHandle, // SQLHDBC
			ODBCInfoType InfoType, // SQLUSMALLINT
			out uint InfoValuePtr, // SQLPOINTER
			short BufferLength, // SQLSMALLINT
			IntPtr StringLengthPtr); // SQLSMALLINT *

		/// <summary>
		/// Integer attribute values go by value in the SQLPOINTER slot, as ODBC accepts for
		/// integer-valued attributes. The W overload below carries string values.
		/// </summary>
		[DllImport("odbc32.dll", EntryPoint = "SQLSetConnectAttr")]
		public static extern ODBCResult SQLSetConnectAttr(IntPtr ConnectionHandle, // SQLHDBC
			ODBCConnectAttr Attribute, // SQLINTEGER
			ODBCConnectAttrVal Value, // SQLPOINTER
			int StringLength); // SQLINTEGER

		[DllImport("odbc32.dll", EntryPoint = "SQLSetConnectAttrW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLSetConnectAttr(IntPtr ConnectionHandle, // SQLHDBC
			ODBCConnectAttr Attribute, // SQLINTEGER
			String Value, // SQLPOINTER
			int StringLength); // SQLINTEGER

		[DllImport("odbc32.dll", EntryPoint = "SQLSetEnvAttr")]
		public static extern ODBCResult SQLSetEnvAttr(IntPtr EnvironmentHandle, // SQLHENV
			ODBCAttr Attribute, // SQLINTEGER
			int ValuePtr, // SQLPOINTER
			int StringLength); // SQLINTEGER

		[DllImport("odbccp32.dll", EntryPoint = "SQLConfigDataSourceW", CharSet = CharSet.Unicode)]
		public static extern bool SQLConfigDataSource(IntPtr hwndParent, // HWND aka IntPtr
			ODBCConfigDSN fRequest, // WORD aka ushort (C#) Request Type ODBCConfigDSN enum deal
			String lpszDriver, // LPCWSTR aka String
			String lpszAttributes); // LPCWSTR aka String

		[DllImport("odbccp32.dll", EntryPoint = "SQLCreateDataSourceW", CharSet = CharSet.Unicode)]
		public static extern bool SQLCreateDataSource(IntPtr hwnd, String lpszDS);

		/// <summary>
		/// The buffer is filled with null-separated driver names ending in a double null, which is
		/// why it is a char[].
		/// </summary>
		[DllImport("odbccp32.dll", EntryPoint = "SQLGetInstalledDriversW", CharSet = CharSet.Unicode)]
		public static extern bool SQLGetInstalledDrivers(char[] lpszBuf, short cbBufMax, out short pcbBufOut);

		[DllImport("odbccp32.dll", EntryPoint = "SQLGetPrivateProfileStringW", CharSet = CharSet.Unicode)]
		public static extern int SQLGetPrivateProfileString(String lpszSection, // LPCWSTR aka String
			String lpszEntry, // Name of key, LPCWSTR aka String
			String lpszDefault, // LPCWSTR aka String
			char[] RetBuffer, // Buffer for found text
			int cbRetBuffer, // Buffer size
			String lpszFilename); // File to read from

		[DllImport("odbccp32.dll", EntryPoint = "SQLInstallerErrorW", CharSet = CharSet.Unicode)]
		public static extern ODBCResult SQLInstallerError(ushort iError, // WORD aka unsignedshort (C#)
			out uint pfErrorCode, // DWORD aka  uint (C#) error code
			StringBuilder lpszErrorMsg, // LPWSTR, buffer for the error message
			ushort cbErrorMsgMax, // WORD aka unsigned short(C#)
			out uint pcbErrorMsg); // Receive number of bytes returned

		/// <summary>
		/// Takes one of the ODBC_*_DSN mode values declared above.
		/// </summary>
		[DllImport("odbccp32.dll", EntryPoint = "SQLSetConfigMode")]
		public static extern bool SQLSetConfigMode(uint wConfigMode);
		#endregion
	}

	/// <summary>
	/// Holds one ODBC connection handle, allocated when Handle is first read. The handle is
	/// disconnected and freed only in the finalizer.
	/// </summary>
	public class ODBCConnection : ODBCBase
	{
		public const uint SQL_BS_SELECT_EXPLICIT = 1;
		public const uint SQL_BS_ROW_COUNT_EXPLICIT = 2;
		public const uint SQL_BS_SELECT_PROC = 4;
		public const uint SQL_BS_ROW_COUNT_PROC = 8;
		protected IntPtr _Handle = IntPtr.Zero;
		public IntPtr Handle
		{
			get
			{
				// Allocation happens only while _Handle is still zero. A negative ODBCResult means
				// failure here, as in every result < 0 test in this file.
				if ((_Handle == IntPtr.Zero) && (ODBCApi.SQLAllocHandle(ODBCHandleType.SQL_HANDLE_DBC, HandleEnv, out _Handle) < 0))
					throw new Exception(ODBCAdmin.rsAllocHandleFail);
				return _Handle;
			}
		}

		protected String _ConnectionString = "";
		public String ConnectionString
		{
			get
			{
				return _ConnectionString;
			}
			set
			{
				_ConnectionString = value;
			}
		}

		/// <summary>
		/// Null until the first read of SupportBatches. It then caches the driver's answer for the
		/// life of the connection.
		/// </summary>
		protected Boolean? _SupportBatches = null;
		public Boolean SupportBatches
		{
			get
			{
				if (!_SupportBatches.HasValue)
				{
					uint InfoValuePtr;
					// Reading Handle allocates the handle if needed, so _Handle is set by the time
					// the exception below uses it.
					var result = ODBCApi.SQLGetInfo(Handle, ODBCInfoType.SQL_BATCH_SUPPORT, out InfoValuePtr, 4, IntPtr.Zero);
					if (result < 0)
						throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle, "SQLGetInfo");
					// The mask is 1 + 2 + 4 + 8 = 15, so any of the four batch bits gives true.
					// Example: a driver reporting 3 (explicit SELECT and row-count batches) gives
					// true; 0 gives false.
					_SupportBatches = (InfoValuePtr & (SQL_BS_SELECT_EXPLICIT + SQL_BS_ROW_COUNT_EXPLICIT + SQL_BS_SELECT_PROC + SQL_BS_ROW_COUNT_PROC)) != 0;
				}
				return _SupportBatches.Value;
			}
		}

		public ODBCConnection()
			: base()
		{ }
		
		public ODBCConnection(String aConnectionString)
			: base()
		{
			_ConnectionString = aConnectionString;
		}
		
		[DllImport("odbc32.dll", EntryPoint = "SQLDisconnect")]
		internal static extern ODBCResult SQLDisconnect(IntPtr ConnectionHandle); // SQLHDBC

		/// <summary>
		/// Runs only if a handle was ever allocated. The results of SQLDisconnect and SQLFreeHandle
		/// are ignored, including for a handle that never connected.
		/// </summary>
		~ODBCConnection()
		{
			if (_Handle != IntPtr.Zero)
			{
				SQLDisconnect(_Handle);
				ODBCApi.SQLFreeHandle(ODBCHandleType.SQL_HANDLE_DBC, _Handle);
			}
		}
		
		public void Connect()
		{
			// Passes no parent window and completion value 0, which is SQL_DRIVER_NOPROMPT in
			// ODBC, so the driver must not show a dialog.
			Connect(null, 0);
		}
		
		/// <summary>
		/// Returns false on SQL_NO_DATA, which the driver manager returns when the user cancels a
		/// prompt. On success the stored connection string becomes the completed one returned by
		/// the driver, when it fits the buffer.
		/// </summary>
		public bool Connect(Form ParForm, ODBCDrvCompl DriverCompletion)
		{
			IntPtr WindowHandle = IntPtr.Zero;
			// With a form, its window handle lets the driver show prompt dialogs owned by that
			// form.
			if (ParForm != null)
				WindowHandle = ParForm.Handle;
			StringBuilder buf = new StringBuilder(256);
			short len;
			// The W entry point counts lengths in characters, so the string's Length is passed
			// directly. The completed string is returned in a 256-character buffer.
			var res = ODBCApi.SQLDriverConnect(this.Handle, WindowHandle, _ConnectionString, (short)_ConnectionString.Length, buf, (short)buf.Capacity, out len, DriverCompletion);
			if (res < 0)
				throw new ODBCException(ODBCHandleType.SQL_HANDLE_DBC, _Handle, "SQLDriverConnect");
			if (res == ODBCResult.SQL_NO_DATA)
				return false;
			// Example: a completed string of 300 characters reports len 300, which is at least
			// 256. The output was truncated, so the stored string is left unchanged.
			if (len < buf.Capacity)
				_ConnectionString = buf.ToString();
			return true;
		}
	}
}
