/*
 * Allocates an ODBC environment handle on the first read of HandleEnv and sets ODBC 3 behaviour on
 * it before returning it. Later reads return the same stored handle. The finalizer frees the
 * handle, so it lives as long as the object.
 */
using System;
using System.Windows.Forms;

namespace SelmeVia.Odbc
{
    public class ODBCBase
    {
#region Properties

        /// <summary>
        /// Environment handle
        /// </summary>
        public IntPtr HandleEnv
        {
            get
            {
                // Allocation runs only while the field is still zero, so every later read skips
                // both native calls.
                if (_HandleEnv == IntPtr.Zero)
                {
                    //Allocate a environment handle.
                    if (ODBCApi.SQLAllocHandle(ODBCHandleType.SQL_HANDLE_ENV,
                                               IntPtr.Zero,
                                               out _HandleEnv) < 0)
                        throw new Exception (ODBCAdmin.rsAllocHandleFail );

                    //Set the ODBC application version.
                    if (ODBCApi.SQLSetEnvAttr(_HandleEnv,
                                              ODBCAttr.SQL_ATTR_ODBC_VERSION,
                                              (int)ODBCVer.SQL_OV_ODBC3,
                                              0) < (int)ODBCResult.SQL_SUCCESS)
                        throw new ODBCException(ODBCHandleType.SQL_HANDLE_ENV,
                                                _HandleEnv,
                                                "SQLSetEnvAttr");
                }

                //Return the handle
                return(_HandleEnv);
            }//get
        }

#endregion

#region Implementation

        /// <summary>
        /// Zero means not yet allocated; derived classes such as ODBCAdmin read this field directly
        /// once HandleEnv has filled it.
        /// </summary>
        protected IntPtr _HandleEnv = IntPtr.Zero;

        //Destructor
        ~ODBCBase()
        {
            // Skipped when HandleEnv was never read, since no native handle exists then.
            if (_HandleEnv != IntPtr.Zero)
                ODBCApi.SQLFreeHandle (ODBCHandleType.SQL_HANDLE_ENV, _HandleEnv);
        }

#endregion

    }//class ODBCBase

}//namespace SelmeVia.Odbc
