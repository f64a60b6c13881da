/*
 * Exercises the client's Firebird database through the generated ECDatabase command wrappers and
 * the CommonMethods readers built on them. The tests cover creation and upgrade, and round trips
 * of vehicles, companies and grid column settings. Each test writes its own rows through Db*
 * commands that take Program.DBConnectionParameters. It then reads them back the way the client
 * does, mostly through GetAdvertisementToExport, GetCompany and the list queries. Tests in the
 * "Client" collection share the fixture's single database, so each test cleans up or restores what
 * it changes. The company test starts and ends with an empty COMPANY table, and the column test
 * puts the old VIN settings back in a finally block. Shared helpers make a car with fixed values,
 * photos and the vehicle ID lists.
 */
using System;
using System.Data;
using System.Linq;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Configuration;
using FirebirdSql.Data.FirebirdClient;
using MivaLia.SelraLin;
using Xunit;
using CommonMethods = Alvilix.MivaLiaClient.CommonMethods;
using ECWS = Alvilix.MivaLiaClient.ECWS;

namespace Alvilix.Tests
{
    /// <summary>
    /// The client's Firebird database on the local server: creation and upgrade by
    /// DatabaseUpdater, and the ECDatabase wrappers the client reads and writes it with.
    /// </summary>
    [Collection("Client")]
    public class DatabaseTests
    {
        /// <summary>
        /// Held only to attach the test to the collection fixture, whose setup creates the database
        /// and configuration these tests use.
        /// </summary>
        private readonly ClientFixture mClient;

        public DatabaseTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        [Fact]
        public void DoUpdates_CreatesTheDatabaseFromNothingAndASecondRunFindsItCurrent()
        {
            // Pooled attachments would keep the old file open on the server.
            FbConnection.ClearAllPools();
            // The shared database is dropped here and rebuilt by DoUpdates below. This leaves a
            // current database for the tests that run after this one.
            FbConnection.DropDatabase(Config.ECDBConnectionString);
            Assert.False(CommonMethods.ExistsDatabase());

            Assert.True(DatabaseUpdater.DoUpdates());
            Assert.True(CommonMethods.ExistsDatabase());
            // GetDBVersion reports the stored version through its out parameter. A fresh build
            // ends at 1.1.
            Assert.True(DatabaseUpdater.GetDBVersion(out string lVersion));
            Assert.Equal("1.1", lVersion);
            // Saved so the second DoUpdates can be shown to have changed nothing.
            DateTime? lUpdated = ReadVersionUpdated();

            // With the database at its current version, no upgrade scripts remain to run.
            Assert.Empty(new DatabaseScriptManager(lVersion).GetUpdateScriptsForCurrentAppVersion());
            Assert.True(DatabaseUpdater.DoUpdates());
            // No script ran: U_DBVERSION would have stamped the version again.
            Assert.Equal(lUpdated, ReadVersionUpdated());
            // The next step of the start: the configured export country is among the cultures.
            Assert.True(Config.SetActiveExportCountry());
        }

