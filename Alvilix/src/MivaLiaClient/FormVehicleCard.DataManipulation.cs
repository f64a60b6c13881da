/*
 * Moves data between the vehicle card's controls, the active advertisement held by mFormVehicles,
 * and database command objects. PrepareAdvertisement copies the price controls into the
 * advertisement, and each PrepareNew builder creates a typed vehicle that PrepareVehicle fills
 * from the shared controls before the builder adds its own door or weight field. SaveActiveRecord
 * writes the advertisement's price and vehicle into an update command, stamps the grid row's
 * record date, then runs the equipment command and SaveNewEquipment. The remaining helpers update
 * photo rows, insert video rows and play videos through a Flash control. Most methods read
 * mFormVehicles.ActiveAdvertisement, so it must be set before they run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using MivaLia.SelraLin.Advertisements;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.Controls;
using System.Data.SqlClient;
using Alvilix.ECDatabase;
using MivaLia.SelraLin.MotoStructures;
using System.IO;
using Alvilix.Common;
using Alvilix.Data;
using System.Web;
using AxShockwaveFlashObjects;
using Alvilix.MivaLiaClient.Resources;

namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard : DockContent
    {
        #region Methods

        #region DataManipulation

        /// <summary>
        /// Every value comes from mFormVehicles.ActiveAdvertisement, so any control edits must
        /// already be in that object. Nothing here reads the form's controls.
        /// </summary>
        private void SaveActiveRecord()
        {
            // The vehicle command is disposed when this block ends. The equipment command below is
            // nested inside it, so both are created with the same connection parameters.
            using (DbU_VEHICLE dbVehicle = new DbU_VEHICLE(Program.DBConnectionParameters))
            {
                dbVehicle.ID = mFormVehicles.ActiveAdvertisement.ID;
                dbVehicle.BODY = mFormVehicles.ActiveAdvertisement.Vehicle.Body.Code;
                dbVehicle.COLOR = mFormVehicles.ActiveAdvertisement.Vehicle.Color.Code;

                // These checks are separate ifs, not else-ifs, so a vehicle passing more than one
                // check keeps the value from the last one. Bus, Car, Caravan, HouseCar, LandRover,
                // Machine and UsefulCar supply COUNTOFDOORS. Truck supplies TONAGE only, and the
                // three trailer types supply TONAGE and TOTALWEIGHT. Motorbike matches none of
                // them, so no door or weight field is assigned for it.
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Bus)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Bus).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Car)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Car).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Caravan)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Caravan).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is HouseCar)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as HouseCar).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is LandRover)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as LandRover).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Machine)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Machine).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Truck)
                    dbVehicle.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as Truck).Tonnage;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is CarTrailer)
                {
                    dbVehicle.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).Tonnage;
                    dbVehicle.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is SemiTrailer)
                {
                    dbVehicle.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).Tonnage;
                    dbVehicle.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is TruckTrailer)
                {
                    dbVehicle.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).Tonnage;
                    dbVehicle.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is UsefulCar)
                    dbVehicle.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as UsefulCar).CountOfDoors;

                dbVehicle.COUNTOFSEATS = mFormVehicles.ActiveAdvertisement.Vehicle.CountOfSeats;
                dbVehicle.COUNTRYOFFIRSTBUY = mFormVehicles.ActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code;
                dbVehicle.CRASHED = mFormVehicles.ActiveAdvertisement.Vehicle.Crashed;
                dbVehicle.CURRENTPRICEWITHDPH = mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT;
                dbVehicle.CURRENTPRICEWITHOUTDPH = mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT;
                dbVehicle.PREFERREDPRICEWITHOUTDPH = mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT;
                dbVehicle.DEALERSPRICE = mFormVehicles.ActiveAdvertisement.Price.ForDealers;
                dbVehicle.DISTANECEUNIT = mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Unit.Code;
                dbVehicle.DPH = mFormVehicles.ActiveAdvertisement.Price.VAT;
                dbVehicle.ENGINEPOWERKW = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValueKw;
                dbVehicle.ENGINEPOWERPS = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValuePs;
                dbVehicle.EVIDENCEID = mFormVehicles.ActiveAdvertisement.Vehicle.EvidenceID;
                dbVehicle.EXPORTDATE = mFormVehicles.ActiveAdvertisement.ExportDate;
                dbVehicle.FINANCING = mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code;
                dbVehicle.CONSUMERLENDING = mFormVehicles.ActiveAdvertisement.Price.ConsumerLending;
                dbVehicle.FINANCINGNOTE = mFormVehicles.ActiveAdvertisement.Price.FinancingNote;
                dbVehicle.FIRSTOWNER = mFormVehicles.ActiveAdvertisement.Vehicle.FirstOwner;
                dbVehicle.FUEL = mFormVehicles.ActiveAdvertisement.Vehicle.Fuel.Code;
                dbVehicle.GOODPRICE = mFormVehicles.ActiveAdvertisement.Price.IsGood;
                dbVehicle.KIND = mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code;
                dbVehicle.LEASINGCOUNT = mFormVehicles.ActiveAdvertisement.Price.Leasing.NumberOfPayments;
                dbVehicle.LEASINGVALUE = mFormVehicles.ActiveAdvertisement.Price.Leasing.Payment;
                dbVehicle.LEASINGACONTATION = mFormVehicles.ActiveAdvertisement.Price.Leasing.Acontation;
                dbVehicle.MANUFACTURE = mFormVehicles.ActiveAdvertisement.Vehicle.Manufacture.ID;
                dbVehicle.MODEL = mFormVehicles.ActiveAdvertisement.Vehicle.Model.ID;
                dbVehicle.MODELSPECIFIC = mFormVehicles.ActiveAdvertisement.Vehicle.ModelSpecific;
                dbVehicle.MODELUSERDEFINED = mFormVehicles.ActiveAdvertisement.Vehicle.ModelUserDefined;
                dbVehicle.MANUFACTURERUSERDEFINED = mFormVehicles.ActiveAdvertisement.Vehicle.ManufacturerUserDefined;
                dbVehicle.NOTE = mFormVehicles.ActiveAdvertisement.Vehicle.Note;
                dbVehicle.ORIGINALPRICE = mFormVehicles.ActiveAdvertisement.Price.Original;
                dbVehicle.PRICECURRENCY = mFormVehicles.ActiveAdvertisement.Price.Currency.Code;
                // RECORDDATE is taken from the local clock at save time, not from the
                // advertisement. The grid cell below calls DateTime.Now again separately,
                // formatted to minutes only.
                dbVehicle.RECORDDATE = DateTime.Now;
                dbVehicle.SERVICEBOOK = mFormVehicles.ActiveAdvertisement.Vehicle.HasServiceBook;
                dbVehicle.SPECIALCOLOR = mFormVehicles.ActiveAdvertisement.Vehicle.SpecialColor;
                dbVehicle.STATE = mFormVehicles.ActiveAdvertisement.Vehicle.State.Code;
                dbVehicle.STATUS = mFormVehicles.ActiveAdvertisement.Status;
                dbVehicle.STK = mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation;
                dbVehicle.SWEPTVOLUME = mFormVehicles.ActiveAdvertisement.Vehicle.SweptVolume;
                dbVehicle.TACHOMETER = mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Value;
                dbVehicle.VIN = mFormVehicles.ActiveAdvertisement.Vehicle.VIN;
                dbVehicle.YEAROFMADE = mFormVehicles.ActiveAdvertisement.Vehicle.YearOfMade;
                dbVehicle.METALIC = mFormVehicles.ActiveAdvertisement.Vehicle.MetalicColor;
                dbVehicle.CATEGORY = mFormVehicles.ActiveAdvertisement.Vehicle.Category.Code;
                dbVehicle.DATEOFSTART = mFormVehicles.ActiveAdvertisement.Vehicle.Start;
                dbVehicle.SPORT = mFormVehicles.ActiveAdvertisement.Vehicle.Sport;
                dbVehicle.VALID = mFormVehicles.ActiveAdvertisement.Valid;
                // The update runs before the grid is touched, so an exception from the command
                // leaves the grid's record date unchanged.
                dbVehicle.ExecuteNonQuery();                
                                
                // nastaveni RECORDDATE v tabulce inzeratu
                mFormVehicles.DataGridView.Rows[mFormVehicles.PreviousSelectedRowIndex].Cells[(Int16)ColumnCode.RECORDDATE].Value = DateTime.Now.ToString("dd.MM.yyyy HH:mm");
                // The row written to is PreviousSelectedRowIndex, not the current selection, so
                // that index must still point at the row of the advertisement being saved.
                // InvalidateRow forces the changed cell to repaint.
                mFormVehicles.DataGridView.InvalidateRow(mFormVehicles.PreviousSelectedRowIndex);

                // This command is given only IDVEHICLE, so it acts on the whole equipment set of
                // this vehicle. It runs before SaveNewEquipment is called after the outer block.
                using (DbR_VEHICLE_EQUIPMENT rVehicleEquipment = new DbR_VEHICLE_EQUIPMENT(Program.DBConnectionParameters))
                    {
                        rVehicleEquipment.IDVEHICLE = mFormVehicles.ActiveAdvertisement.ID;
                        rVehicleEquipment.ExecuteNonQuery();
                    }
            }

            SaveNewEquipment();           
        }

        /// <summary>
        /// Copies only the price part of the form into ActiveAdvertisement.Price. Vehicle fields
        /// are filled separately by PrepareVehicle through the PrepareNew builders.
        /// </summary>
        private void PrepareAdvertisement()
        {
            // Combo selections are read as typed codes through ASUtils.GetSelectedComboItem and
            // written into the existing Currency and FinancingPossibility objects. Numeric text
            // boxes go through DBDataConvert.ToUInt32Nullable.
            mFormVehicles.ActiveAdvertisement.Price.Currency.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.CurrencyCode>(comboCurrencies);
            mFormVehicles.ActiveAdvertisement.Price.Original = DBDataConvert.ToUInt32Nullable(txtPriceOriginal.TextString);
            mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT = DBDataConvert.ToUInt32Nullable(txtPrice.TextString);
            mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT = DBDataConvert.ToUInt32Nullable(txtPriceWithoutDPH.TextString);
            mFormVehicles.ActiveAdvertisement.Price.VAT = cbxDPH.Checked;
            mFormVehicles.ActiveAdvertisement.Price.IsGood = cbxGoodPrice.Checked;
            mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT = cbxPreferredPriceWithoutDPH.Checked;
            mFormVehicles.ActiveAdvertisement.Price.ForDealers = DBDataConvert.ToUInt32Nullable(txtPriceForDealers.TextString);
            mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.FinancingPossibilityCode>(comboFinancing);
            mFormVehicles.ActiveAdvertisement.Price.Leasing.Payment = DBDataConvert.ToUInt32Nullable(txtLeasingValue.TextString);
            mFormVehicles.ActiveAdvertisement.Price.Leasing.NumberOfPayments = DBDataConvert.ToUInt32Nullable(txtLeasingCount.TextString);
            mFormVehicles.ActiveAdvertisement.Price.Leasing.Acontation = DBDataConvert.ToUInt32Nullable(txtLeasingAcontation.TextString);
            mFormVehicles.ActiveAdvertisement.Price.FinancingNote = txtFinancingInformation.TextString;
            mFormVehicles.ActiveAdvertisement.Price.ConsumerLending = cbxConsumerLending.Checked;
        }

        /// <summary>
        /// Fills the fields common to every vehicle type from the card's controls. Each PrepareNew
        /// builder calls it first and then sets its type-specific field.
        /// </summary>
        private void PrepareVehicle<TMotoStructure>(ref TMotoStructure aVehicle) where TMotoStructure : MivaLia.SelraLin.MotoStructures.Vehicle
        {
            aVehicle.Body.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.BodyCode>(comboBody);
            aVehicle.Color.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.ColorCode>(comboColors);
            aVehicle.CountOfSeats = DBDataConvert.ToUInt32Nullable(txtCountOfSeats.TextString);
            aVehicle.CountryOfFirstBuy.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.CountryCode>(comboCountries);
            aVehicle.PowerEngine = new MivaLia.SelraLin.MotoStructures.PowerEngine(DBDataConvert.ToUInt32Nullable(txtPowerEngineKw.TextString), DBDataConvert.ToUInt32Nullable(txtPowerEnginePs.TextString));
            // Equipment is taken from the active advertisement's current vehicle, not from a
            // control, so equipment chosen elsewhere carries over into the new object.
            aVehicle.Equipment = mFormVehicles.ActiveAdvertisement.Vehicle.Equipment;
            aVehicle.EvidenceID = txtEvidenceID.TextString;
            aVehicle.FirstOwner = cbxFirstOwner.Checked;
            aVehicle.Fuel.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.FuelCode>(comboFuels);
            aVehicle.HasServiceBook = cbxServiceBook.Checked;
            aVehicle.Sport = cbxSport.Checked;
            // IsActive is forced to true for every vehicle built here, whatever the form shows.
            aVehicle.IsActive = true;
            // Manufacturer and model take the combo item's Value as the ID and the combo's Text as
            // the name. If nothing is selected, SelectedItem is null and dereferencing it throws a
            // NullReferenceException.
            aVehicle.Manufacture = new MivaLia.SelraLin.Advertisements.Manufacturer((comboManufactures.SelectedItem as ComboBoxItem).Value, comboManufactures.Text);
            aVehicle.Model = new MivaLia.SelraLin.Advertisements.Model((comboModels.SelectedItem as ComboBoxItem).Value, comboModels.Text);
            aVehicle.ModelSpecific = txtModelSpecific.TextString;
            aVehicle.ModelUserDefined = txtModelUserDefined.Text;
            aVehicle.ManufacturerUserDefined = txtManufacturerUserDefined.Text;
            aVehicle.Crashed = cbxCrashed.Checked;
            aVehicle.Note = txtNote.TextString;
            aVehicle.SpecialColor = txtSpecialColor.Text;
            aVehicle.State.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.StateCode>(comboState);
            // A month item with Value -1 means no STK limitation. Otherwise the year text is
            // parsed with Convert.ToInt16 and combined with the month value, always on day 1. For
            // example, month value 3 and year text Y give 1 March of year Y. Non-numeric year text
            // throws FormatException, and a month outside 1..12 throws from the DateTime
            // constructor.
            aVehicle.STKLimitation = ((comboSTKMonths.SelectedItem as ComboBoxItem).Value == -1 ? DBDataConvert.ToDateTimeNullable(null) : new DateTime(Convert.ToInt16(txtSTKYear.TextString), (comboSTKMonths.SelectedItem as ComboBoxItem).Value, 1));
            aVehicle.SweptVolume = DBDataConvert.ToUInt32Nullable(txtSweptVolume.TextString);
            aVehicle.Tachometer = new MivaLia.SelraLin.MotoStructures.Tachometer(DBDataConvert.ToUInt32Nullable(txtTachometer.TextString), new MivaLia.SelraLin.Advertisements.DistanceUnit(ASUtils.GetSelectedComboItem<MivaLia.SelraLin.DistanceUnitCode>(comboDistanceUnits)));
            aVehicle.VIN = txtVIN.TextString;
            // uint.Parse throws on empty or non-numeric year text, so the year-of-make field must
            // be filled before any PrepareNew builder runs.
            aVehicle.YearOfMade = uint.Parse(txtYearOfMade.TextString);
            aVehicle.MetalicColor = cbxMetalic.Checked;
            aVehicle.Category.Code = ASUtils.GetSelectedComboItem<MivaLia.SelraLin.CategoryCode>(comboCategory);
            // Same month rule as the STK date above: -1 gives no start date, and any other value
            // is used with the parsed start year and day 1.
            aVehicle.Start = ((comboStartMonths.SelectedItem as ComboBoxItem).Value == -1) ? DBDataConvert.ToDateTimeNullable(null) : new DateTime(Convert.ToInt16(txtStartYear.TextString), (comboStartMonths.SelectedItem as ComboBoxItem).Value, 1);
        }

        /// <summary>
        /// Reads the whole file into a byte array, closes the file, and returns a MemoryStream over
        /// that array. The caller owns the returned stream. FileShare.None makes other attempts to
        /// open the file fail while it is being read.
        /// </summary>
        private static MemoryStream GetImageMemoryStream(string aFileFullName)
        {
            FileStream fsImageFile = new FileStream(aFileFullName, FileMode.Open, FileAccess.Read, FileShare.None);
            byte[] aBuffer = new byte[fsImageFile.Length];
            fsImageFile.Read(aBuffer, 0, aBuffer.Length);
            fsImageFile.Close();
            MemoryStream streamImage = new MemoryStream(aBuffer);

            return streamImage;
        }

        /// <summary>
        /// Every PrepareNew builder follows the same pattern: create the type, run PrepareVehicle,
        /// then copy its type-specific field from shared text boxes. These fields mirror the type
        /// checks in SaveActiveRecord.
        /// </summary>
        private Bus PrepareNewBus()
        {
            Bus NewBus = new Bus();

            PrepareVehicle<Bus>(ref NewBus);

            // txtCountOfDoors is shared by all door-bearing types, so its text is used whichever
            // of those types is being built.
            NewBus.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewBus;
        }

        private Car PrepareNewCar()
        {
            Car NewCar = new Car();

            PrepareVehicle<Car>(ref NewCar);

            NewCar.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewCar;
        }

        private Caravan PrepareNewCaravan()
        {
            Caravan NewCaravan = new Caravan();

            PrepareVehicle<Caravan>(ref NewCaravan);

            NewCaravan.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewCaravan;
        }

        private CarTrailer PrepareNewCarTrailer()
        {
            CarTrailer NewCarTrailer = new CarTrailer();

            PrepareVehicle<CarTrailer>(ref NewCarTrailer);

            // Trailers read both txtTonage and txtTotalWeight. Truck, below, reads txtTonage only.
            NewCarTrailer.Tonnage = DBDataConvert.ToUInt32Nullable(txtTonage.TextString);
            NewCarTrailer.TotalWeight = DBDataConvert.ToUInt32Nullable(txtTotalWeight.TextString);

            return NewCarTrailer;
        }

        private TruckTrailer PrepareNewTruckTrailer()
        {
            TruckTrailer NewTruckTrailer = new TruckTrailer();

            PrepareVehicle<TruckTrailer>(ref NewTruckTrailer);

            NewTruckTrailer.Tonnage = DBDataConvert.ToUInt32Nullable(txtTonage.TextString);
            NewTruckTrailer.TotalWeight = DBDataConvert.ToUInt32Nullable(txtTotalWeight.TextString);

            return NewTruckTrailer;
        }

        private SemiTrailer PrepareNewSemiTrailer()
        {
            SemiTrailer NewSemiTrailer = new SemiTrailer();

            PrepareVehicle<SemiTrailer>(ref NewSemiTrailer);

            NewSemiTrailer.Tonnage = DBDataConvert.ToUInt32Nullable(txtTonage.TextString);
            NewSemiTrailer.TotalWeight = DBDataConvert.ToUInt32Nullable(txtTotalWeight.TextString);

            return NewSemiTrailer;
        }

        private HouseCar PrepareNewHouseCar()
        {
            HouseCar NewHouseCar = new HouseCar();

            PrepareVehicle<HouseCar>(ref NewHouseCar);

            NewHouseCar.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewHouseCar;
        }

        private LandRover PrepareNewLandRover()
        {
            LandRover NewLandRover = new LandRover();

            PrepareVehicle<LandRover>(ref NewLandRover);

            NewLandRover.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewLandRover;
        }

        private Machine PrepareNewMachine()
        {
            Machine NewMachine = new Machine();

            PrepareVehicle<Machine>(ref NewMachine);

            NewMachine.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewMachine;
        }

        /// <summary>
        /// Motorbike has no type-specific field, so only the common fields from PrepareVehicle are
        /// set.
        /// </summary>
        private Motorbike PrepareNewMotorbike()
        {
            Motorbike NewMotorbike = new Motorbike();

            PrepareVehicle<Motorbike>(ref NewMotorbike);

            return NewMotorbike;
        }

        private Truck PrepareNewTruck()
        {
            Truck NewTruck = new Truck();

            PrepareVehicle<Truck>(ref NewTruck);

            NewTruck.Tonnage = DBDataConvert.ToUInt32Nullable(txtTonage.TextString);

            return NewTruck;
        }

        private UsefulCar PrepareNewUsefulCar()
        {
            UsefulCar NewUsefulCar = new UsefulCar();

            PrepareVehicle<UsefulCar>(ref NewUsefulCar);

            NewUsefulCar.CountOfDoors = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);

            return NewUsefulCar;
        }

        /// <summary>
        /// Builds a comma-separated list of equipment names. Each name is appended with ", " and
        /// the last two characters are then cut off. For example, equipment A and B give "A, B, "
        /// and end up as "A, B". With no equipment the box stays empty and no trim is attempted.
        /// </summary>
        private void FillRichTextBoxWithEquipment()
        {
            txtEquipment.Clear();

            foreach (Equipment aEquipment in mFormVehicles.ActiveAdvertisement.Vehicle.Equipment)
            {
                txtEquipment.AppendText(string.Format("{0}, ", aEquipment.Name));
            }

            if (!string.IsNullOrEmpty(txtEquipment.TextString))
            {
                txtEquipment.TextString = txtEquipment.TextString.Remove(txtEquipment.TextString.Length - 2, 2);
            }

            // Clears any selection that appending text may leave in the box.
            txtEquipment.DeselectAll();
        }

        /// <summary>
        /// Writes a photo's current order and comment to its database row, keyed by the photo's ID.
        /// </summary>
        private void UpdateDbPhoto(Photo aPhoto)
        {
            using (DbU_PHOTO lUpdatePhoto = new DbU_PHOTO(Program.DBConnectionParameters))
            {
                lUpdatePhoto.ID = aPhoto.ID;                
                lUpdatePhoto.NEWORD = aPhoto.Ord;
                lUpdatePhoto.NEWCOMMENT = aPhoto.Comment;
                lUpdatePhoto.ExecuteNonQuery();
            }
        }

        #endregion

        #region View

        /// <summary>
        /// Sizes a photo box to Const.PhotoImageSize plus delta, where delta = margin 6 minus
        /// padding 2 = 4. For example, a 160x120 setting gives a 164-wide, 124-high box.
        /// aPicture.Image must be set before this call, because its dimensions are read below.
        /// </summary>
        private void InitializePhotoPictureBox(PictureBox aPicture, bool aWithEvents)
        {
            aPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            aPicture.Padding = new Padding(2);
            aPicture.Margin = new Padding(6);
            int delta = aPicture.Margin.All - aPicture.Padding.All;
            aPicture.Height = Const.PhotoImageSize.Height + delta;
            aPicture.Width = Const.PhotoImageSize.Width + delta;
            // Size takes width then height, so passing Height first stores the box's size with
            // width and height swapped.
            Size aSize = new Size(aPicture.Height, aPicture.Width);            

            // For a portrait image the swapped size is applied. In the example above the box
            // becomes 124 wide and 164 high.
            if (aPicture.Image.Height > aPicture.Image.Width)
            {
                aPicture.Width = aSize.Width;
                aPicture.Height = aSize.Height;
            }

            aPicture.BackColor = ColorTheme.Theme.PhotoImageBackground;

            // Pass aWithEvents as false for a box that already has these handlers. Each call with
            // true attaches another copy of all four handlers.
            if (aWithEvents)
            {
                aPicture.MouseEnter += new EventHandler(PictureBox_MouseEnter);
                aPicture.MouseLeave += new EventHandler(PictureBox_MouseLeave);
                aPicture.MouseDoubleClick += new MouseEventHandler(PictureBox_MouseDoubleClick);
                aPicture.MouseClick += new MouseEventHandler(PictureBox_MouseClick);
            }

            // The photo context menu is attached whether or not the mouse handlers are wired.
            aPicture.ContextMenuStrip = contextMenuPhotos;
        }

        /// <summary>
        /// The player file is written to the temp folder from the embedded flvplayer resource only
        /// if it does not exist yet. An existing file is reused as it is.
        /// </summary>
        private void AddFlashVideo(Video aVideo)
        {
            // Path.GetTempPath ends with a directory separator, so plain concatenation gives a
            // valid full path.
            String lPlayerFileFullName = string.Format("{0}{1}", Path.GetTempPath(), "ECVideoPlayer.swf");
            if (!File.Exists(lPlayerFileFullName))
            {
                using (FileStream f = File.Create(lPlayerFileFullName))
                {
                    f.Write(MivaLiaClient.Resources.Resource.flvplayer, 0, MivaLiaClient.Resources.Resource.flvplayer.Length);
                }
            }
            
            if (File.Exists(aVideo.FullFileName))
            {
                // The video path is URL-encoded because it is passed as the file query parameter
                // of the player's address.
                String lEncodedVideoFileName = HttpUtility.UrlEncode(aVideo.FullFileName);

                // InitializeFlash runs before mFlash is used, so that LoadMovie and Play act on a
                // prepared control.
                InitializeFlash();
                mFlash.LoadMovie(0, string.Format("{0}?file={1}", lPlayerFileFullName, lEncodedVideoFileName));
                mFlash.Play();

                ShowVideo();
            }
            else
            {
                // When the video file is missing, the user is warned and DeleteVideo is called
                // with the same video.
                MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_VideoNotFound), Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DeleteVideo(aVideo);
            }
        }

        /// <summary>
        /// Inserts a video row that stores only the file's name, without its directory, and an
        /// empty comment. The new row is then mirrored in memory and played.
        /// </summary>
        private void SaveVideoToDB(string aFullFileName)
        {
            using (DbN_VIDEO lInsertVideo = new DbN_VIDEO(Program.DBConnectionParameters))
            {
                FileInfo fileInfo = new FileInfo(aFullFileName);

                lInsertVideo.FILENAME = fileInfo.Name;
                lInsertVideo.IDVEHICLE = mFormVehicles.ActiveAdvertisement.ID;
                lInsertVideo.COMMENT = string.Empty;
                // After ExecuteNonQuery, lInsertVideo.ID is read as the new row's key for the in-memory
                // Video, so the insert must run first.
                lInsertVideo.ExecuteNonQuery();

                // The in-memory Video is built with Program.ExportVideosPath as its location, not
                // the directory aFullFileName came from. That is the location AddFlashVideo then
                // checks for the file.
                Video lVideo = new Video(lInsertVideo.ID, fileInfo.Name, string.Empty, 0, Program.ExportVideosPath);
                // The video is added to the advertisement's list before playback. It is therefore
                // already in the list if AddFlashVideo finds the file missing and calls
                // DeleteVideo.
                mFormVehicles.ActiveAdvertisement.Videos.Add(lVideo);                
                AddFlashVideo(lVideo);
            }
        }

        #endregion

        #endregion
    }
}
