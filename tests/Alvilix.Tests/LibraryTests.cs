/*
 * Checks the shared helper and data libraries: how database values convert to nullable or default
 * numbers, how Firebird connection failures become error reasons, how license keys are checked,
 * and some string and drive-mask helpers. The two connection tests open a real connection, so they
 * depend on a Firebird server listening on localhost port 3050. The other tests need no server.
 */
using System;
using Alvilix.Common;
using Alvilix.Data;
using Xunit;

namespace Alvilix.Tests
{
    /// <summary>
    /// Rules of the shared libraries (003 Alvilix.Common, 005 Alvilix.Data).
    /// </summary>
    public class LibraryTests
    {
        /// <summary>Connection string of the local Firebird server that .ci/run starts.</summary>
        internal static string FirebirdConnectionString(string aDatabase, string aPassword = "masterkey")
        {
            // Pooling=false makes each Open attach anew instead of taking a pooled connection.
            return string.Format("User=SYSDBA;Password={0};Database={1};DataSource=localhost;Port=3050;Dialect=3;Charset=UTF8;Pooling=false", aPassword, aDatabase);
        }

        [Fact]
        public void DBDataConvert_NullableConversionsMapDBNullAndEmptyText()
        {
            Assert.Null(DBDataConvert.ToInt32Nullable(DBNull.Value));
            Assert.Equal(42, DBDataConvert.ToInt32Nullable(42L));
            Assert.Equal(7, DBDataConvert.ToInt32Default(DBNull.Value, 7));
            // For the unsigned conversion, both empty text and a negative number give null rather
            // than a value.
            Assert.Null(DBDataConvert.ToUInt32Nullable(string.Empty));
            Assert.Null(DBDataConvert.ToUInt32Nullable("-1"));
            // The same name is also an extension on uint? that turns a value back into text: null
            // gives an empty string and 15 gives "15".
            Assert.Equal(string.Empty, ((uint?)null).ToUInt32Nullable());
            Assert.Equal("15", ((uint?)15).ToUInt32Nullable());
        }

        [Fact]
        public void DBNativeExceptionTranslator_WrongPasswordIsInvalidLogin()
        {
            // The database path does not matter here. The test expects the refused login to be
            // reported as InvalidLogin.
            var connection = new DBDataConnection(new DBDataConnectionParameters(DBDataPlatform.Firebird,
                FirebirdConnectionString("/tmp/alvilix-tests-none.fdb", "wrong-password")));
            var error = Assert.Throws<DBDataException>(() => connection.Open());
            Assert.Equal(DBErrorReason.InvalidLogin, error.Reason);
        }

        [Fact]
        public void DBNativeExceptionTranslator_MissingDatabaseIsDatabaseNotExists()
        {
            // This uses the default password with a path that has no database, which must map to
            // DatabaseNotExists.
            var connection = new DBDataConnection(new DBDataConnectionParameters(DBDataPlatform.Firebird,
                FirebirdConnectionString("/tmp/alvilix-tests-does-not-exist.fdb")));
            var error = Assert.Throws<DBDataException>(() => connection.Open());
            Assert.Equal(DBErrorReason.DatabaseNotExists, error.Reason);
        }

        [Fact]
        public void LicenseManager_MalformedKeyIsRefused()
        {
            var manager = new LicenseManager();
            // The manager derives the request key itself. It is four groups of four upper-case hex
            // digits joined by hyphens.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", manager.LicenseRequestKey);
            Assert.Throws<LicenseException>(() => manager.GetInformationsFromLicenseKey("not a licence key"));
        }

        [Fact]
        public void LicenseManager_LicenceOfAnotherApplicationOrComputerIsRefused()
        {
            var manager = new LicenseManager();
            // The computer's own request key with another application's name must be refused by
            // VerifyLicense.
            var otherApplication = new LicenseKeyInformation { ApplicationName = ApplicationName.Ertos, LicenseRequestKey = manager.LicenseRequestKey };
            Assert.Throws<LicenseException>(() => manager.VerifyLicense(otherApplication, ApplicationName.MivaLia.ToString()));
            // The right application with a fixed request key in place of this manager's must be
            // refused as well.
            var otherComputer = new LicenseKeyInformation { ApplicationName = ApplicationName.MivaLia, LicenseRequestKey = "0000-0000-0000-0000" };
            Assert.Throws<LicenseException>(() => manager.VerifyLicense(otherComputer, ApplicationName.MivaLia.ToString()));
        }

        [Fact]
        public void ASUtils_DriveMaskAndSplitLists()
        {
            // The mask 0x4, bit 2 alone, maps to "C". An empty mask gives "?".
            Assert.Equal("C", 0x4.GetDriveFromMask());
            Assert.Equal("?", 0.GetDriveFromMask());
            // Commas and semicolons both split the text, and spaces around the items are dropped.
            Assert.Equal(new[] { "a", "b", "c" }, ASUtils.ConvertSplitStringToArray("a, b;c"));
            // The verbatim string holds a backslash followed by n, and GetResourceStringWithCR
            // turns that pair into a real newline.
            Assert.Equal("x\ny", @"x\ny".GetResourceStringWithCR());
        }
    }
}