        [Fact]
        public void Vehicle_RoundTripsWithEquipmentPhotosAndVideo()
        {
            // The make and model names come back from the helper because they are taken from the
            // code lists, not fixed by the test.
            int lVehicle = NewVehicle(Status.New, out string lMake, out string lModel);
            DataTable lEquipment;
            using (DbGETEQUIPMENTBYKIND lQuery = new DbGETEQUIPMENTBYKIND(Program.DBConnectionParameters) { KIND = (int)KindCode.Car })
                lEquipment = lQuery.ExecuteDataTable();
            // The first two car equipment items are linked, and their names are later expected in
            // the same order.
            foreach (DataRow lRow in lEquipment.Rows.Cast<DataRow>().Take(2))
                using (DbN_VEHICLE_EQUIPMENT lCommand = new DbN_VEHICLE_EQUIPMENT(Program.DBConnectionParameters) { IDVEHICLE = lVehicle, IDEQUIPMENT = Convert.ToInt32(lRow["ID"]) })
                    lCommand.ExecuteNonQuery();
            int lFirstPhoto = NewPhoto(lVehicle, "first.jpg");
            int lSecondPhoto = NewPhoto(lVehicle, "second.jpg");
            // The second photo is moved in front of the first.
            using (DbU_PHOTO lCommand = new DbU_PHOTO(Program.DBConnectionParameters) { ID = lSecondPhoto, NEWORD = 0, NEWCOMMENT = "front" })
                lCommand.ExecuteNonQuery();
            int lVideo;
            using (DbN_VIDEO lCommand = new DbN_VIDEO(Program.DBConnectionParameters) { IDVEHICLE = lVehicle, FILENAME = "drive.flv", COMMENT = "" })
            {
                lCommand.ExecuteNonQuery();
                // ID is read after ExecuteNonQuery, once the insert has filled it in.
                lVideo = lCommand.ID;
            }

            // The values checked below are the ones NewVehicle stores, mapped onto the export
            // types. FUEL gives both the Diesel code and the name "Diesel", and
            // CURRENTPRICEWITHDPH becomes Price.CurrentWithVAT.
            ECWS.Advertisement lRead = CommonMethods.GetAdvertisementToExport(lVehicle, true);
            ECWS.Car lCar = Assert.IsType<ECWS.Car>(lRead.Vehicle);
            Assert.Equal(ECWS.Status.New, lRead.Status);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), lRead.Date);
            Assert.Equal(lMake, lCar.Manufacture.Name);
            Assert.Equal(lModel, lCar.Model.Name);
            Assert.Equal(ECWS.BodyCode.Sedan, lCar.Body.Code);
            Assert.Equal(ECWS.FuelCode.Diesel, lCar.Fuel.Code);
            Assert.Equal("Diesel", lCar.Fuel.Name);
            Assert.Equal("TMBJJ7NE1F0123456", lCar.VIN);
            Assert.Equal(125000u, lCar.Tachometer.Value);
            Assert.Equal(5u, lCar.CountOfDoors);
            Assert.Equal(new DateTime(2026, 5, 31), lCar.STKLimitation);
            Assert.True(lCar.MetalicColor);
            Assert.Equal(289900u, lRead.Price.CurrentWithVAT);
            Assert.Equal(ECWS.CurrencyCode.CZK, lRead.Price.Currency.Code);
            Assert.Equal(lEquipment.Rows.Cast<DataRow>().Take(2).Select(r => r["NAME"].ToString()), lCar.Equipment.Select(e => e.Name));
            // The read returns photos by their order, so the moved photo comes first.
            Assert.Equal(new[] { "second.jpg", "first.jpg" }, lRead.Photos.Select(p => p.FileName));
            Assert.Equal("front", lRead.Photos[0].Comment);
            Assert.Equal("drive.flv", Assert.Single(lRead.Videos).FileName);

            using (DbR_PHOTO lCommand = new DbR_PHOTO(Program.DBConnectionParameters) { ID = lFirstPhoto })
                lCommand.ExecuteNonQuery();
            using (DbR_VIDEO lCommand = new DbR_VIDEO(Program.DBConnectionParameters) { ID = lVideo })
                lCommand.ExecuteNonQuery();
            // Removes every equipment link of the vehicle in one command, keyed only by IDVEHICLE.
            using (DbR_VEHICLE_EQUIPMENT lCommand = new DbR_VEHICLE_EQUIPMENT(Program.DBConnectionParameters) { IDVEHICLE = lVehicle })
                lCommand.ExecuteNonQuery();
            lRead = CommonMethods.GetAdvertisementToExport(lVehicle, true);
            Assert.Equal("second.jpg", Assert.Single(lRead.Photos).FileName);
            Assert.Empty(lRead.Videos);
            Assert.Empty(lRead.Vehicle.Equipment);

