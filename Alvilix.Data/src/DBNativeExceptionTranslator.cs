using System;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using System.Data.OracleClient;

namespace Alvilix.Data
{
  /// <summary>
  /// Translates native exceptions into DB specific exception
  /// </summary>
  internal static class DBNativeExceptionTranslator
  {
    // Login failed
    private const int cFbErrorUserPasswordInvalid1 = 152;         // FB 1.0
    /// <summary>
    /// Either login code is treated as an invalid login.
    /// </summary>
    private const int cFbErrorUserPasswordInvalid2 = 335544472;   // FB 1.5
    
    // Database not exists
    private const int cFbErrorDatabaseNotExists = 335544344;

    // Unable to connect
    private const int cFbErrorUnableToConnect = 335544721;

    // Field truncated
    private const int cFbErrorFieldTruncate = 335544321;

    /// <summary>
    /// Instantiates default DBDataException
    /// </summary>
    /// <param name="aException">Base exception</param>
    /// <param name="aReason">Given reason</param>
    /// <returns>DBDataException instance</returns>
    private static Exception DefaultDataException(Exception aException, DBErrorReason aReason)
    {
      return new DBDataException(aException.Message, aException, aReason);
    }

    /// <summary>
    /// Determines if <strong>FbExcpetion.Errors</strong> contains given error number
    /// </summary>
    /// <param name="aException">Firebird exception</param>
    /// <param name="aErrorNumber">Error number to lookup</param>
    /// <returns>True whenever <paramref name="aException"/> has error number <paramref name="aErrorNumber"/></returns>
    private static bool HasFbErrorNumber(FbException aException, int aErrorNumber)
    {
      if (aException == null)
        return false;
      // The whole Errors collection is scanned. One FbException can carry several entries, and the
      // matching code need not be first.
      foreach (FbError vError in aException.Errors)
        if (vError.Number == aErrorNumber)
          return true;
      return false;
    }

    /// <summary>
    /// Generates translated exception in case it is native Firebird exception (<see cref="FbException"/>)
    /// </summary>
    /// <param name="aException">Native exception</param>
    /// <returns>Translated exception</returns>
    private static Exception TranslateFirebird(Exception aException)
    {
      DBErrorReason vReason = DBErrorReason.Unknown;
      FbException vFbException = aException as FbException;
      if (vFbException != null)
      {
        // The checks run in this order and the first match wins. An exception holding both a login
        // code and a truncation code is reported as InvalidLogin.
        if ((HasFbErrorNumber(vFbException, cFbErrorUserPasswordInvalid1)) ||
          (HasFbErrorNumber(vFbException, cFbErrorUserPasswordInvalid2)))
          vReason = DBErrorReason.InvalidLogin;
        else
          if (HasFbErrorNumber(vFbException, cFbErrorDatabaseNotExists))
            vReason = DBErrorReason.DatabaseNotExists;
          else
            if (HasFbErrorNumber(vFbException, cFbErrorUnableToConnect))
              vReason = DBErrorReason.ConnectionError;
            else
              if (HasFbErrorNumber(vFbException, cFbErrorFieldTruncate))
                vReason = DBErrorReason.ParameterValueTruncated;
      };
      // Exceptions that are not FbException are still wrapped, with reason Unknown.
      return DefaultDataException(aException, vReason);
    }

    /// <summary>
    /// Generates translated exception in case it is native MS SQL exception (<see cref="SqlException"/>)
    /// </summary>
    /// <param name="aException">Native exception</param>
    /// <returns>Translated exception</returns>
    private static Exception TranslateMSSQL(Exception aException)
    {
      // SQL Server errors are wrapped but never classified, so their reason is always Unknown.
      // Oracle errors are handled the same way below.
      return DefaultDataException(aException, DBErrorReason.Unknown);
   }

    /// <summary>
    /// Generates translated exception in case it is native Oracle exception (<see cref="OracleException"/>)
    /// </summary>
    /// <param name="aException">Native exception</param>
    /// <returns>Translated exception</returns>
    private static Exception TranslateOracle(Exception aException)
    {
      return DefaultDataException(aException, DBErrorReason.Unknown);
    }

    /// <summary>
    /// Translates native exception for given platform
    /// </summary>
    /// <param name="aPlatform">Platform of interest</param>
    /// <param name="aException">Native exception to translate</param>
    /// <returns>Appropriate DB translated exception</returns>
    public static Exception Translate(DBDataPlatform aPlatform, Exception aException)
    {
      // A null exception yields null instead of a wrapper.
      if (aException == null)
        return null;
      switch (aPlatform)
      {
        case DBDataPlatform.Firebird:
          return TranslateFirebird(aException);
        case DBDataPlatform.MSSQL:
          return TranslateMSSQL(aException);
        case DBDataPlatform.Oracle:
          return TranslateOracle(aException);
        default:
          // For other platforms the original exception is returned unwrapped, so callers may
          // receive something other than DBDataException.
          return aException;
      };
    }
  }
}
