/*
 * Moves one vehicle advertisement between the card's controls and the database. Loading reads the
 * list form's active advertisement into text boxes, check boxes and combo boxes, then rebuilds the
 * photo strip and the video panel. Saving goes the other way: it rebuilds the vehicle from the
 * controls according to its kind, prepares and validates the advertisement, then inserts a new row
 * or updates the existing record, and refreshes the list form's counts. The body, manufacturer,
 * fuel and category combo boxes are filled per vehicle kind from database queries, each with a
 * leading empty row whose value is -1. Every method works on mFormVehicles.ActiveAdvertisement as
 * its single shared record, and the editable controls are enabled or disabled together as one
 * group.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

using Alvilix.Common;
using Alvilix.MivaLiaClient.Resources;

using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;

namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard : DockContent
    {
        /// <summary>
        /// Načte konkrétní záznam do controlů formuláře
        /// </summary>
        public void MapActiveAdvertisementToControls()
        {
            // The tab caption and the wording of the state label depend only on whether the
            // vehicle is a motorbike. Every other kind shares the generic vehicle texts.
            if (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code == KindCode.Motorbike)
            {
                TabText = Resource.MotorbikeCard;
                lblState.Text = string.Format("{0}:", Resource.MotorbikeState);
            }
            else
            {
                TabText = Resource.VehicleCard;
                lblState.Text = string.Format("{0}:", Resource.VehicleState);
            }

            // Keeps the status as it stood when the record was loaded in mOldStatus, apart from
            // whatever the advertisement's Status becomes after editing.
            mOldStatus = mFormVehicles.ActiveAdvertisement.Status;

            // Combo boxes are positioned by the stored value's code or ID through
            // ASUtils.SelectComboBoxItem, not by index. A selection can therefore only land on a
            // value the combo already lists, which for body, manufacturer, fuel and category means
            // the matching Fill...ByKind method must have run for this kind first.
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Price.Currency.Code, comboCurrencies);
            txtPriceOriginal.TextString = mFormVehicles.ActiveAdvertisement.Price.Original.ToString();
            // The prices with and without VAT are both loaded exactly as stored. Nothing here
            // recalculates one from the other or from the VAT check box.
            txtPrice.TextString = mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT.ToString();
            txtPriceWithoutDPH.TextString = mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT.ToString();
            cbxDPH.Checked = mFormVehicles.ActiveAdvertisement.Price.VAT;
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code, comboFinancing);
            txtPriceForDealers.TextString = mFormVehicles.ActiveAdvertisement.Price.ForDealers.ToString();
            cbxGoodPrice.Checked = mFormVehicles.ActiveAdvertisement.Price.IsGood;
            cbxPreferredPriceWithoutDPH.Checked = mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT;
            cbxSport.Checked = mFormVehicles.ActiveAdvertisement.Vehicle.Sport;
            cbxCrashed.Checked = mFormVehicles.ActiveAdvertisement.Vehicle.Crashed;

            // The leasing payment, number of payments and down payment come from Price.Leasing.
            // The financing note and consumer lending flag sit directly on Price.
            txtLeasingValue.TextString = mFormVehicles.ActiveAdvertisement.Price.Leasing.Payment.ToString();
            txtLeasingCount.TextString = mFormVehicles.ActiveAdvertisement.Price.Leasing.NumberOfPayments.ToString();
            txtLeasingAcontation.TextString = mFormVehicles.ActiveAdvertisement.Price.Leasing.Acontation.ToString();
            txtFinancingInformation.TextString = mFormVehicles.ActiveAdvertisement.Price.FinancingNote;
            cbxConsumerLending.Checked = mFormVehicles.ActiveAdvertisement.Price.ConsumerLending;

            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Body.Code, comboBody);
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Color.Code, comboColors);
            // Only the kind-specific fields are handled here. Each `as` cast relies on Kind.Code
            // matching the runtime type of Vehicle; a mismatch yields null and the property access
            // throws. Motorbike has no case, so the doors, tonnage and total weight boxes keep
            // whatever they held before. Truck fills tonnage only, and the trailer kinds fill
            // tonnage and total weight.
            switch (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code)
            {
                case KindCode.Bus : txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as Bus).CountOfDoors.ToString();
                    break;
                case KindCode.Car: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as Car).CountOfDoors.ToString();
                    break;
                case KindCode.Caravan: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as Caravan).CountOfDoors.ToString();
                    break;
                case KindCode.CarTrailer: 
                    txtTonage.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).Tonnage.ToString();
                    txtTotalWeight.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).TotalWeight.ToString();
                    break;
                case KindCode.TruckTrailer: 
                    txtTonage.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).Tonnage.ToString();
                    txtTotalWeight.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).TotalWeight.ToString();
                    break;
                case KindCode.SemiTrailer: 
                    txtTonage.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).Tonnage.ToString();
                    txtTotalWeight.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).TotalWeight.ToString();
                    break;
                case KindCode.HouseCar: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as HouseCar).CountOfDoors.ToString();
                    break;
                case KindCode.LandRover: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as LandRover).CountOfDoors.ToString();
                    break;
                case KindCode.Machine: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as Machine).CountOfDoors.ToString();
                    break;
                case KindCode.Truck: txtTonage.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as Truck).Tonnage.ToString();
                    break;
                case KindCode.UsefulCar: txtCountOfDoors.TextString = (mFormVehicles.ActiveAdvertisement.Vehicle as UsefulCar).CountOfDoors.ToString();
                    break;
            }
            // From here on, the fields are common to every vehicle kind and are read from the
            // Vehicle base members.
            txtCountOfSeats.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.CountOfSeats.ToString();
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code, comboCountries);
            txtPowerEngineKw.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValueKw.ToString();
            txtPowerEnginePs.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValuePs.ToString();
            txtEvidenceID.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.EvidenceID;
            cbxFirstOwner.Checked = mFormVehicles.ActiveAdvertisement.Vehicle.FirstOwner;
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Fuel.Code, comboFuels);
            cbxServiceBook.Checked = mFormVehicles.ActiveAdvertisement.Vehicle.HasServiceBook;
            // Manufacturer and model are matched by ID rather than by code. The model can only be
            // selected if comboModels already lists it when this line runs.
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Manufacture.ID, comboManufactures);
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Model.ID, comboModels);
            txtModelSpecific.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.ModelSpecific;
            txtModelUserDefined.Text = mFormVehicles.ActiveAdvertisement.Vehicle.ModelUserDefined;
            txtManufacturerUserDefined.Text = mFormVehicles.ActiveAdvertisement.Vehicle.ManufacturerUserDefined;
            txtNote.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.Note;
            txtSpecialColor.Text = mFormVehicles.ActiveAdvertisement.Vehicle.SpecialColor;
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Category.Code, comboCategory);
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.State.Code, comboState);

            // STKLimitation is nullable. When it is absent, the year box shows "0" and the month
            // combo is asked to select -1. When it is present with month 3, the box gets that
            // date's year and the combo selects 3.
            txtSTKYear.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation != null ? mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation.Value.Year.ToString() : "0";
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation != null ? mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation.Value.Month : -1, comboSTKMonths);
            
            txtSweptVolume.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.SweptVolume.ToString();
            txtTachometer.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Value.ToString();
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Unit.Code, comboDistanceUnits);
            txtVIN.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.VIN;
            txtYearOfMade.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.YearOfMade.ToString();

            cbxMetalic.Checked = mFormVehicles.ActiveAdvertisement.Vehicle.MetalicColor;

            // The start date follows the same pattern as the STK limit: "0" and -1 when it is
            // null, otherwise its year and month.
            txtStartYear.TextString = mFormVehicles.ActiveAdvertisement.Vehicle.Start != null ? mFormVehicles.ActiveAdvertisement.Vehicle.Start.Value.Year.ToString() : "0";
            ASUtils.SelectComboBoxItem(mFormVehicles.ActiveAdvertisement.Vehicle.Start != null ? mFormVehicles.ActiveAdvertisement.Vehicle.Start.Value.Month : -1, comboStartMonths);

            // The equipment box is filled from the advertisement by FillRichTextBoxWithEquipment,
            // after all the plain fields.
            FillRichTextBoxWithEquipment();

            //nahrání fotek
            this.LayoutPanelPhotos.Controls.Clear();            
            // The photo strip is rebuilt from scratch on every load. The controls are cleared
            // first so that thumbnails from the previously shown record do not remain.
            MemoryStream lMemoryStream;
            PictureBox lPictureBox;
            foreach (Photo lPhoto in mFormVehicles.ActiveAdvertisement.Photos)
            {
                try
                {
                    // Existence is checked on the full-size file, while the image actually shown
                    // is read from SmallFullFileName. A missing full-size file is therefore
                    // reported as a missing photo even when the thumbnail exists.
                    if (!File.Exists(lPhoto.FullFileName)) throw new IOException(string.Format("File {0} not found!", lPhoto.FullFileName));                    
                    lMemoryStream = GetImageMemoryStream(lPhoto.SmallFullFileName);
                    lPictureBox = new PictureBox();                    
                    lPictureBox.Image = Image.FromStream(lMemoryStream);                    
                    lMemoryStream.Dispose();
                    // Tag keeps the Photo object attached to its picture box, which links each
                    // thumbnail back to its record.
                    lPictureBox.Tag = lPhoto;                    
                    InitializePhotoPictureBox(lPictureBox, true);
                    this.LayoutPanelPhotos.Controls.Add(lPictureBox);
                }
                catch 
                {
                    // The bare catch treats every failure the same way, whether the file is
                    // missing, the stream cannot be read or the image data is bad. It shows one
                    // warning box per affected photo and passes that photo to DeletePhoto.
                    MessageBox.Show(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_PhotoNotFound), Resource.WindowCaption_Warning,  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DeletePhoto(lPhoto);
                }                
            }

            //video
            if (mFormVehicles.ActiveAdvertisement.Videos.Count == 0) 
            {
                // Without videos, the panel is hidden and the method returns at once. Any load
                // step added after this point would be skipped for advertisements with no video.
                HideVideo();
                return;
            }
            // Videos are added only when no flash player exists yet (mFlash is null) and the panel
            // is visible. Loading again while a player exists does not add the videos a second
            // time.
            if ((mFlash == null) && (panelVideo.Visible))
            {
                foreach (Video lVideo in mFormVehicles.ActiveAdvertisement.Videos)
                {
                    AddFlashVideo(lVideo);
                }
            }
        }

        public void SetControlsEnabled(bool aEnabled)
        {
            // comboCategory.Enabled acts as the marker for the whole group: if it already equals
            // aEnabled, no control is touched. Changing that combo's Enabled on its own elsewhere
            // would make this method skip every other control.
            if (comboCategory.Enabled == aEnabled) return;
            // Chained assignments give every listed control, including the photo context menu and
            // the video buttons, the same state. A control added to the card follows the lock only
            // if it is added to one of these lines.
            comboBody.Enabled = btnEditEquipment.Enabled = cbxDPH.Enabled = cbxFirstOwner.Enabled = aEnabled;
            cbxSport.Enabled = cbxGoodPrice.Enabled = cbxMetalic.Enabled = cbxServiceBook.Enabled = comboColors.Enabled = aEnabled;
            comboCountries.Enabled = comboCurrencies.Enabled = comboDistanceUnits.Enabled = comboFinancing.Enabled = aEnabled;
            comboFuels.Enabled = comboManufactures.Enabled = comboModels.Enabled = txtPowerEnginePs.Enabled = aEnabled;
            comboState.Enabled = comboSTKMonths.Enabled = comboCategory.Enabled = contextMenuPhotos.Enabled = aEnabled;
            txtCountOfDoors.Enabled = txtCountOfSeats.Enabled = txtLeasingAcontation.Enabled = aEnabled;
            txtLeasingCount.Enabled = txtLeasingValue.Enabled = txtPowerEngineKw.Enabled = txtPrice.Enabled = aEnabled;
            txtPriceForDealers.Enabled = txtPriceOriginal.Enabled = txtSTKYear.Enabled = txtSweptVolume.Enabled = aEnabled;
            txtTachometer.Enabled = txtTonage.Enabled = txtYearOfMade.Enabled = txtEquipment.Enabled = aEnabled;            
            txtEvidenceID.Enabled = txtModelSpecific.Enabled = txtNote.Enabled = txtSpecialColor.Enabled = aEnabled;
            txtVIN.Enabled = btnDeleteVideo.Enabled = btnInsertVideo.Enabled = cbxCrashed.Enabled = aEnabled;
            txtStartYear.Enabled = comboStartMonths.Enabled = txtModelUserDefined.Enabled = txtManufacturerUserDefined.Enabled = aEnabled;
            txtTotalWeight.Enabled = txtPriceWithoutDPH.Enabled = cbxConsumerLending.Enabled = cbxPreferredPriceWithoutDPH.Enabled = aEnabled; 
        }

        /// <summary>
        /// Builds the active advertisement from the card, then inserts or updates it based on
        /// Vehicle.IsActive, and refreshes the vehicle counts in the list form either way.
        /// </summary>
        public void Save(KindCode aKind)
        {
            // Read before the vehicle is rebuilt, since every vehicle built from the form is
            // marked active.
            bool lIsNewRecord = !mFormVehicles.ActiveAdvertisement.Vehicle.IsActive;
            // Each kind has its own PrepareNew... builder, which produces a vehicle object from
            // the controls and replaces the advertisement's Vehicle. A kind without a case keeps
            // the old Vehicle object as it was.
            switch (aKind)
            {
                case KindCode.Bus: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewBus();
                    break;
                case KindCode.Car: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewCar();
                    break;
                case KindCode.Caravan: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewCaravan();
                    break;
                case KindCode.CarTrailer: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewCarTrailer();
                    break;
                case KindCode.TruckTrailer: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewTruckTrailer();
                    break;
                case KindCode.SemiTrailer: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewSemiTrailer();
                    break;
                case KindCode.HouseCar: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewHouseCar();
                    break;
                case KindCode.LandRover: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewLandRover();
                    break;
                case KindCode.Machine: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewMachine();
                    break;
                case KindCode.Motorbike: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewMotorbike();
                    break;
                case KindCode.Truck: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewTruck();
                    break;
                case KindCode.UsefulCar: mFormVehicles.ActiveAdvertisement.Vehicle = PrepareNewUsefulCar();
                    break;
            }
            // The order matters: the vehicle is rebuilt first, then PrepareAdvertisement and
            // ValidateAdvertisement(false) run on the rebuilt advertisement, and only then does
            // the insert or update happen.
            PrepareAdvertisement();
            ValidateAdvertisement(false);
            // lIsNewRecord was captured before the rebuild, so the choice reflects the record as
            // loaded, not the freshly built vehicle.
            if (lIsNewRecord)
                SaveNewRecord();
            else
                SaveActiveRecord();
            // SaveNewRecord already refreshes the counts and labels itself. On the update path,
            // these two calls are what bring the list form's counts and status strip up to date.
            mFormVehicles.GetVehiclesCounts();
            mFormVehicles.SetStatusStripCountLabels();
        }

        /// <summary>
        /// Inserts the active advertisement as a new vehicle row through DbN_VEHICLE and writes the
        /// generated ID back into the advertisement. It then saves the equipment, refreshes the
        /// list form's counts, labels and grid, and returns the new ID.
        /// </summary>
        public int SaveNewRecord()
        {
            // The -1 is overwritten with the row ID once the insert has run. If the insert throws,
            // the exception leaves the method before the return, so -1 is not handed back in that
            // case.
            Int32 lID = -1;
            
            // The using block disposes the command object whether or not the insert succeeds.
            using (Alvilix.ECDatabase.DbN_VEHICLE dbN_VEHICLE = new Alvilix.ECDatabase.DbN_VEHICLE(Program.DBConnectionParameters))
            {
                dbN_VEHICLE.BODY = mFormVehicles.ActiveAdvertisement.Vehicle.Body.Code;
                dbN_VEHICLE.COLOR = mFormVehicles.ActiveAdvertisement.Vehicle.Color.Code;
                // Kind-specific columns are set through independent type tests rather than a
                // switch. Columns that do not apply to the vehicle's type are not assigned here,
                // so they keep whatever DbN_VEHICLE holds by default. Truck writes tonnage without
                // total weight, matching what the load side shows.
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Bus) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Bus).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Car) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Car).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Caravan) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Caravan).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is HouseCar) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as HouseCar).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is LandRover) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as LandRover).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Machine) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as Machine).CountOfDoors;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is Truck) dbN_VEHICLE.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as Truck).Tonnage;
                if (mFormVehicles.ActiveAdvertisement.Vehicle is SemiTrailer)
                {
                    dbN_VEHICLE.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).Tonnage;
                    dbN_VEHICLE.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is CarTrailer)
                {
                    dbN_VEHICLE.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).Tonnage;
                    dbN_VEHICLE.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is TruckTrailer)
                {
                    dbN_VEHICLE.TONAGE = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).Tonnage;
                    dbN_VEHICLE.TOTALWEIGHT = (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).TotalWeight;
                }
                if (mFormVehicles.ActiveAdvertisement.Vehicle is UsefulCar) dbN_VEHICLE.COUNTOFDOORS = (mFormVehicles.ActiveAdvertisement.Vehicle as UsefulCar).CountOfDoors;
                // The remaining columns apply to every kind. Most are copied straight from Vehicle
                // or Price; codes and IDs are stored in place of the lookup objects.
                dbN_VEHICLE.COUNTOFSEATS = mFormVehicles.ActiveAdvertisement.Vehicle.CountOfSeats;
                dbN_VEHICLE.COUNTRYOFFIRSTBUY = mFormVehicles.ActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code;
                dbN_VEHICLE.CRASHED = mFormVehicles.ActiveAdvertisement.Vehicle.Crashed;
                dbN_VEHICLE.CURRENTPRICEWITHDPH = mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT;
                dbN_VEHICLE.CURRENTPRICEWITHOUTDPH = mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT;
                dbN_VEHICLE.PREFERREDPRICEWITHOUTDPH = mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT;
                dbN_VEHICLE.DEALERSPRICE = mFormVehicles.ActiveAdvertisement.Price.ForDealers;
                dbN_VEHICLE.DISTANECEUNIT = mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Unit.Code;
                dbN_VEHICLE.DPH = mFormVehicles.ActiveAdvertisement.Price.VAT;
                dbN_VEHICLE.ENGINEPOWERKW = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValueKw;
                dbN_VEHICLE.ENGINEPOWERPS = mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValuePs;
                dbN_VEHICLE.EVIDENCEID = mFormVehicles.ActiveAdvertisement.Vehicle.EvidenceID;
                // The export date, record date, status and validity belong to the advertisement
                // itself rather than to the vehicle or its price.
                dbN_VEHICLE.EXPORTDATE = mFormVehicles.ActiveAdvertisement.ExportDate;
                dbN_VEHICLE.FINANCING = mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code;
                dbN_VEHICLE.FIRSTOWNER = mFormVehicles.ActiveAdvertisement.Vehicle.FirstOwner;
                dbN_VEHICLE.FUEL = mFormVehicles.ActiveAdvertisement.Vehicle.Fuel.Code;
                dbN_VEHICLE.GOODPRICE = mFormVehicles.ActiveAdvertisement.Price.IsGood;
                dbN_VEHICLE.KIND = mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code;
                dbN_VEHICLE.LEASINGCOUNT = mFormVehicles.ActiveAdvertisement.Price.Leasing.NumberOfPayments;
                dbN_VEHICLE.LEASINGVALUE = mFormVehicles.ActiveAdvertisement.Price.Leasing.Payment;
                dbN_VEHICLE.LEASINGACONTATION = mFormVehicles.ActiveAdvertisement.Price.Leasing.Acontation;
                dbN_VEHICLE.MANUFACTURE = mFormVehicles.ActiveAdvertisement.Vehicle.Manufacture.ID;
                dbN_VEHICLE.MODEL = mFormVehicles.ActiveAdvertisement.Vehicle.Model.ID;
                dbN_VEHICLE.MODELSPECIFIC = mFormVehicles.ActiveAdvertisement.Vehicle.ModelSpecific;
                dbN_VEHICLE.MODELUSERDEFINED = mFormVehicles.ActiveAdvertisement.Vehicle.ModelUserDefined;
                dbN_VEHICLE.MANUFACTURERUSERDEFINED = mFormVehicles.ActiveAdvertisement.Vehicle.ManufacturerUserDefined;
                dbN_VEHICLE.NOTE = mFormVehicles.ActiveAdvertisement.Vehicle.Note;
                dbN_VEHICLE.ORIGINALPRICE = mFormVehicles.ActiveAdvertisement.Price.Original;
                dbN_VEHICLE.PRICECURRENCY = mFormVehicles.ActiveAdvertisement.Price.Currency.Code;
                dbN_VEHICLE.CONSUMERLENDING = mFormVehicles.ActiveAdvertisement.Price.ConsumerLending;
                dbN_VEHICLE.FINANCINGNOTE = mFormVehicles.ActiveAdvertisement.Price.FinancingNote;
                dbN_VEHICLE.RECORDDATE = mFormVehicles.ActiveAdvertisement.Date;
                dbN_VEHICLE.SERVICEBOOK = mFormVehicles.ActiveAdvertisement.Vehicle.HasServiceBook;
                dbN_VEHICLE.SPECIALCOLOR = mFormVehicles.ActiveAdvertisement.Vehicle.SpecialColor;
                dbN_VEHICLE.STATE = mFormVehicles.ActiveAdvertisement.Vehicle.State.Code;
                dbN_VEHICLE.STATUS = mFormVehicles.ActiveAdvertisement.Status;
                // The STK limit and the start date are passed through as stored, so a missing date
                // stays unset rather than becoming a default date.
                dbN_VEHICLE.STK = mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation;
                dbN_VEHICLE.SWEPTVOLUME = mFormVehicles.ActiveAdvertisement.Vehicle.SweptVolume;
                dbN_VEHICLE.TACHOMETER = mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Value;
                dbN_VEHICLE.VIN = mFormVehicles.ActiveAdvertisement.Vehicle.VIN;
                dbN_VEHICLE.YEAROFMADE = mFormVehicles.ActiveAdvertisement.Vehicle.YearOfMade;
                dbN_VEHICLE.METALIC = mFormVehicles.ActiveAdvertisement.Vehicle.MetalicColor;
                dbN_VEHICLE.CATEGORY = mFormVehicles.ActiveAdvertisement.Vehicle.Category.Code;
                dbN_VEHICLE.DATEOFSTART = mFormVehicles.ActiveAdvertisement.Vehicle.Start;
                dbN_VEHICLE.SPORT = mFormVehicles.ActiveAdvertisement.Vehicle.Sport;
                dbN_VEHICLE.VALID = mFormVehicles.ActiveAdvertisement.Valid;
                dbN_VEHICLE.ExecuteNonQuery();
                // The chained assignment stores the row ID read from the command after
                // ExecuteNonQuery both in the advertisement and in the return value.
                lID = mFormVehicles.ActiveAdvertisement.ID = dbN_VEHICLE.ID;
            }

            // SaveNewEquipment runs only after the new ID is stored on the advertisement, so the
            // advertisement already carries that ID when the equipment is saved.
            SaveNewEquipment();
            mFormVehicles.GetVehiclesCounts();
            mFormVehicles.SetStatusStripCountLabels();
            // The list form's grid is rebound after the insert and count refresh, so the list is
            // reloaded to include the new row.
            mFormVehicles.DatabindDataGridView();
            return lID;
        }

        /// <summary>
        /// Fills comboBody
        /// </summary>
        public void FillBodiesByKind(KindCode aKind)
        {
            // The kind enum is passed to the query as its underlying integer through
            // Convert.ToInt32. The combo gets an extra empty row with value -1 ahead of the
            // database rows, so it can show no body selected. Only the body combo names
            // NAMEWITHPREFIX as its value member.
            using (Alvilix.ECDatabase.DbGETBODIESBYKIND dbGETBODIESBYKIND = new Alvilix.ECDatabase.DbGETBODIESBYKIND(Program.DBConnectionParameters))
            {
                dbGETBODIESBYKIND.KIND = Convert.ToInt32(aKind);

                comboBody.FillComboBox(dbGETBODIESBYKIND.ExecuteDataTable(), emptyComboMemberValue: -1, addEmptyRow : true, valueMember: "NAMEWITHPREFIX");

            }
        }
        /// <summary>
        /// Fills comboManufactures
        /// </summary>
        public void FillManufacturesByKind(KindCode aKind)
        {
            // This follows the body pattern but leaves FillComboBox's default value member in
            // place. The manufacturers list is limited to the given kind, with an empty row of
            // value -1 first.
            using (Alvilix.ECDatabase.DbGETMANUFACTURESBYKIND dbGETMANUFACTURESBYKIND = new Alvilix.ECDatabase.DbGETMANUFACTURESBYKIND(Program.DBConnectionParameters))
            {
                dbGETMANUFACTURESBYKIND.KIND = Convert.ToInt32(aKind);
                comboManufactures.FillComboBox(dbGETMANUFACTURESBYKIND.ExecuteDataTable(), emptyComboMemberValue: -1, addEmptyRow: true);

            }
        }
        /// <summary>
        /// Fills comboFuels
        /// </summary>
        public void FillFuelsByKind(KindCode aKind)
        {
            // Fuels are queried for the given kind and loaded with a leading empty row of value
            // -1.
            using (Alvilix.ECDatabase.DbGETFUELSBYKIND dbGETFUELSBYKIND = new Alvilix.ECDatabase.DbGETFUELSBYKIND(Program.DBConnectionParameters))
            {
                dbGETFUELSBYKIND.KIND = Convert.ToInt32(aKind);
                comboFuels.FillComboBox(dbGETFUELSBYKIND.ExecuteDataTable(), emptyComboMemberValue: -1, addEmptyRow: true);
            }
        }
        /// <summary>
        /// Fills comboCategory
        /// </summary>
        public void FillCategoriesByKind(KindCode aKind)
        {
            // Categories are queried for the given kind and loaded with a leading empty row of
            // value -1, like the other per-kind lists.
            using (Alvilix.ECDatabase.DbGETCATEGORIESBYKIND dbGETCATEGORIESBYKIND = new Alvilix.ECDatabase.DbGETCATEGORIESBYKIND(Program.DBConnectionParameters))
            {
                dbGETCATEGORIESBYKIND.KIND = Convert.ToInt32(aKind);
                comboCategory.FillComboBox(dbGETCATEGORIESBYKIND.ExecuteDataTable(), emptyComboMemberValue: -1, addEmptyRow: true);
            }
        }
    }

}
