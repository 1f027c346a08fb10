/* Stand-in for the setup part of the Microsoft Access ODBC driver (its ConfigDSN, which SQLConfigDataSource calls
   for src/SelmeVia/Odbc/ODBCAdmin.cs's CreateDataSource, used by src/BriteNo/DataImport.cs): written from those
   calls and unixODBC's installer API. It hands on to unixODBC and mdbtools: unixODBC passes ODBC_ADD_SYS_DSN on as
   ODBC_ADD_DSN in system mode; the data source is written into odbc.ini with the file under DBQ (the program's key)
   and Database (mdbtools' key), and its name under [ODBC Data Sources], where the program looks it up. */
#include <string.h>

#define ODBC_ADD_DSN 1

int SQLWritePrivateProfileString(const char *aSection, const char *aEntry, const char *aString, const char *aFile);

int ConfigDSN(void *hwndParent, unsigned short fRequest, const char *lpszDriver, const char *lpszAttributes)
{
    const char *dsn = NULL, *file = NULL, *a;

    if (fRequest != ODBC_ADD_DSN)
        return 0;
    for (a = lpszAttributes; *a; a += strlen(a) + 1)
        if (strncmp(a, "DSN=", 4) == 0)
            dsn = a + 4;
        else if (strncmp(a, "DBQ=", 4) == 0)
            file = a + 4;
    return SQLWritePrivateProfileString("ODBC Data Sources", dsn, lpszDriver, "ODBC.INI")
        && SQLWritePrivateProfileString(dsn, "Driver", lpszDriver, "ODBC.INI")
        && SQLWritePrivateProfileString(dsn, "DBQ", file, "ODBC.INI")
        && SQLWritePrivateProfileString(dsn, "Database", file, "ODBC.INI");
}
