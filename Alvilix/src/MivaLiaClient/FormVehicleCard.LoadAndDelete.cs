/*
 * Loads one stored advertisement into the vehicles form's active advertisement and deletes that
 * advertisement once the user confirms. MapDbAdvertisementToActiveAdvertisement builds a new
 * Advertisement from one vehicle row. It picks the vehicle subclass from the stored kind, copies
 * price and vehicle fields, then adds equipment, photos and videos looked up by the ID it read
 * back. DeleteAdvertisement then works on that loaded state. The status held in memory chooses
 * between a status change and a full removal, and in the removal path the loaded photo and video
 * lists decide which files are deleted. Both methods share mFormVehicles.ActiveAdvertisement and
 * the mSelected list of picture boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;
using ICSharpCode.SharpZipLib.Zip;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Resources;
using PictureBox = System.Windows.Forms.PictureBox;
using Timer = System.Windows.Forms.Timer;
using Type = System.Type;
using WeifenLuo.WinFormsUI.Docking;

namespace Alvilix.MivaLiaClient
{
  public partial class FormVehicleCard : DockContent
  {
    #region Methods

    /// <summary>
    /// Reads the vehicle row for aAdvertisementID with DbGETVEHICLE and replaces
    /// mFormVehicles.ActiveAdvertisement with a fresh object built from it. The equipment, photo
    /// and video queries further down use ActiveAdvertisement.ID as copied from the row, not the
    /// argument itself.
    /// </summary>
    public void MapDbAdvertisementToActiveAdvertisement(int aAdvertisementID)
    {
      using (DbGETVEHICLE vGetVehicle = new DbGETVEHICLE(Program.DBConnectionParameters))
      {
        vGetVehicle.IDVEHICLE = aAdvertisementID;
        vGetVehicle.ExecuteNonQuery();
        // A new object is created, not the old one reused, so no price, status or media from the
        // previously shown advertisement carries over.
        mFormVehicles.ActiveAdvertisement = new Advertisement();
        // The vehicle subclass must exist before any field is set, because the second switch below
        // casts Vehicle to the class matching its kind.
        switch (vGetVehicle.KIND)
        {
          case KindCode.Bus:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Bus();
            break;
          case KindCode.Car:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Car();
            break;
          case KindCode.Caravan:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Caravan();
            break;
          case KindCode.CarTrailer:
            mFormVehicles.ActiveAdvertisement.Vehicle = new CarTrailer();
            break;
          case KindCode.TruckTrailer:
            mFormVehicles.ActiveAdvertisement.Vehicle = new TruckTrailer();
            break;
          case KindCode.SemiTrailer:
            mFormVehicles.ActiveAdvertisement.Vehicle = new SemiTrailer();
            break;
          case KindCode.HouseCar:
            mFormVehicles.ActiveAdvertisement.Vehicle = new HouseCar();
            break;
          case KindCode.LandRover:
            mFormVehicles.ActiveAdvertisement.Vehicle = new LandRover();
            break;
          case KindCode.Machine:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Machine();
            break;
          case KindCode.Motorbike:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Motorbike();
            break;
          case KindCode.Truck:
            mFormVehicles.ActiveAdvertisement.Vehicle = new Truck();
            break;
          case KindCode.UsefulCar:
            mFormVehicles.ActiveAdvertisement.Vehicle = new UsefulCar();
            break;
        }
        // From here on, each value comes straight from the single row that ExecuteNonQuery loaded
        // into vGetVehicle's properties.
        mFormVehicles.ActiveAdvertisement.ExportDate = vGetVehicle.EXPORTDATE;
        mFormVehicles.ActiveAdvertisement.Date = vGetVehicle.RECORDDATE;
        mFormVehicles.ActiveAdvertisement.ID = vGetVehicle.ID;

        mFormVehicles.ActiveAdvertisement.Price.Currency.Code = vGetVehicle.PRICECURRENCY;
        mFormVehicles.ActiveAdvertisement.Price.Original = vGetVehicle.ORIGINALPRICE;
        mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT = vGetVehicle.CURRENTPRICEWITHDPH;
        mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT = vGetVehicle.CURRENTPRICEWITHOUTDPH;
        mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT = vGetVehicle.PREFERREDPRICEWITHOUTDPH;
        mFormVehicles.ActiveAdvertisement.Price.VAT = vGetVehicle.DPH;
        mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code = vGetVehicle.FINANCING;
        mFormVehicles.ActiveAdvertisement.Price.ForDealers = vGetVehicle.DEALERSPRICE;
        mFormVehicles.ActiveAdvertisement.Price.IsGood = vGetVehicle.GOODPRICE;
        // Leasing is built from three columns at once: the value, the count and the down payment
        // figure stored as LEASINGACONTATION.
        mFormVehicles.ActiveAdvertisement.Price.Leasing = new Leasing(vGetVehicle.LEASINGVALUE, vGetVehicle.LEASINGCOUNT, vGetVehicle.LEASINGACONTATION);
        mFormVehicles.ActiveAdvertisement.Price.ConsumerLending = vGetVehicle.CONSUMERLENDING;
        mFormVehicles.ActiveAdvertisement.Price.FinancingNote = vGetVehicle.FINANCINGNOTE;

        mFormVehicles.ActiveAdvertisement.Status = vGetVehicle.STATUS;

        // The kind code is written from the same KIND value that chose the subclass above, so the
        // next switch always lands on the branch for the class that was created.
        mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code = vGetVehicle.KIND;
        mFormVehicles.ActiveAdvertisement.Vehicle.Body.Code = vGetVehicle.BODY;
        mFormVehicles.ActiveAdvertisement.Vehicle.Color.Code = vGetVehicle.COLOR;
        mFormVehicles.ActiveAdvertisement.Valid = vGetVehicle.VALID;
        // Read once into locals because each kind takes only what its class has: the three trailer
        // kinds take tonnage and total weight, Truck takes tonnage only, and the others take the
        // count of doors.
        uint? vCountOfDoors = vGetVehicle.COUNTOFDOORS;
        uint? vTonnage = vGetVehicle.TONAGE;
        uint? vTotalWeight = vGetVehicle.TOTALWEIGHT;

        // Each `as` cast depends on Vehicle being the class made for the same code in the first
        // switch. A mismatch would yield null and throw on the assignment. Motorbike has no branch
        // here, so it gets neither doors nor weights.
        switch (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code)
        {
          case KindCode.Bus:
            (mFormVehicles.ActiveAdvertisement.Vehicle as Bus).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.Car:
            (mFormVehicles.ActiveAdvertisement.Vehicle as Car).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.Caravan:
            (mFormVehicles.ActiveAdvertisement.Vehicle as Caravan).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.CarTrailer:
            (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).Tonnage = vTonnage;
            (mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).TotalWeight = vTotalWeight;
            break;
          case KindCode.TruckTrailer:
            (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).Tonnage = vTonnage;
            (mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).TotalWeight = vTotalWeight;
            break;
          case KindCode.SemiTrailer:
            (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).Tonnage = vTonnage;
            (mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).TotalWeight = vTotalWeight;
            break;
          case KindCode.HouseCar:
            (mFormVehicles.ActiveAdvertisement.Vehicle as HouseCar).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.LandRover:
            (mFormVehicles.ActiveAdvertisement.Vehicle as LandRover).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.Machine:
            (mFormVehicles.ActiveAdvertisement.Vehicle as Machine).CountOfDoors = vCountOfDoors;
            break;
          case KindCode.Truck:
            (mFormVehicles.ActiveAdvertisement.Vehicle as Truck).Tonnage = vTonnage;
            break;
          case KindCode.UsefulCar:
            (mFormVehicles.ActiveAdvertisement.Vehicle as UsefulCar).CountOfDoors = vCountOfDoors;
            break;
        }
        // These fields are set on the base vehicle, so they apply to every kind whatever subclass
        // was created.
        mFormVehicles.ActiveAdvertisement.Vehicle.CountOfSeats = vGetVehicle.COUNTOFSEATS;
        mFormVehicles.ActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code = vGetVehicle.COUNTRYOFFIRSTBUY;
        mFormVehicles.ActiveAdvertisement.Vehicle.Crashed = vGetVehicle.CRASHED;
        // Power is kept as a pair of kW and PS values, both taken from the row as stored. Neither
        // is computed from the other here.
        mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine = new PowerEngine(vGetVehicle.ENGINEPOWERKW, vGetVehicle.ENGINEPOWERPS);
        mFormVehicles.ActiveAdvertisement.Vehicle.EvidenceID = vGetVehicle.EVIDENCEID;
        mFormVehicles.ActiveAdvertisement.Vehicle.FirstOwner = vGetVehicle.FIRSTOWNER;
        mFormVehicles.ActiveAdvertisement.Vehicle.Fuel.Code = vGetVehicle.FUEL;
        mFormVehicles.ActiveAdvertisement.Vehicle.HasServiceBook = vGetVehicle.SERVICEBOOK;
        // Manufacturer and Model get only their code from the row; their names are left empty.
        mFormVehicles.ActiveAdvertisement.Vehicle.Manufacture = new Manufacturer(vGetVehicle.MANUFACTURE, string.Empty);
        mFormVehicles.ActiveAdvertisement.Vehicle.Model = new Model(vGetVehicle.MODEL, string.Empty);
        mFormVehicles.ActiveAdvertisement.Vehicle.ModelSpecific = vGetVehicle.MODELSPECIFIC;
        mFormVehicles.ActiveAdvertisement.Vehicle.ModelUserDefined = vGetVehicle.MODELUSERDEFINED;
        mFormVehicles.ActiveAdvertisement.Vehicle.ManufacturerUserDefined = vGetVehicle.MANUFACTURERUSERDEFINED;
        mFormVehicles.ActiveAdvertisement.Vehicle.Note = vGetVehicle.NOTE;
        mFormVehicles.ActiveAdvertisement.Vehicle.SpecialColor = vGetVehicle.SPECIALCOLOR;
        mFormVehicles.ActiveAdvertisement.Vehicle.State.Code = vGetVehicle.STATE;
        mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation = vGetVehicle.STK;
        mFormVehicles.ActiveAdvertisement.Vehicle.SweptVolume = vGetVehicle.SWEPTVOLUME;
        // The odometer reading is paired with its distance unit, built from the DISTANECEUNIT
        // column.
        mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer = new Tachometer(vGetVehicle.TACHOMETER, new DistanceUnit(vGetVehicle.DISTANECEUNIT));
        mFormVehicles.ActiveAdvertisement.Vehicle.VIN = vGetVehicle.VIN;
        mFormVehicles.ActiveAdvertisement.Vehicle.YearOfMade = vGetVehicle.YEAROFMADE;
        mFormVehicles.ActiveAdvertisement.Vehicle.MetalicColor = vGetVehicle.METALIC;
        mFormVehicles.ActiveAdvertisement.Vehicle.Category.Code = vGetVehicle.CATEGORY;
        mFormVehicles.ActiveAdvertisement.Vehicle.Start = vGetVehicle.DATEOFSTART;
        mFormVehicles.ActiveAdvertisement.Vehicle.Sport = vGetVehicle.SPORT;
      }

      // Cleared before the rows are added, so the list holds only the equipment returned for this
      // vehicle ID.
      mFormVehicles.ActiveAdvertisement.Vehicle.Equipment.Clear();
      using (DbGETEQUIPMENTBYVEHICLE vGetEquipment = new DbGETEQUIPMENTBYVEHICLE(Program.DBConnectionParameters))
      {
        vGetEquipment.VEHICLE = mFormVehicles.ActiveAdvertisement.ID;
        foreach (DataRow vRow in vGetEquipment.ExecuteDataTable().Rows)
        {
          // Each equipment row supplies an ID and a NAME; Convert.ToInt32 throws if the ID column
          // holds DBNull.
          mFormVehicles.ActiveAdvertisement.Vehicle.Equipment.Add(new Equipment(Convert.ToInt32(vRow["ID"]), vRow["NAME"].ToString()));
        }
      }

      // Only the list of selected boxes is emptied; the boxes themselves are not disposed here.
      this.mSelected.Clear();
      using (DbGETPHOTOSBYVEHICLE vGetPhotos = new DbGETPHOTOSBYVEHICLE(Program.DBConnectionParameters))
      {
        vGetPhotos.VEHICLE = mFormVehicles.ActiveAdvertisement.ID;
        // The photo query runs with TOEXPORT set to false. Each photo is then built with 0 as its
        // fourth argument and the export photos folder as its path.
        vGetPhotos.TOEXPORT = false;
        foreach (DataRow vRow in vGetPhotos.ExecuteDataTable().Rows)
        {
          Photo vPhoto = new Photo(Convert.ToInt32(vRow["ID"]), vRow["FILENAME"].ToString(), vRow["COMMENT"].ToString(), 0, Program.ExportPhotosPath);
          // Unlike Equipment, Photos is not cleared first, so rows are added after whatever the
          // new Advertisement's collection starts with.
          mFormVehicles.ActiveAdvertisement.Photos.Add(vPhoto);
        }
      }

      using (DbGETVIDEOSBYVEHICLE vGetVideos = new DbGETVIDEOSBYVEHICLE(Program.DBConnectionParameters))
      {
        vGetVideos.VEHICLE = mFormVehicles.ActiveAdvertisement.ID;
        // The videos follow the same pattern as the photos, with the export videos folder as their
        // path.
        vGetVideos.TOEXPORT = false;
        foreach (DataRow vRow in vGetVideos.ExecuteDataTable().Rows)
        {
          Video vVideo = new Video(Convert.ToInt32(vRow["ID"]), vRow["FILENAME"].ToString(), vRow["COMMENT"].ToString(), 0, Program.ExportVideosPath);
          mFormVehicles.ActiveAdvertisement.Videos.Add(vVideo);
        }
      
      }

      // The vehicle is flagged active only after all fields, equipment and media have been loaded.
      mFormVehicles.ActiveAdvertisement.Vehicle.IsActive = true;
    }

    /// <summary>
    /// Asks for confirmation and then deletes the active advertisement. A listing already on the
    /// server (Exported, or Edited after an export) only gets its status changed to Deleted, and its
    /// row and media files stay on disk. Any other listing is removed from the database together
    /// with its photo and video files. In both cases the active advertisement is cleared and the
    /// list is read again without it.
    /// </summary>
    public void DeleteAdvertisement()
    {
      // Begin and End are logged whether or not the user confirms the deletion.
      Program.LogMethodName(LogTraceListener.MethodState.Begin);
      // Answering No skips everything below, leaving the database, files, selection and grid as
      // they were.
      if (MessageBox.Show(Resource.MessageBox_DoYouReallyWantDeleteRecord,
                          Resource.WindowCaption_Question,
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // The busy box stays over the parent form for the whole deletion and is disposed when the
        // using block ends, also if a database call throws.
        using (BusyBox vBusyBox = new BusyBox(this.ParentForm, Resource.BusyBoxState_DeletingRecord, ColorTheme.Theme.BusyBoxColor))
        {
          Program.LogMessage(string.Format("Deleting advertisement ID={0}", this.mFormVehicles.ActiveAdvertisement.ID));
          // The status checked is the one held in memory from the last load, not a fresh read from
          // the database.
          if (this.mFormVehicles.ActiveAdvertisement.Status == Status.Exported ||
              this.mFormVehicles.ActiveAdvertisement.Status == Status.Edited)
          {
            using (DbCHANGESTATUS vDbCHANGESTATUS = new DbCHANGESTATUS(Program.DBConnectionParameters))
            {
              vDbCHANGESTATUS.IDVEHICLE = mFormVehicles.ActiveAdvertisement.ID;
              vDbCHANGESTATUS.NEWSTATUS = Status.Deleted;
              // Only the status column changes. The photo and video lists and the picture boxes
              // are left alone in this path.
              vDbCHANGESTATUS.ExecuteNonQuery();
              Program.LogMessage("Status updated to Deleted");
            }
          }
          else
          {
            // The row is removed before any file is touched. If the database call throws, no files
            // have been deleted yet.
            using (DbR_VEHICLE vR_VEHICLE = new DbR_VEHICLE(Program.DBConnectionParameters))
            {
              vR_VEHICLE.ID = mFormVehicles.ActiveAdvertisement.ID;
              vR_VEHICLE.ExecuteNonQuery();
              Program.LogMessage("Vehicle deleted");
            }
            // now delete photo files from disk
            PhotoCollection vPhotosToDelete = new PhotoCollection();
            foreach (Photo vPhoto in mFormVehicles.ActiveAdvertisement.Photos)
            {
              vPhotosToDelete.Add(vPhoto);
            }

            VideoCollection vVideosToDelete = new VideoCollection();
            foreach (Video vVideo in mFormVehicles.ActiveAdvertisement.Videos)
            {
              vVideosToDelete.Add(vVideo);
            }


            // Disposing a control detaches it from the panel's Controls, so that loop always
            // takes item 0; mSelected is a plain list and drops each box itself. The picture
            // boxes are disposed before the files are deleted, so the images no longer hold
            // those files.
            while (mSelected.Count > 0)
            {
              mSelected[0].Dispose();
              mSelected.RemoveAt(0);
            }

            // The `as` cast assumes every child of the photo panel is a PictureBox; any other
            // control type would give null and throw.
            while (this.flowLayoutCarPhotos.Controls.Count > 0)
            {
              (this.flowLayoutCarPhotos.Controls[0] as PictureBox).Dispose();
            }

            // Both calls read the active advertisement's Photos and Videos to find the files. They
            // must therefore run before ActiveAdvertisement is set to null below.
            CommonMethods.DeleteAllAdvertisementPhotoFiles(this.mFormVehicles.ActiveAdvertisement);
            CommonMethods.DeleteAllAdvertisementVideoFiles(this.mFormVehicles.ActiveAdvertisement);
          }
          // This must be cleared before the list is read again, so handlers reacting to the
          // selection change don't see a deleted listing.
          mFormVehicles.ActiveAdvertisement = null;
          // The list is read again (on Mono, Rows.Remove drops a grid row but not its data).
          mFormVehicles.DatabindDataGridView();
        }
      }
      // Reached on both the confirmed and the cancelled path, closing the Begin entry logged at
      // the top.
      Program.LogMethodName(LogTraceListener.MethodState.End);
    }

    #endregion
  }
}