            using (DbR_VEHICLE lCommand = new DbR_VEHICLE(Program.DBConnectionParameters) { ID = lVehicle })
                lCommand.ExecuteNonQuery();
            // After DbR_VEHICLE the ID is gone from the vehicle list.
            Assert.DoesNotContain(lVehicle, ListVehicles(false));
        }

        [Fact]
        public void Company_RoundTripsWithPhonesEmailsAndFaxes()
        {
            // The database holds the one registered company: the test starts without one, as a
            // fresh install does, and leaves none behind.
            DeleteCompanies();
            try
            {
                int lCompany = 0;
                // Stored in one transaction, as the registration does.
                using (DbN_COMPANY lNew = new DbN_COMPANY(Program.DBConnectionParameters))
                {
                    // The inserts run in the delegate passed to ExecuteWithinTransaction.
                    lNew.ExecuteWithinTransaction(delegate
                    {
                        lNew.ZLORNAME = "Autobazar Test s.r.o.";
                        lNew.OWNNAME = "Autobazar Test";
                        lNew.IC = 12345678;
                        lNew.USERNAME = "autotest";
                        lNew.PWD = "hash-1";
                        lNew.STREET = "Dlouhá";
                        lNew.CP = "12";
                        lNew.CO = "3a";
                        lNew.REGION = 1;
                        lNew.CITY = 1;
                        lNew.TOWN = 1;
                        lNew.PSC = 11000;
                        lNew.WEB = "http://127.0.0.1/";
                        lNew.CONTACTPERSON = "Jan Novák";
                        lNew.CONTACTPERSONFUNC = "jednatel";
                        lNew.OTHER = "po-pá 8-17;so 9-12";
                        lNew.PERIODICALCONTACTS = "";
                        lNew.ACTIVITIES = 3;
                        lNew.REGISTRATIONDATE = new DateTime(2024, 2, 3);
                        lNew.IDONSERVER = 77;
                        lNew.ExecuteNonQuery();
                        // The new company's ID, taken after its insert, keys the contact rows
                        // below.
                        lCompany = lNew.ID;
                        foreach (string lPhone in new[] { "+420 111 222 333", "+420 444 555 666" })
                            using (DbN_PHONE lCommand = new DbN_PHONE(lNew) { COMPANY = lCompany, PHONE = lPhone })
                                lCommand.ExecuteNonQuery();
                        using (DbN_EMAIL lCommand = new DbN_EMAIL(lNew) { COMPANY = lCompany, EMAIL = "info@example.cz" })
                            lCommand.ExecuteNonQuery();
                        using (DbN_FAX lCommand = new DbN_FAX(lNew) { COMPANY = lCompany, FAX = "+420 777 888 999" })
                            lCommand.ExecuteNonQuery();
                    });
                }

                ECWS.Company lRead = CommonMethods.GetCompany();
                Assert.Equal(lCompany, lRead.ID);
                Assert.Equal("Autobazar Test s.r.o.", lRead.ZLORName);
                Assert.Equal(12345678, lRead.IC);
                Assert.Equal("Dlouhá", lRead.Address.Street);
                // REGION 1 comes back as its name from the region code list.
                Assert.Equal("Hlavní město Praha", lRead.Address.Region.Name);
                // Worked example: the OTHER value is split at each ';', so its two parts become
                // two entries.
                Assert.Equal(new[] { "po-pá 8-17", "so 9-12" }, lRead.OtherInformations);
                Assert.Equal(77, lRead.IDOnServer);
                // Several phones are joined with ';' in the order they were stored.
                Assert.Equal("+420 111 222 333;+420 444 555 666", lRead.Phones);
                Assert.Equal("info@example.cz", lRead.Emails);
                Assert.Equal("+420 777 888 999", lRead.Faxes);

                // An edit replaces the contacts; the password changes on its own.
                using (DbU_COMPANY lUpdate = new DbU_COMPANY(Program.DBConnectionParameters))
                {
                    lUpdate.ExecuteWithinTransaction(delegate
                    {
                        // The update never sets USERNAME or PWD. The later read shows the user
                        // name is kept and the password comes only from ChangePassword.
                        lUpdate.ID = lCompany;
                        lUpdate.ZLORNAME = "Autobazar Test a.s.";
                        lUpdate.OWNNAME = lRead.OwnName;
                        lUpdate.IC = 12345678;
                        lUpdate.STREET = "Krátká";
                        lUpdate.REGION = 1;
                        lUpdate.CITY = 1;
                        lUpdate.TOWN = 1;
                        lUpdate.PSC = 11000;
                        lUpdate.ACTIVITIES = 3;
                        lUpdate.IDONSERVER = 77;
                        lUpdate.ExecuteNonQuery();
                        // The old contacts are removed by company ID before the one new phone is
                        // added, so only that phone remains.
                        using (DbR_PHONES lCommand = new DbR_PHONES(lUpdate) { IDCOMPANY = lCompany })
                            lCommand.ExecuteNonQuery();
                        using (DbR_EMAILS lCommand = new DbR_EMAILS(lUpdate) { IDCOMPANY = lCompany })
                            lCommand.ExecuteNonQuery();
                        using (DbR_FAXES lCommand = new DbR_FAXES(lUpdate) { IDCOMPANY = lCompany })
                            lCommand.ExecuteNonQuery();
                        using (DbN_PHONE lCommand = new DbN_PHONE(lUpdate) { COMPANY = lCompany, PHONE = "+420 999 000 111" })
                            lCommand.ExecuteNonQuery();
                    });
                }
                CommonMethods.ChangePassword(lCompany, "hash-2");

                lRead = CommonMethods.GetCompany();
                Assert.Equal("Autobazar Test a.s.", lRead.ZLORName);
                Assert.Equal("Krátká", lRead.Address.Street);
                Assert.Equal("hash-2", lRead.Password);
                Assert.Equal("autotest", lRead.UserName);
                Assert.Equal("+420 999 000 111", lRead.Phones);
                // With no contacts left, the readers give empty strings, not null.
                Assert.Equal(string.Empty, lRead.Emails);
                Assert.Equal(string.Empty, lRead.Faxes);
            }
            finally
            {
                DeleteCompanies();
            }
        }

        [Fact]
        public void GridColumns_OrderWidthAndVisibilityAreKeptPerGrid()
        {
            // The current VIN settings, restored in finally so later tests and runs see the grid
            // as before.
            DataRow lBefore = ReadColumn(ColumnCode.VIN);
            try
            {
                // The arguments are place, width and visibility, and the normal and export grids
                // are stored separately.
                CommonMethods.UpdateNormalColumn(ColumnCode.VIN, 2, 123, true);
                CommonMethods.UpdateExportColumn(ColumnCode.VIN, 7, 45, false);

                using (DbGETCOLUMNSORDERBYNORMAL lQuery = new DbGETCOLUMNSORDERBYNORMAL(Program.DBConnectionParameters))
                    AssertColumnInOrderedGrid(lQuery.ExecuteDataTable(), 2, 1, 123);
                using (DbGETCOLUMNSORDERBYEXPORT lQuery = new DbGETCOLUMNSORDERBYEXPORT(Program.DBConnectionParameters))
                    AssertColumnInOrderedGrid(lQuery.ExecuteDataTable(), 7, 0, 45);
            }
            finally
            {
                // Visibility is read back as 1 or 0 and turned into a bool again for the update
                // call.
                CommonMethods.UpdateNormalColumn(ColumnCode.VIN, Convert.ToInt32(lBefore["NORMALORD"]), Convert.ToInt32(lBefore["NORMALWIDTH"]), Convert.ToInt32(lBefore["NORMALVISIBLE"]) == 1);
                CommonMethods.UpdateExportColumn(ColumnCode.VIN, Convert.ToInt32(lBefore["EXPORTORD"]), Convert.ToInt32(lBefore["EXPORTWIDTH"]), Convert.ToInt32(lBefore["EXPORTVISIBLE"]) == 1);
            }
        }

        [Fact]
        public void StatusChanges_ExportConfirmationAndLastExport()
        {
            int lNew = NewVehicle(Status.New, out _, out _);
            NewPhoto(lNew, "new.jpg");
            // This vehicle starts as exported and is then marked deleted.
            int lDeleted = NewVehicle(Status.Exported, out _, out _);
            // A vehicle already on the server is only marked when deleted (FormVehicleCard).
            using (DbCHANGESTATUS lCommand = new DbCHANGESTATUS(Program.DBConnectionParameters) { IDVEHICLE = lDeleted, NEWSTATUS = Status.Deleted })
                lCommand.ExecuteNonQuery();
            // The status name is checked against the English text.
            Assert.Equal("Deleted", CommonMethods.GetStatusName(Status.Deleted));

            Assert.Contains(lNew, ListVehicles(false));
            Assert.DoesNotContain(lDeleted, ListVehicles(false));
            // The export list holds both: the new vehicle to send and the deleted one to withdraw.
            Assert.Contains(lNew, ListVehicles(true));
            Assert.Contains(lDeleted, ListVehicles(true));

            DateTime lExportDate = new DateTime(2024, 6, 1);
            foreach (int lVehicle in new[] { lNew, lDeleted })
                using (DbCONFIRMEXPORT lCommand = new DbCONFIRMEXPORT(Program.DBConnectionParameters) { IDVEHICLE = lVehicle, EXPORTDATE = lExportDate })
                    lCommand.ExecuteNonQuery();
            // One export record counting one advertisement, read back by DbGETLASTEXPORT below.
            using (DbN_EXPORT lCommand = new DbN_EXPORT(Program.DBConnectionParameters) { COUNTOFADVERTISEMENTS = 1 })
                lCommand.ExecuteNonQuery();

            // The new one is now on the server with its photo; the deleted one is gone for good.
            ECWS.Advertisement lExported = CommonMethods.GetAdvertisementToExport(lNew, false);
            Assert.Equal(ECWS.Status.Exported, lExported.Status);
            Assert.Equal(lExportDate, lExported.ExportDate);
            Assert.Empty(lExported.Photos);
            Assert.Contains(lNew, ListVehicles(false));
            Assert.DoesNotContain(lNew, ListVehicles(true));
            // After the confirmation the deleted vehicle is in neither list.
            Assert.DoesNotContain(lDeleted, ListVehicles(true));
            Assert.DoesNotContain(lDeleted, ListVehicles(false));
            using (DbGETLASTEXPORT lQuery = new DbGETLASTEXPORT(Program.DBConnectionParameters))
            {
                // The query returns its values as properties after ExecuteNonQuery instead of as
                // rows.
                lQuery.ExecuteNonQuery();
                Assert.Equal(1, lQuery.COUNTOFADVERTISEMENTS);
                // The export time is not passed by the test, so it is only checked to lie between
                // five minutes before and one minute after now.
                Assert.InRange(lQuery.LASTEXPORT.Value, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(1));
            }
        }

        #region Helpers

        private static DateTime? ReadVersionUpdated()
        {
            // UPDATED is the time the version row was last written. The creation test compares it
            // before and after a second DoUpdates.
            using (DbGETDBVERSION lQuery = new DbGETDBVERSION(Program.DBConnectionParameters))
            {
                lQuery.ExecuteNonQuery();
                return lQuery.UPDATED;
            }
        }

        /// <summary>A passenger car of the first make and model the code lists give for cars.</summary>
        private static int NewVehicle(Status aStatus, out string aMake, out string aModel)
        {
            int lMake, lModel;
            using (DbGETMANUFACTURESBYKIND lQuery = new DbGETMANUFACTURESBYKIND(Program.DBConnectionParameters) { KIND = (int)KindCode.Car })
            {
                // Rows[0] throws if the code list has no car makes.
                DataRow lRow = lQuery.ExecuteDataTable().Rows[0];
                lMake = Convert.ToInt32(lRow["ID"]);
                aMake = lRow["NAME"].ToString();
            }
            using (DbGETMODELSBYMANUFACTURE lQuery = new DbGETMODELSBYMANUFACTURE(Program.DBConnectionParameters) { MANUFACTURE = lMake, KIND = KindCode.Car })
            {
                // The list starts with the model "not given" (-1).
                DataRow lRow = lQuery.ExecuteDataTable().Rows.Cast<DataRow>().First(r => Convert.ToInt32(r["ID"]) > 0);
                lModel = Convert.ToInt32(lRow["ID"]);
                aModel = lRow["NAME"].ToString();
            }
            // Every vehicle gets the same fixed values, which the round-trip test asserts one by
            // one. Only the status varies.
            using (DbN_VEHICLE lCommand = new DbN_VEHICLE(Program.DBConnectionParameters))
            {
                lCommand.STATUS = aStatus;
                lCommand.KIND = KindCode.Car;
                lCommand.CATEGORY = CategoryCode.SecondHand;
                lCommand.BODY = BodyCode.Sedan;
                lCommand.STATE = StateCode.VeryGood;
                lCommand.MANUFACTURE = lMake;
                lCommand.MODEL = lModel;
                lCommand.COLOR = ColorCode.Blue;
                lCommand.METALIC = true;
                lCommand.COUNTRYOFFIRSTBUY = CountryCode.CZ;
                lCommand.FUEL = FuelCode.Diesel;
                lCommand.RECORDDATE = new DateTime(2024, 3, 1, 9, 30, 0);
                lCommand.EXPORTDATE = new DateTime(2024, 3, 1);
                lCommand.TACHOMETER = 125000;
                lCommand.DISTANECEUNIT = DistanceUnitCode.km;
                lCommand.YEAROFMADE = 2015;
                lCommand.COUNTOFDOORS = 5;
                lCommand.VIN = "TMBJJ7NE1F0123456";
                lCommand.STK = new DateTime(2026, 5, 31);
                lCommand.CURRENTPRICEWITHDPH = 289900;
                lCommand.PRICECURRENCY = CurrencyCode.CZK;
                lCommand.FINANCING = FinancingPossibilityCode.Leasing;
                lCommand.VALID = true;
                lCommand.ExecuteNonQuery();
                // The ID of the inserted vehicle, read after the insert.
                return lCommand.ID;
            }
        }

        private static int NewPhoto(int aVehicle, string aFileName)
        {
            using (DbN_PHOTO lCommand = new DbN_PHOTO(Program.DBConnectionParameters) { IDVEHICLE = aVehicle, FILENAME = aFileName, COMMENT = "" })
            {
                lCommand.ExecuteNonQuery();
                // The photo's ID, used to reorder or delete it.
                return lCommand.ID;
            }
        }

        /// <summary>IDs in the vehicle list (FormVehicles) or in the export list (FormExport).</summary>
        private static int[] ListVehicles(bool aToExport)
        {
            // TOEXPORT switches between the vehicle list (false) and the export list (true).
            using (DbGETVEHICLES lQuery = new DbGETVEHICLES(Program.DBConnectionParameters) { IDKINDIN = -1, TOEXPORT = aToExport })
                return lQuery.ExecuteDataTable().Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToArray();
        }

        private static DataRow ReadColumn(ColumnCode aColumn)
        {
            using (DbGETALLCOLUMNS lQuery = new DbGETALLCOLUMNS(Program.DBConnectionParameters))
                return lQuery.ExecuteDataTable().Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["ID"]) == (int)aColumn);
        }

        /// <summary>VIN has the given place, visibility and width; the rows come in the grid's order.</summary>
        private static void AssertColumnInOrderedGrid(DataTable aColumns, int aOrd, int aVisible, int aWidth)
        {
            DataRow lVin = aColumns.Rows.Cast<DataRow>().Single(r => r["CODE"].ToString() == "VIN");
            // Worked example: for the normal grid the row must read ORD 2, VISIBLE 1 and WIDTH
            // 123.
            Assert.Equal(new[] { aOrd, aVisible, aWidth }, new[] { "ORD", "VISIBLE", "WIDTH" }.Select(c => Convert.ToInt32(lVin[c])));
            int[] lOrder = aColumns.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ORD"])).ToArray();
            // The rows must already be sorted by ORD. Equal places are allowed, since the check
            // compares the list with its sorted copy.
            Assert.Equal(lOrder.OrderBy(o => o), lOrder);
        }

        internal static void DeleteCompanies()
        {
            // A plain SQL delete on its own connection that clears every row of the COMPANY table.
            using (FbConnection lConnection = new FbConnection(Config.ECDBConnectionString))
            using (FbCommand lCommand = new FbCommand("DELETE FROM COMPANY", lConnection))
            {
                lConnection.Open();
                lCommand.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
