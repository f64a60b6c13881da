/*
 * Drives the vehicle list and vehicle card of the shared running client through their toolbar,
 * context-menu and button handlers, and reaches private controls through the Field, Call and Set
 * helpers. Each test creates its vehicles with Add, which records their IDs so Dispose can delete
 * their photo files. Expected values come from the Db command classes, which read the database
 * directly, and are compared with what the forms show. Do wraps every UI action: it collects the
 * message box texts it causes and hands one unexpected modal form to a callback. Tests that change
 * shared client state, such as the sold filter, columns or licence date, put it back in finally
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient;
using Alvilix.MivaLiaClient.Resources;
using MivaLia.SelraLin;
using Xunit;
using static Alvilix.Tests.Members;

namespace Alvilix.Tests
{
    /// <summary>
    /// The dealer's daily work: the vehicle list, the vehicle card, equipment and the list's
    /// columns. Each job goes through the handlers the user's clicks reach; message boxes are
    /// answered by the fixture, the modal editors by a timer on the client's UI thread.
    /// </summary>
    [Collection("Client")]
    public class VehicleTests : IDisposable
    {
        /// <summary>
        /// Shared with the other classes of the "Client" collection, so the list, card and settings
        /// carry over from test to test.
        /// </summary>
        private readonly ClientFixture mClient;
        /// <summary>
        /// Holds the IDs of every vehicle this test created, copies included, for the photo cleanup
        /// in Dispose.
        /// </summary>
        private readonly List<int> mVehicles = new List<int>();

        public VehicleTests(ClientFixture aClient)
        {
            mClient = aClient;
        }

        /// <summary>Deletes the photo files this test gave its vehicles.</summary>
        public void Dispose()
        {
            // Only files named A_{ID}_* are removed; for vehicle 57 that covers A_57_front.jpg and
            // A_57_front_small.jpg. The database rows stay.
            foreach (int lID in mVehicles)
                foreach (string lFile in Directory.GetFiles(Program.ExportPhotosPath, string.Format("A_{0}_*", lID)))
                    File.Delete(lFile);
        }

        #region list

        [Fact]
        public void List_FilterByKind_ShowsOnlyThatKindAndTheCounts()
        {
            // A bus is added as well, so the truck filter has something to leave out.
            int lTruck = Add(KindCode.Truck);
            Add(KindCode.Bus);

            Do(() => SelectKind(KindCode.Truck));

            mClient.Run(() =>
            {
                List<DataGridViewRow> lRows = Vehicles.DataGridView.Rows.Cast<DataGridViewRow>().ToList();
                // Every listed row's kind cell must equal the truck code.
                Assert.All(lRows, r => Assert.Equal((int)KindCode.Truck, Convert.ToInt32(r.Cells[(int)ColumnCode.IDKINDOUT].Value)));
                Assert.Contains(lTruck, ListedIds());
                using (DbGETVEHICLESCOUNT lCount = new DbGETVEHICLESCOUNT(Program.DBConnectionParameters))
                {
                    // The command is executed and its count properties are then read, and those
                    // counts must match the main form's status bar.
                    lCount.ExecuteNonQuery();
                    Assert.Equal(lCount.COUNTOFALLVEHICLES.ToString(), Program.FormMain.toolStripStatusAllVehiclesCount.Text);
                    Assert.Equal(lCount.COUNTOFSOLDOUTEDVEHICLES.ToString(), Program.FormMain.toolStripStatusSoldOutedVehiclesCount.Text);
                    Assert.Equal(lCount.COUNTOFVEHICLESTOEXPORT.ToString(), Program.FormMain.toolStripStatusVehiclesToExportCount.Text);
                }
                // The kind counter shows how many rows the filtered list holds.
                Assert.Equal(lRows.Count.ToString(), Program.FormMain.toolStripStatusKindVehiclesCount.Text);
            });
        }

        [Fact]
        public void List_SelectingARow_SavesThePreviousRecordAndLoadsTheChosenOne()
        {
            int lFirst = Add(KindCode.Car);
            int lSecond = Add(KindCode.Car);

            Do(() =>
            {
                // The year is edited on the second vehicle, which is still the active record after
                // Add; selecting the first row must then save it.
                SetText("txtYearOfMade", "2011");
                SelectRow(lFirst);
            });

            // The stored year comes back as uint.
            Assert.Equal(2011u, Stored(lSecond, v => v.YEAROFMADE));
            mClient.Run(() =>
            {
                Assert.Equal(lFirst, Vehicles.ActiveAdvertisement.ID);
                // The first vehicle still shows 2000, the year a vehicle added through Add has in
                // these tests.
                Assert.Equal("2000", GetText("txtYearOfMade"));
            });
        }

        [Fact]
        public void List_ShowSold_ListsOnlySoldVehiclesAndNoneCanBeAdded()
        {
            int lSold = Add(KindCode.Car);
            // The status is changed in the database behind the form's back, so the list is rebound
            // before it can show the change.
            ChangeStatus(lSold, Status.SoldOut);
            Do(() => Vehicles.DatabindDataGridView());

            // Turns the sold filter on. The finally block turns it off again so later tests see
            // the normal list.
            Do(() => Click("toolStripSoldOutFilter"));
            try
            {
                mClient.Run(() =>
                {
                    Assert.NotEmpty(Vehicles.DataGridView.Rows);
                    // Every row in the sold list carries the SoldOut status.
                    Assert.All(Vehicles.DataGridView.Rows.Cast<DataGridViewRow>(), r => Assert.Equal((int)Status.SoldOut, Convert.ToInt32(r.Cells[(int)ColumnCode.IDSTATUS].Value)));
                    Assert.False(Field<ToolStripItem>(Vehicles, "toolStripAddRecord").Enabled);
                });
            }
            finally
            {
                Do(() => Click("toolStripSoldOutFilter"));
            }
            // With the filter off again, the sold vehicle is not in the normal list.
            Assert.DoesNotContain(lSold, mClient.Run(() => ListedIds()));

            // All kinds listed: no kind to add, also after the filter is turned on and off again.
            Do(() =>
            {
                // With all kinds listed, toggling the filter on and off must not re-enable adding,
                // since no single kind is chosen.
                SelectKind(KindCode.All);
                Click("toolStripSoldOutFilter");
                Click("toolStripSoldOutFilter");
            });
            mClient.Run(() => Assert.False(Field<ToolStripItem>(Vehicles, "toolStripAddRecord").Enabled));
        }

        #endregion

        #region card

        [Fact]
        public void Card_Add_StoresANewVehicleOfTheListsKindAndSelectsIt()
        {
            // The kind is chosen first so lBefore counts the machine list that Add then adds to.
            Do(() => SelectKind(KindCode.Machine));
            int lBefore = mClient.Run(() => Vehicles.DataGridView.Rows.Count);

            int lID = Add(KindCode.Machine);

            Assert.Equal(KindCode.Machine, Stored(lID, v => v.KIND));
            Assert.Equal(Status.New, Stored(lID, v => v.STATUS));
            mClient.Run(() =>
            {
                // The list grows by one, the new row is the selected one, and the card's vehicle
                // object is a Machine.
                Assert.Equal(lBefore + 1, Vehicles.DataGridView.Rows.Count);
                Assert.Equal(lID, Convert.ToInt32(Vehicles.DataGridView.SelectedRows[0].Cells[(int)ColumnCode.ID].Value));
                Assert.IsType<MivaLia.SelraLin.MotoStructures.Machine>(Vehicles.ActiveAdvertisement.Vehicle);
            });
        }

        [Fact]
        public void Card_Save_WritesTheEditedFields()
        {
            int lID = Add(KindCode.Truck);

            Do(() =>
            {
                // The edited texts reach the database only through the Save call that follows.
                SetText("txtTachometer", "123456");
                SetText("txtTonage", "12000");
                SetText("txtPrice", "990000");
                Card.Save(KindCode.Truck);
            });

            Assert.Equal((uint?)123456, Stored(lID, v => v.TACHOMETER));
            Assert.Equal((uint?)12000, Stored(lID, v => v.TONAGE));
            Assert.Equal((uint?)990000, Stored(lID, v => v.CURRENTPRICEWITHDPH));

            // A stored inspection date cleared on the card (no month, empty year) is a change that saves.
            Do(() =>
            {
                // March 2027 is saved first so there is a stored inspection date to clear.
                ASUtils.SelectComboBoxItem(MonthCode.March, Field<ComboBox>(Card, "comboSTKMonths"));
                SetText("txtSTKYear", "2027");
                Card.Save(KindCode.Truck);
                ASUtils.SelectComboBoxItem(MonthCode.None, Field<ComboBox>(Card, "comboSTKMonths"));
                SetText("txtSTKYear", string.Empty);
                // Clearing a stored date must count as a change, or Save would have nothing to
                // write and STK would stay set.
                Assert.True(Card.IsChangedActiveAdvertisement());
                Card.Save(KindCode.Truck);
            });
            Assert.Null(Stored(lID, v => v.STK));
        }

        [Fact]
        public void Card_EmptyYearOfManufacture_IsReportedAndNotSaved()
        {
            int lFirst = Add(KindCode.Car);
            int lSecond = Add(KindCode.Car);

            List<string> lShown = Do(() =>
            {
                // An empty year on the active second vehicle makes the row switch fail validation.
                SetText("txtYearOfMade", string.Empty);
                SelectRow(lFirst);
            });
            try
            {
                Assert.Contains(lShown, t => t.Contains(Resource.ValidationError_YearOfMadeInvalidFormat));
                // The selection stays on the invalid record, and the database keeps its earlier
                // year.
                mClient.Run(() => Assert.Equal(lSecond, Vehicles.ActiveAdvertisement.ID));
                Assert.Equal(2000u, Stored(lSecond, v => v.YEAROFMADE));
            }
            finally
            {
                // Restores a valid year so the shared card is not left invalid for later tests.
                Do(() => SetText("txtYearOfMade", "2000"));
            }
        }

        /// <summary>
        /// ValidateAdvertisement(false) returns whether the record can be saved. A two-digit
        /// inspection year, zero doors and a non-numeric tachometer block saving; empty doors and a
        /// short VIN do not.
        /// </summary>
        [Theory]
        [InlineData("txtSTKYear", "19", false)]
        [InlineData("txtCountOfDoors", "0", false)]
        [InlineData("txtTachometer", "12a", false)]
        [InlineData("txtCountOfDoors", "", true)]
        [InlineData("txtVIN", "SHORT", true)]
        public void Card_Validation_BlocksSavingOnlyForFieldsThatCannotBeStored(string aField, string aText, bool aSavable)
        {
            Add(KindCode.Car);

            mClient.Run(() =>
            {
                // The inspection year is checked together with a month, so a month is chosen for
                // that case.
                if (aField == "txtSTKYear")
                    ASUtils.SelectComboBoxItem(MonthCode.March, Field<ComboBox>(Card, "comboSTKMonths"));
                SetText(aField, aText);
                Assert.Equal(aSavable, Card.ValidateAdvertisement(false));
                // Clears the field and the month so the next case starts from an empty card.
                SetText(aField, string.Empty);
                ASUtils.SelectComboBoxItem(MonthCode.None, Field<ComboBox>(Card, "comboSTKMonths"));
            });
        }

        [Fact]
        public void Card_Validation_ExportOnlyRulesMarkTheRecordInvalidButLetItBeSaved()
        {
            Add(KindCode.Car);

            mClient.Run(() =>
            {
                // A make and a model, a body and a price make a car that can be exported.
                ComboBox lMakes = Field<ComboBox>(Card, "comboManufactures");
                // Only items with a positive Value are real entries; after a make change the
                // models combo reports -1 for no selection.
                lMakes.SelectedItem = lMakes.Items.Cast<ComboBoxItem>().First(i => i.Value > 0);
                ComboBox lModels = Field<ComboBox>(Card, "comboModels");
                lModels.SelectedItem = lModels.Items.Cast<ComboBoxItem>().First(i => i.Value > 0);
                ASUtils.SelectComboBoxItem(BodyCode.Sedan, Field<ComboBox>(Card, "comboBody"));
                ASUtils.SelectComboBoxItem(CurrencyCode.CZK, Field<ComboBox>(Card, "comboCurrencies"));
                SetText("txtPrice", "100000");
                // With make, model, body, currency and price set, the record is both savable and
                // valid for export.
                Assert.True(Card.ValidateAdvertisement(false));
                Assert.True(Vehicles.ActiveAdvertisement.Valid);

                // The original price may not be below the current one.
                SetText("txtPriceOriginal", "90000");
                // An original price of 90000 below a current price of 100000 still lets the record
                // be saved, but marks it invalid.
                Assert.True(Card.ValidateAdvertisement(false));
                Assert.False(Vehicles.ActiveAdvertisement.Valid);
                SetText("txtPriceOriginal", string.Empty);

                // A net price that is preferred must be given.
                Field<CheckBox>(Card, "cbxPreferredPriceWithoutDPH").Checked = true;
                // Preferring the net price with no net price given behaves the same way: savable
                // but not valid.
                Assert.True(Card.ValidateAdvertisement(false));
                Assert.False(Vehicles.ActiveAdvertisement.Valid);
                Field<CheckBox>(Card, "cbxPreferredPriceWithoutDPH").Checked = false;

                // No body.
                ASUtils.SelectComboBoxItem(BodyCode.None, Field<ComboBox>(Card, "comboBody"));
                // A missing body also leaves the record savable but invalid.
                Assert.True(Card.ValidateAdvertisement(false));
                Assert.False(Vehicles.ActiveAdvertisement.Valid);
            });
        }

        [Fact]
        public void Card_DeleteANewVehicle_RemovesItWithItsPhotoFiles()
        {
            int lID = Add(KindCode.Car);
            List<string> lPhotos = new List<string> { AddPhoto(lID, "front"), AddPhoto(lID, "rear") };
            // The list is rebound after the direct database write, as in the other tests that
            // write that way.
            Do(() => Vehicles.DatabindDataGridView());
            Do(() =>
            {
                SelectRow(lID);
                // The second photo is selected on the card, as a click on it does.
                Control lRear = Card.LayoutPanelPhotos.Controls[1];
                // The second control in the photo panel is the rear photo; a left click on it
                // makes it the selected photo.
                Call(Card, "PictureBox_MouseClick", lRear, LeftClick());
            });

            // The delete confirmation is answered Yes, the default answer of Do.
            List<string> lShown = Do(() => Card.DeleteAdvertisement());

            // The confirmation text ends with the resource question, so EndsWith allows any prefix
            // before it.
            Assert.Contains(lShown, t => t.EndsWith(Resource.MessageBox_DoYouReallyWantDeleteRecord));
            // A new vehicle is removed from the database along with its photo files and their
            // _small copies.
            Assert.Null(VehicleOrNull(lID));
            Assert.All(lPhotos, p => Assert.False(File.Exists(p)));
            Assert.All(lPhotos, p => Assert.False(File.Exists(p.Replace(".jpg", "_small.jpg"))));
            Assert.DoesNotContain(lID, mClient.Run(() => ListedIds()));
        }

        [Fact]
        public void Card_DeleteAnExportedVehicle_OnlyMarksItDeleted()
        {
            int lID = Add(KindCode.Car);
            ChangeStatus(lID, Status.Exported);
            Do(() => Vehicles.DatabindDataGridView());
            Do(() => SelectRow(lID));

            Do(() => Card.DeleteAdvertisement());

            // An exported vehicle stays in the database with the Deleted status and drops out of
            // the list.
            Assert.Equal(Status.Deleted, Stored(lID, v => v.STATUS));
            Assert.DoesNotContain(lID, mClient.Run(() => ListedIds()));
        }

        [Fact]
        public void Card_Copy_StoresANewVehicleWithCopiesOfThePhotos()
        {
            int lOriginal = Add(KindCode.Car);
            AddPhoto(lOriginal);
            Do(() => Vehicles.DatabindDataGridView());
            Do(() => SelectRow(lOriginal));

            // The copy command is reached through its MouseDown handler, called with a left click.
            Do(() => Call(Vehicles, "contextMenuItemCopyRecord_MouseDown", Vehicles, LeftClick()));

            // The copy becomes the active record, and its ID is recorded so Dispose removes its
            // photos too.
            int lCopy = mClient.Run(() => Vehicles.ActiveAdvertisement.ID);
            mVehicles.Add(lCopy);
            Assert.NotEqual(lOriginal, lCopy);
            Assert.Equal(Status.New, Stored(lCopy, v => v.STATUS));
            // The copied photo carries the copy's ID: original 41, copy 42 gives A_42_front.jpg.
            string lCopied = Path.Combine(Program.ExportPhotosPath, string.Format("A_{0}_front.jpg", lCopy));
            Assert.True(File.Exists(lCopied));
            Assert.True(File.Exists(lCopied.Replace(".jpg", "_small.jpg")));
            // The copy has exactly one photo row, and its FILENAME is the copied file's name.
            using (DbGETPHOTOSBYVEHICLE lPhotos = new DbGETPHOTOSBYVEHICLE(Program.DBConnectionParameters) { VEHICLE = lCopy, TOEXPORT = false })
                Assert.Equal(Path.GetFileName(lCopied), Assert.Single(lPhotos.ExecuteDataTable().Rows.Cast<DataRow>())["FILENAME"].ToString());
        }

        [Fact]
        public void Card_MarkSoldThenReopen_ChangesTheStatusAndTheEditability()
        {
            int lID = Add(KindCode.Car);
            ChangeStatus(lID, Status.Exported);
            Do(() => Vehicles.DatabindDataGridView());
            Do(() => SelectRow(lID));
            // An exported vehicle's category cannot be changed on the card.
            mClient.Run(() => Assert.False(Field<Control>(Card, "comboCategory").Enabled));

            // Marking the vehicle sold stores SoldOut and takes it off the normal list.
            Do(() => Call(Vehicles, "contextMenuItemMarkAsSoldOut_MouseDown", Vehicles, LeftClick()));

            Assert.Equal(Status.SoldOut, Stored(lID, v => v.STATUS));
            Assert.DoesNotContain(lID, mClient.Run(() => ListedIds()));

            Do(() =>
            {
                // The sold filter must be on to reach the vehicle's row before reopening it.
                Click("toolStripSoldOutFilter");
                SelectRow(lID);
                Call(Vehicles, "contextMenuItemReopenForEdit_MouseDown", Vehicles, LeftClick());
            });
            mClient.Run(() =>
            {
                // Reopening sets the in-memory status to Edited and unlocks the category.
                Assert.Equal(Status.Edited, Vehicles.ActiveAdvertisement.Status);
                Assert.True(Field<Control>(Card, "comboCategory").Enabled);
            });

            // Leaving the sold list saves the reopened record.
            Do(() => Click("toolStripSoldOutFilter"));
            // Turning the filter off writes the reopened record's Edited status to the database.
            Assert.Equal(Status.Edited, Stored(lID, v => v.STATUS));
        }

        [Fact]
        public void Card_MakeReloadsTheModelsAndCategoryReloadsTheStates()
        {
            Add(KindCode.Car);

            mClient.Run(() =>
            {
                ComboBox lMakes = Field<ComboBox>(Card, "comboManufactures");
                // The last real make is used, and its models are loaded for the car kind.
                ComboBoxItem lMake = lMakes.Items.Cast<ComboBoxItem>().Last(i => i.Value > 0);
                lMakes.SelectedItem = lMake;
                // The models combo must hold the database's models for that make and kind, in the
                // same order.
                using (DbGETMODELSBYMANUFACTURE lModels = new DbGETMODELSBYMANUFACTURE(Program.DBConnectionParameters) { MANUFACTURE = lMake.Value, KIND = KindCode.Car })
                    Assert.Equal(Ids(lModels.ExecuteDataTable()), Field<ComboBox>(Card, "comboModels").Items.Cast<ComboBoxItem>().Select(i => i.Value));
                // No model is chosen after the make changes, so the combo reports -1.
                Assert.Equal(-1, ASUtils.GetSelectedComboItemValue(Field<ComboBox>(Card, "comboModels")));

                ASUtils.SelectComboBoxItem(CategoryCode.SecondHand, Field<ComboBox>(Card, "comboCategory"));
                // Choosing a category fills the states combo with that category's states from the
                // database, in order.
                using (DbGETSTATESBYCATEGORY lStates = new DbGETSTATESBYCATEGORY(Program.DBConnectionParameters) { CATEGORY = (int)CategoryCode.SecondHand })
                    Assert.Equal(Ids(lStates.ExecuteDataTable()), Field<ComboBox>(Card, "comboState").Items.Cast<ComboBoxItem>().Select(i => i.Value));
            });
        }

        /// <summary>
        /// Each kind shows only its own fields (ShowControlsOfKind), the same ones the list shows columns for.
        /// </summary>
        [Theory]
        [InlineData(KindCode.Car, "doors seats body fuel power volume colour equipment sport")]
        [InlineData(KindCode.LandRover, "doors seats body fuel power volume colour equipment")]
        [InlineData(KindCode.Motorbike, "body fuel power volume colour equipment sport")]
        [InlineData(KindCode.UsefulCar, "doors seats body fuel power volume colour equipment net")]
        [InlineData(KindCode.Truck, "seats body fuel power volume colour equipment tonnage net")]
        [InlineData(KindCode.Bus, "doors seats body fuel power volume colour equipment net")]
        [InlineData(KindCode.Caravan, "seats colour equipment")]
        [InlineData(KindCode.HouseCar, "seats body fuel power volume colour equipment")]
        [InlineData(KindCode.Machine, "body fuel power net")]
        [InlineData(KindCode.CarTrailer, "body tonnage weight net")]
        [InlineData(KindCode.TruckTrailer, "body tonnage weight net")]
        [InlineData(KindCode.SemiTrailer, "body tonnage weight net")]
        public void Card_EachKindShowsOnlyItsOwnFields(KindCode aKind, string aShown)
        {
            // Maps each field group named in the theory data to the card control that stands for
            // it.
            Dictionary<string, string> lGroups = new Dictionary<string, string>
            {
                { "doors", "txtCountOfDoors" }, { "seats", "txtCountOfSeats" }, { "body", "comboBody" }, { "fuel", "comboFuels" },
                { "power", "txtPowerEngineKw" }, { "volume", "txtSweptVolume" }, { "colour", "comboColors" },
                { "equipment", "btnEditEquipment" }, { "sport", "cbxSport" }, { "tonnage", "txtTonage" },
                { "weight", "txtTotalWeight" }, { "net", "txtPriceWithoutDPH" },
            };
            Add(aKind);

            mClient.Run(() =>
            {
                foreach (KeyValuePair<string, string> lGroup in lGroups)
                    Assert.True(aShown.Split(' ').Contains(lGroup.Key) == Shown(Field<Control>(Card, lGroup.Value)), lGroup.Key);
                string lSeats = Field<Label>(Card, "lblCountOfSeats").Text;
                // The label changes by kind: beds for a house car, people for a caravan, seats
                // otherwise. The trailing colon is trimmed before comparing.
                Assert.Equal(aKind == KindCode.HouseCar ? Resource.CountOfBeds : aKind == KindCode.Caravan ? Resource.CountOfPeople : Resource.CountOfSeats, lSeats.TrimEnd(':'));
            });
        }

        #endregion

        #region equipment

        [Fact]
        public void Equipment_SelectAllNoneInvert_ListsTheKindsEquipment()
        {
            mClient.Run(() =>
            {
                // The form is constructed without being shown, so its handlers can be called
                // directly.
                using (FormEquipment lForm = new FormEquipment(KindCode.Truck))
                using (DbGETEQUIPMENTBYKIND lItems = new DbGETEQUIPMENTBYKIND(Program.DBConnectionParameters) { KIND = (int)KindCode.Truck })
                {
                    // Each checkbox's Tag holds an equipment ID, in the same order as the database
                    // rows for the kind.
                    List<CheckBox> lBoxes = Field<FlowLayoutPanel>(lForm, "layoutPanel").Controls.OfType<CheckBox>().ToList();
                    Assert.Equal(Ids(lItems.ExecuteDataTable()), lBoxes.Select(b => (int)b.Tag));

                    Call(lForm, "btnSelectAll_Click", lForm, EventArgs.Empty);
                    Assert.All(lBoxes, b => Assert.True(b.Checked));
                    Call(lForm, "btnDeselectAll_Click", lForm, EventArgs.Empty);
                    Assert.All(lBoxes, b => Assert.False(b.Checked));
                    lBoxes[0].Checked = true;
                    Call(lForm, "btnInvertSelection_Click", lForm, EventArgs.Empty);
                    // With the first box checked, inverting leaves every box but the first
                    // checked.
                    Assert.Equal(lBoxes.Skip(1), lBoxes.Where(b => b.Checked));

                    Call(lForm, "btnOK_Click", lForm, EventArgs.Empty);
                    // OK builds EquipmentList from the checked boxes in their panel order.
                    Assert.Equal(lBoxes.Skip(1).Select(b => (int)b.Tag), lForm.EquipmentList.Cast<MivaLia.SelraLin.MotoStructures.Equipment>().Select(e => e.ID));
                }
            });
        }

        [Fact]
        public void Equipment_ChosenOnTheCard_IsSavedAndShown()
        {
            int lID = Add(KindCode.Car);

            // The button opens the equipment form modally; the timer in Do hands that form to the
            // callback, which checks every item and confirms.
            Do(() => Call(Card, "btnEditEquipment_Click", Card, EventArgs.Empty), lForm =>
            {
                Call(lForm, "btnSelectAll_Click", lForm, EventArgs.Empty);
                Call(lForm, "btnOK_Click", lForm, EventArgs.Empty);
            });
            Do(() => Card.Save(KindCode.Car));

            using (DbGETEQUIPMENTBYVEHICLE lStored = new DbGETEQUIPMENTBYVEHICLE(Program.DBConnectionParameters) { VEHICLE = lID })
            using (DbGETEQUIPMENTBYKIND lItems = new DbGETEQUIPMENTBYKIND(Program.DBConnectionParameters) { KIND = (int)KindCode.Car })
            {
                DataTable lKindItems = lItems.ExecuteDataTable();
                // The stored equipment must be exactly the kind's equipment, whatever order the
                // rows come in.
                Assert.Equal(Ids(lKindItems).OrderBy(i => i), Ids(lStored.ExecuteDataTable()).OrderBy(i => i));
                // The card's equipment text joins the names with ", " in the kind's order.
                mClient.Run(() => Assert.Equal(string.Join(", ", lKindItems.Rows.Cast<DataRow>().Select(r => r["NAME"].ToString())), GetText("txtEquipment")));
            }
        }

        #endregion

        #region columns

        [Fact]
        public void Columns_HideAndMoveDown_AreShownAndSaved()
        {
            Add(KindCode.Car);
            List<string> lNames = null;

            Do(() => Call(Vehicles, "contextMenuItemEditColumns_Click", Vehicles, EventArgs.Empty), lForm =>
            {
                ListView lList = Field<ListView>(lForm, "lvwColumns");
                // The third column (Kind) is hidden, and the second one (Status) moved below it.
                lList.Items[2].Checked = false;
                lList.Items[1].Selected = true;
                Call(lForm, "btnDown_MouseDown", lForm, LeftClick());
                // The names in the editor's new order are captured for comparison with what is
                // stored.
                lNames = lList.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToList();
                lForm.Close();
            });

            try
            {
                // After the editor closes, the stored order must follow the editor and the row at
                // index 1, Kind, must be stored as hidden.
                List<DataRow> lSaved = NormalColumns();
                Assert.Equal(lNames, lSaved.Select(r => r["NAME"].ToString()));
                Assert.Equal(0, Convert.ToInt32(lSaved[1]["VISIBLE"]));
                mClient.Run(() =>
                {
                    DataGridView lGrid = Vehicles.DataGridView;
                    Assert.False(lGrid.Columns[Convert.ToInt32(lSaved[1]["ID"])].Visible);
                    // Each grid column's DisplayIndex equals its position in the stored order.
                    Assert.All(lSaved, r => Assert.Equal(lSaved.IndexOf(r), lGrid.Columns[Convert.ToInt32(r["ID"])].DisplayIndex));
                });
            }
            finally
            {
                Do(() => Call(Vehicles, "contextMenuItemEditColumns_Click", Vehicles, EventArgs.Empty), lForm =>
                {
                    ListView lList = Field<ListView>(lForm, "lvwColumns");
                    // Undoes the change: Kind, now at index 1, is checked again, and Status, at
                    // index 2, is moved back up.
                    lList.Items[1].Checked = true;
                    lList.Items[2].Selected = true;
                    Call(lForm, "btnUp_MouseDown", lForm, LeftClick());
                    lForm.Close();
                });
            }
        }

        [Fact]
        public void Columns_WidthChange_IsSavedWithTheUsersChoiceForColumnsTheKindHides()
        {
            Add(KindCode.Car);
            // The user switches the load capacity column on; a car does not show it.
            EditColumn(ColumnCode.TONAGE, true);
            try
            {
                mClient.Run(() =>
                {
                    // The column stays hidden for a car even though the user chose to show it.
                    Assert.False(Vehicles.DataGridView.Columns[(int)ColumnCode.TONAGE].Visible);
                    DataGridViewColumn lColumn = Vehicles.DataGridView.Columns[(int)ColumnCode.COMPLETEVEHICLENAME];
                    int lWidth = lColumn.Width;
                    // The columns are read while the wider width is in place and before it is
                    // restored, so a width of 150 must be stored as 167.
                    lColumn.Width = lWidth + 17;
                    List<DataRow> lSaved = NormalColumns();
                    lColumn.Width = lWidth;
                    Assert.Equal(lWidth + 17, Convert.ToInt32(lSaved.Single(r => Convert.ToInt32(r["ID"]) == (int)ColumnCode.COMPLETEVEHICLENAME)["WIDTH"]));
                    // The user's choice to show the load capacity column is stored, even though
                    // the car hides it.
                    Assert.Equal(1, Convert.ToInt32(lSaved.Single(r => Convert.ToInt32(r["ID"]) == (int)ColumnCode.TONAGE)["VISIBLE"]));
                });
            }
            finally
            {
                // Clears the column again so later tests start from the usual layout.
                EditColumn(ColumnCode.TONAGE, false);
            }
        }

        /// <summary>Ticks or clears one column in the column editor.</summary>
        private void EditColumn(ColumnCode aColumn, bool aShown)
        {
            Do(() => Call(Vehicles, "contextMenuItemEditColumns_Click", Vehicles, EventArgs.Empty), lForm =>
            {
                // The column is found by the item's Tag, which holds the column code.
                Field<ListView>(lForm, "lvwColumns").Items.Cast<ListViewItem>().Single(i => Convert.ToInt32(i.Tag) == (int)aColumn).Checked = aShown;
                lForm.Close();
            });
        }

        #endregion

        #region demo licence

        [Fact]
        public void DemoLicence_WhenItsPeriodIsOver_NoVehicleCanBeAddedOrDeleted()
        {
            Add(KindCode.Car);
            // Moving the licence start one year back ends the demo period; the finally block
            // restores the original date.
            DateTime lFrom = Program.LicenseInformation.DateFrom;
            Program.LicenseInformation.DateFrom = DateTime.Today.AddYears(-1);
            try
            {
                // The check shows the demo-limit message and disables adding and deleting.
                List<string> lShown = Do(() => Vehicles.CheckDemoVehiclesCountLimit());

                Assert.Contains(lShown, t => t.EndsWith(Resource.MessageBox_DemoLicenseLimit));
                mClient.Run(() =>
                {
                    Assert.False(Field<ToolStripItem>(Vehicles, "toolStripAddRecord").Enabled);
                    Assert.False(Field<ToolStripItem>(Vehicles, "toolStripDeleteRecord").Enabled);
                    // Opening the grid's context menu must also leave the copy command disabled.
                    Call(Vehicles, "contextMenuDataGrid_Opened", Vehicles, EventArgs.Empty);
                    Assert.False(Field<ToolStripItem>(Vehicles, "contextMenuItemCopyRecord").Enabled);
                });
            }
            finally
            {
                Program.LicenseInformation.DateFrom = lFrom;
                mClient.Run(() =>
                {
                    // The restored date does not undo what the check changed, so the shown flag
                    // and both buttons are reset by hand.
                    Set(Vehicles, "mDemoLimitShowed", false);
                    Field<ToolStripItem>(Vehicles, "toolStripAddRecord").Enabled = Field<ToolStripItem>(Vehicles, "toolStripDeleteRecord").Enabled = true;
                });
            }
        }

        #endregion

        #region helpers

        private static FormVehicles Vehicles
        {
            get { return Program.FormVehicles; }
        }

        private static FormVehicleCard Card
        {
            get { return Program.FormVehicles.FormVehicleCard; }
        }

        /// <summary>
        /// Runs aAction on the UI thread in the user's language. The client's message boxes are
        /// answered with aAnswer (the fixture's answerer) and their texts returned; any other modal
        /// form goes to aOther.
        /// </summary>
        private List<string> Do(Action aAction, Action<Form> aOther = null, DialogResult aAnswer = DialogResult.Yes)
        {
            // Messages counted now separate this action's messages from earlier ones; the answer
            // applies only for this call.
            int lSeen = mClient.MessageBoxes.Count;
            mClient.MessageBoxAnswer = aAnswer;
            try
            {
                mClient.Run(() =>
                {
                    // Both cultures follow the client's language setting while the action runs.
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = Program.Settings.Language;
                    // A WinForms timer ticks through the UI thread's message loop, so it still
                    // fires while aAction is blocked in a modal form's own loop.
                    using (System.Windows.Forms.Timer lTimer = new System.Windows.Forms.Timer { Interval = 100 })
                    {
                        lTimer.Tick += delegate
                        {
                            // Message boxes are left to the fixture; only other modal forms go to
                            // aOther.
                            Form lForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name != "MessageBoxForm");
                            if (lForm != null && aOther != null)
                            {
                                Action<Form> lOther = aOther;
                                // aOther is cleared before it is called so it runs only once, even
                                // if the form stays open over later ticks.
                                aOther = null;
                                lOther(lForm);
                            }
                        };
                        lTimer.Start();
                        aAction();
                    }
                });
            }
            finally
            {
                // The answer goes back to OK even when the action throws.
                mClient.MessageBoxAnswer = DialogResult.OK;
            }
            return mClient.MessageBoxes.Skip(lSeen).ToList();
        }

        /// <summary>Adds a vehicle of aKind through the list's toolbar; it becomes the card's record.</summary>
        private int Add(KindCode aKind)
        {
            Do(() =>
            {
                SelectKind(aKind);
                Click("toolStripAddRecord");
            });
            // Add takes the new vehicle's ID from the card's active record.
            int lID = mClient.Run(() => Vehicles.ActiveAdvertisement.ID);
            mVehicles.Add(lID);
            return lID;
        }

        private static void SelectKind(KindCode aKind)
        {
            ComboBox lKinds = Vehicles.toolStripComboKind.ComboBox;
            // Single fails when the kind is missing from the combo or listed twice.
            lKinds.SelectedItem = lKinds.Items.Cast<ComboBoxItem>().Single(i => i.Value == (int)aKind);
        }

        /// <summary>Selects the list's row of the vehicle, as a click on it does.</summary>
        private static void SelectRow(int aID)
        {
            DataGridView lGrid = Vehicles.DataGridView;
            DataGridViewRow lRow = lGrid.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToInt32(r.Cells[(int)ColumnCode.ID].Value) == aID);
            // The selection is cleared first so that exactly one row ends up selected, as after a
            // click.
            lGrid.ClearSelection();
            lRow.Selected = true;
        }

        private static void Click(string aItem)
        {
            Field<ToolStripItem>(Vehicles, aItem).PerformClick();
        }

        private static void SetText(string aControl, string aText)
        {
            object lControl = Field<object>(Card, aControl);
            // VistaTextBox holds its text in TextString; every other control uses Text, set by
            // reflection.
            lControl.GetType().GetProperty(lControl is Alvilix.Controls.Vista.VistaTextBox ? "TextString" : "Text").SetValue(lControl, aText);
        }

        private static string GetText(string aControl)
        {
            object lControl = Field<object>(Card, aControl);
            return (string)lControl.GetType().GetProperty(lControl is Alvilix.Controls.Vista.VistaTextBox ? "TextString" : "Text").GetValue(lControl);
        }

        /// <summary>Whether the card shows the control when the tab page that holds it is open.</summary>
        private static bool Shown(Control aControl)
        {
            TabControl lTabs = Field<TabControl>(Card, "tabControl");
            Control lPage = aControl;
            // Walks up the parents to the enclosing TabPage; a control with no TabPage above it
            // runs into a null parent.
            while (!(lPage is TabPage))
                lPage = lPage.Parent;
            lTabs.SelectedTab = (TabPage)lPage;
            // Visible reads false while any parent is hidden, which is why the page is selected
            // first.
            return aControl.Visible;
        }

        private static MouseEventArgs LeftClick()
        {
            // One left click at 0,0 with no wheel movement.
            return new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
        }

        /// <summary>The IDs of the vehicles the list shows.</summary>
        private static List<int> ListedIds()
        {
            return Vehicles.DataGridView.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells[(int)ColumnCode.ID].Value)).ToList();
        }

        private static IEnumerable<int> Ids(DataTable aTable)
        {
            // Materialised so the IDs do not depend on the query object after its using block
            // ends.
            return aTable.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ID"])).ToList();
        }

        private static List<DataRow> NormalColumns()
        {
            using (DbGETCOLUMNSORDERBYNORMAL lColumns = new DbGETCOLUMNSORDERBYNORMAL(Program.DBConnectionParameters))
                return lColumns.ExecuteDataTable().Rows.Cast<DataRow>().ToList();
        }

        /// <summary>A photo file pair named after the vehicle, stored with it as the program stores one.</summary>
        private string AddPhoto(int aID, string aName = "front")
        {
            // Vehicle 57 with name "rear" gives A_57_rear.jpg and A_57_rear_small.jpg, both from a
            // blank 64×48 bitmap; the database row stores only the file name.
            string lFile = Path.Combine(Program.ExportPhotosPath, string.Format("A_{0}_{1}.jpg", aID, aName));
            using (System.Drawing.Bitmap lImage = new System.Drawing.Bitmap(64, 48))
            {
                lImage.Save(lFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                lImage.Save(lFile.Replace(".jpg", "_small.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            using (DbN_PHOTO lPhoto = new DbN_PHOTO(Program.DBConnectionParameters) { IDVEHICLE = aID, FILENAME = Path.GetFileName(lFile), COMMENT = aName })
                lPhoto.ExecuteNonQuery();
            return lFile;
        }

        private static void ChangeStatus(int aID, Status aStatus)
        {
            using (DbCHANGESTATUS lChange = new DbCHANGESTATUS(Program.DBConnectionParameters) { IDVEHICLE = aID, NEWSTATUS = aStatus })
                lChange.ExecuteNonQuery();
        }

        /// <summary>A value of the vehicle as the database has it.</summary>
        private static T Stored<T>(int aID, Func<DbGETVEHICLE, T> aRead)
        {
            using (DbGETVEHICLE lVehicle = new DbGETVEHICLE(Program.DBConnectionParameters) { IDVEHICLE = aID })
            {
                // Executing the command fills its properties, which aRead reads before the command
                // is disposed.
                lVehicle.ExecuteNonQuery();
                return aRead(lVehicle);
            }
        }

        /// <summary>The vehicle's ID, or null when the database has no such vehicle.</summary>
        private static int? VehicleOrNull(int aID)
        {
            // Reading the values of a missing vehicle throws InvalidCastException, which is taken
            // here to mean there is no such vehicle.
            try { return Stored(aID, v => v.ID); }
            catch (InvalidCastException) { return null; }
        }

        #endregion
    }
}
