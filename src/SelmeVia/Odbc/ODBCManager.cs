namespace SelmeVia.Odbc
{
    /// <summary>
    /// Environment attribute numbers as defined by the ODBC standard.
    /// </summary>
    public enum ODBCAttr
    {
        SQL_ATTR_ODBC_VERSION = 200,
        SQL_ATTR_CONNECTION_POOLING = 201,
        SQL_ATTR_CP_MATCH = 202
    }

    /// <summary>
    /// Describes the type of allocation handle
    /// </summary>
    public enum ODBCHandleType : short
    {
        SQL_HANDLE_ENV = 1,
        SQL_HANDLE_DBC = 2,
        SQL_HANDLE_STMT = 3,
        SQL_HANDLE_DESC = 4
    }

    /// <summary>
    /// Validates or configures a driver connection attribute
    /// </summary>
    public enum ODBCConnectAttr
    {
        /// <summary>
        /// Driver-specific connection attributes. The numbers must match the driver's headers
        /// exactly, and the gaps at 1206, 1209 and 1224 are intentional.
        /// </summary>
        SQL_COPT_SS_BASE                    = 1200,
        SQL_COPT_SS_REMOTE_PWD				= 1201,
        SQL_COPT_SS_USE_PROC_FOR_PREP		= 1202,
        SQL_COPT_SS_INTEGRATED_SECURITY		= 1203,
        SQL_COPT_SS_PRESERVE_CURSORS		= 1204,
        SQL_COPT_SS_USER_DATA				= 1205,
        SQL_COPT_SS_ENLIST_IN_DTC			= 1207,
        SQL_COPT_SS_ENLIST_IN_XA			= 1208,
        SQL_COPT_SS_FALLBACK_CONNECT		= 1210,
        SQL_COPT_SS_PERF_DATA				= 1211,
        SQL_COPT_SS_PERF_DATA_LOG			= 1212,
        SQL_COPT_SS_PERF_QUERY_INTERVAL		= 1213,
        SQL_COPT_SS_PERF_QUERY_LOG			= 1214,
        SQL_COPT_SS_PERF_QUERY				= 1215,
        SQL_COPT_SS_PERF_DATA_LOG_NOW		= 1216,
        SQL_COPT_SS_QUOTED_IDENT			= 1217,
        SQL_COPT_SS_ANSI_NPW				= 1218,
        SQL_COPT_SS_BCP						= 1219,
        SQL_COPT_SS_TRANSLATE				= 1220,
        SQL_COPT_SS_ATTACHDBFILENAME		= 1221,
        SQL_COPT_SS_CONCAT_NULL				= 1222,
        SQL_COPT_SS_ENCRYPT					= 1223,

        /// <summary>
        /// Statement options start here and share the same numbering space as the connection
        /// options.
        /// </summary>
        SQL_SOPT_SS_TEXTPTR_LOGGING			= 1225,
        SQL_SOPT_SS_CURRENT_COMMAND			= 1226,
        SQL_SOPT_SS_HIDDEN_COLUMNS			= 1227,
        SQL_SOPT_SS_NOBROWSETABLE			= 1228,
        SQL_SOPT_SS_REGIONALIZE				= 1229,
        SQL_SOPT_SS_CURSOR_OPTIONS			= 1230,
        SQL_SOPT_SS_NOCOUNT_STATUS			= 1231,
        SQL_SOPT_SS_DEFER_PREPARE			= 1232,

        // added in ODBC Driver 2005.
        SQL_COPT_SS_BASE_EX					= 1240,
        SQL_COPT_SS_BROWSE_CONNECT			= 1241,
        SQL_COPT_SS_BROWSE_SERVER			= 1242,
        SQL_COPT_SS_WARN_ON_CP_ERROR		= 1243,
        SQL_COPT_SS_CONNECTION_DEAD			= 1244,
        SQL_COPT_SS_BROWSE_CACHE_DATA		= 1245,
        SQL_COPT_SS_RESET_CONNECTION		= 1246
 
    }

    /// <summary>
    /// Contains re attribute values
    /// </summary>
    public enum ODBCConnectAttrVal
    {
        SQL_MORE_INFO_NO = 0,
        SQL_MORE_INFO_YES = 1
    }

    /// <summary>
    /// Whether the driver should prompt for connection information.
    /// </summary>
    public enum ODBCDrvCompl : ushort
    {
        /// <summary>
        /// Do not prompt for connection info
        /// </summary>
        SQL_DRIVER_NOPROMPT = 0,
        /// <summary>
        /// Prompt if more info is needed
        /// (only occurs if connection string is not having suffcient information)
        /// </summary>
        SQL_DRIVER_COMPLETE = 1,
        /// <summary>
        /// Always prompt the user for connection info
        /// </summary>
        SQL_DRIVER_PROMPT = 2,
        /// <summary>
        /// Prompt only if more info is needed
        /// </summary>
        SQL_DRIVER_COMPLETE_REQUIRED = 3
    }

    /// <summary>
    /// The fetch orientation for scrollable cursors
    /// </summary>
    public enum ODBCFetch : ushort
    {
        SQL_FETCH_NEXT = 1,
        SQL_FETCH_FIRST = 2,
        SQL_FETCH_FIRST_USER = 31,
        SQL_FETCH_FIRST_SYSTEM = 32
    }


    /// <summary>
    /// Indicates the intent of the request
    /// </summary>
    public enum ODBCConfigDSN : int
    {
        ODBC_ADD_DSN = 1,            // Add data source
        ODBC_CONFIG_DSN = 2,     // Configure (edit) data source
        ODBC_REMOVE_DSN = 3,          // Remove data source
        ODBC_ADD_SYS_DSN = 4,        // add system DSN
        ODBC_CONFIG_SYS_DSN = 5, // Configure (edit) system
        ODBC_REMOVE_SYS_DSN = 6,    // remove system DSN
        ODBC_REMOVE_DEFAULT_DSN = 7
    };

}
