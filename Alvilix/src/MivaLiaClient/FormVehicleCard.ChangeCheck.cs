/*
 * Decides whether the user has edited the advertisement shown on the vehicle card, and moves a
 * chosen photo into the main-photo slot. IsChangedActiveAdvertisement compares
 * mFormVehicles.ActiveAdvertisement field by field with the values in the card's text boxes, check
 * boxes and combo boxes. It also compares the stored equipment list with rows read back from the
 * database, and it returns at the first difference. SetMainPhoto reorders the picture boxes in
 * flowLayoutCarPhotos and saves the new positions of both affected photos through UpdateDbPhoto.
 * It expects the control at index 0 to hold the current main photo.
 */
#region Using
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing;
using WeifenLuo.WinFormsUI.Docking;
using Alvilix.Common;
using Alvilix.Data;
using Alvilix.ECDatabase;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;
using ICSharpCode.SharpZipLib.Zip;
using Alvilix.Controls.Vista;
using Alvilix.Controls;
using MivaLia.SelraLin;
#endregion

namespace Alvilix.MivaLiaClient
{
	public partial class FormVehicleCard : DockContent
	{
		#region Public methods
		/// <summary>
		/// Змінювався цей С на інший або ні?
		/// </summary>
		/// <returns>True - якщо змінювався,  false - інакше</returns>
		public bool IsChangedActiveAdvertisement()
		{
			// Checks run in a fixed order and the method returns true on the first mismatch, so
			// the database query further down runs only when every earlier field matches. Status
			// is compared with the stored mOldStatus field rather than with a control.
			if (mFormVehicles.ActiveAdvertisement.Status != mOldStatus)
				return true;
			// Combo boxes are read as typed code values through GetSelectedComboItem and compared
			// with the Code of the corresponding advertisement property.
			if (mFormVehicles.ActiveAdvertisement.Price.Currency.Code != ASUtils.GetSelectedComboItem<CurrencyCode>(comboCurrencies))
				return true;
			// Numeric text is parsed to uint? and compared with lifted nullable inequality. Null
			// on both sides counts as equal, while null on only one side counts as a change.
			if (mFormVehicles.ActiveAdvertisement.Price.CurrentWithVAT != DBDataConvert.ToUInt32Nullable(txtPrice.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.CurrentWithoutVAT != DBDataConvert.ToUInt32Nullable(txtPriceWithoutDPH.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.VAT != cbxDPH.Checked)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.ConsumerLending != cbxConsumerLending.Checked)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.FinancingNote != txtFinancingInformation.TextString)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.FinancingPossibility.Code != ASUtils.GetSelectedComboItem<FinancingPossibilityCode>(comboFinancing))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.ForDealers != DBDataConvert.ToUInt32Nullable(txtPriceForDealers.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.IsGood != cbxGoodPrice.Checked)
				return true;
            if (mFormVehicles.ActiveAdvertisement.Price.IsPreferredWithoutVAT != cbxPreferredPriceWithoutDPH.Checked)
                return true;
            if (mFormVehicles.ActiveAdvertisement.Price.Leasing.Payment != DBDataConvert.ToUInt32Nullable(txtLeasingValue.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.Leasing.NumberOfPayments != DBDataConvert.ToUInt32Nullable(txtLeasingCount.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.Leasing.Acontation != DBDataConvert.ToUInt32Nullable(txtLeasingAcontation.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Price.Original != DBDataConvert.ToUInt32Nullable(txtPriceOriginal.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Body.Code != ASUtils.GetSelectedComboItem<BodyCode>(comboBody))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Color.Code != ASUtils.GetSelectedComboItem<ColorCode>(comboColors))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Category.Code != ASUtils.GetSelectedComboItem<CategoryCode>(comboCategory))
				return true;
			// These three values are parsed once before the switch because several vehicle kinds
			// reuse them.
			uint? DoorsCount = DBDataConvert.ToUInt32Nullable(txtCountOfDoors.TextString);
			uint? Tonnage = DBDataConvert.ToUInt32Nullable(txtTonage.TextString);
			uint? TotalWeight = DBDataConvert.ToUInt32Nullable(txtTotalWeight.TextString);
			// Only the kind-specific fields for this kind are compared. Doors are checked for bus,
			// car, caravan, house car, land rover, machine and useful car. Tonnage and total
			// weight are checked for the three trailer kinds, and only tonnage for trucks. Any
			// kind not listed skips all three.
			switch (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code)
			{
				case KindCode.Bus:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as Bus).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.Car:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as Car).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.Caravan:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as Caravan).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.CarTrailer:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).Tonnage != Tonnage)
						return true;
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as CarTrailer).TotalWeight != TotalWeight)
						return true;
					break;
				case KindCode.TruckTrailer:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).Tonnage != Tonnage)
						return true;
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as TruckTrailer).TotalWeight != TotalWeight)
						return true;
					break;
				case KindCode.SemiTrailer:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).Tonnage != Tonnage)
						return true;
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as SemiTrailer).TotalWeight != TotalWeight)
						return true;
					break;
				case KindCode.HouseCar:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as HouseCar).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.LandRover:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as LandRover).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.Machine:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as Machine).CountOfDoors != DoorsCount)
						return true;
					break;
				case KindCode.Truck:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as Truck).Tonnage != Tonnage)
						return true;
					break;
				case KindCode.UsefulCar:
					if ((mFormVehicles.ActiveAdvertisement.Vehicle as UsefulCar).CountOfDoors != DoorsCount)
						return true;
					break;
			}
			// Back to fields common to every vehicle: seats, country of first purchase and engine
			// power in both kW and PS, each compared separately.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.CountOfSeats != DBDataConvert.ToUInt32Nullable(txtCountOfSeats.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code != ASUtils.GetSelectedComboItem<CountryCode>(comboCountries))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValueKw != DBDataConvert.ToUInt32Nullable(txtPowerEngineKw.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.PowerEngine.ValuePs != DBDataConvert.ToUInt32Nullable(txtPowerEnginePs.TextString))
				return true;
			// Compares the equipment in the database with the in-memory list. The advertisement ID
			// is passed as the VEHICLE parameter, and the using block disposes the command object
			// afterwards. The counts must match first; for example, 3 rows against a list of 4
			// reports a change at once.
			using (DbGETEQUIPMENTBYVEHICLE lGetEquipment = new DbGETEQUIPMENTBYVEHICLE(Program.DBConnectionParameters))
			{
				lGetEquipment.VEHICLE = mFormVehicles.ActiveAdvertisement.ID;
				System.Data.DataTable EquipmentTable = lGetEquipment.ExecuteDataTable();
				if (EquipmentTable.Rows.Count != mFormVehicles.ActiveAdvertisement.Vehicle.Equipment.Count)
					return true;
				for (int i = 0; i < EquipmentTable.Rows.Count; i++)
				{
					// Each row is turned into a new Equipment from its ID and NAME columns.
					// Whether Contains finds it depends on how Equipment defines equality.
					Equipment EquipmentItem = new Equipment(Convert.ToInt32(EquipmentTable.Rows[i]["ID"]), EquipmentTable.Rows[i]["NAME"].ToString());
					if (!mFormVehicles.ActiveAdvertisement.Vehicle.Equipment.Contains(EquipmentItem))
						return true;
				}
			}
			if (mFormVehicles.ActiveAdvertisement.Vehicle.EvidenceID != txtEvidenceID.TextString)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.FirstOwner != cbxFirstOwner.Checked)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Fuel.Code != ASUtils.GetSelectedComboItem<FuelCode>(comboFuels))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.HasServiceBook != cbxServiceBook.Checked)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Sport != cbxSport.Checked)
				return true;
			// Manufacturer and model are compared by ID against the Value of the selected
			// ComboBoxItem rather than through GetSelectedComboItem.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Manufacture.ID != (comboManufactures.SelectedItem as ComboBoxItem).Value)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Model.ID != (comboModels.SelectedItem as ComboBoxItem).Value)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.ModelSpecific != txtModelSpecific.TextString)
				return true;
			// The user-defined model, user-defined manufacturer and special colour are read from
			// Text, whereas most other text fields here use TextString.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.ModelUserDefined != txtModelUserDefined.Text)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.ManufacturerUserDefined != txtManufacturerUserDefined.Text)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Note != txtNote.TextString)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.SpecialColor != txtSpecialColor.Text)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.State.Code != ASUtils.GetSelectedComboItem<StateCode>(comboState))
				return true;
			// The STK limit is compared in two parts. When it has a value, its Year is compared
			// with the parsed year text and its Month with the month combo's value.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation != null)
				if (mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation.Value.Year != DBDataConvert.ToUInt32Nullable(txtSTKYear.TextString))
					return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation != null )
				if (mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation.Value.Month != ASUtils.GetSelectedComboItemValue(comboSTKMonths))
					return true;
			// When there is no STK limit, the year text is not examined. Only a month selection
			// other than MonthCode.None counts as a change, so a typed year with no month selected
			// reports no change.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.STKLimitation == null && ASUtils.GetSelectedComboItem<MonthCode>(comboSTKMonths) != MonthCode.None)
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.SweptVolume != DBDataConvert.ToUInt32Nullable(txtSweptVolume.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Unit.Code != ASUtils.GetSelectedComboItem<DistanceUnitCode>(comboDistanceUnits))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Tachometer.Value != DBDataConvert.ToUInt32Nullable(txtTachometer.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.VIN != txtVIN.TextString)
				return true;
			// The year of manufacture is parsed like the other numeric fields, so empty text
			// reads as null.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.YearOfMade != DBDataConvert.ToUInt32Nullable(txtYearOfMade.TextString))
				return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.MetalicColor != cbxMetalic.Checked)
				return true;
			// The start date uses the same pattern as the STK limit: year and month are compared
			// only when Start has a value, and otherwise only a non-None month counts.
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Start != null)
				if (mFormVehicles.ActiveAdvertisement.Vehicle.Start.Value.Year != DBDataConvert.ToUInt32Nullable(txtStartYear.TextString))
					return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Start != null)
				if (mFormVehicles.ActiveAdvertisement.Vehicle.Start.Value.Month != ASUtils.GetSelectedComboItemValue(comboStartMonths))
					return true;
			if (mFormVehicles.ActiveAdvertisement.Vehicle.Start == null && ASUtils.GetSelectedComboItem<MonthCode>(comboStartMonths) != MonthCode.None)
				return true;
			// Reached only when every field, the kind-specific fields and the equipment list all
			// match the controls.
			return false;
		}

		/// <summary>
		/// Makes mNewMainPhoto the first picture box and persists new positions for both it and the
		/// former main photo. Nothing happens when mNewMainPhoto is null.
		/// </summary>
		public void SetMainPhoto()
		{
			if (mNewMainPhoto != null)
			{
				int NewMainPhotoIndex = 0;
				// The current main photo is taken from index 0 of the flow layout.
				Photo OldMainPhotoTag = ((flowLayoutCarPhotos.Controls[0] as PictureBox).Tag as Photo);
				// The former main photo is saved with position 1 because moving the new main photo
				// to index 0 shifts it to index 1. The photo ID, file name and comment are kept,
				// and the export path comes from Program.ExportPhotosPath.
				Photo MainPhotoTag = new Photo(OldMainPhotoTag.ID, OldMainPhotoTag.FileName, OldMainPhotoTag.Comment, 1, Program.ExportPhotosPath);
				UpdateDbPhoto(MainPhotoTag);

				// Clears the flow break on the old first control before reordering, so that box
				// does not keep the line break that separates the main photo from the rest.
				flowLayoutCarPhotos.SetFlowBreak(flowLayoutCarPhotos.Controls[0], false);
				flowLayoutCarPhotos.Controls.SetChildIndex(mNewMainPhoto, NewMainPhotoIndex);
				// Resizes the newly moved box to the main-photo layout.
				ResizeToMainPhoto(mNewMainPhoto);
				// Index 1 now holds the former main photo, so it is reinitialised as an ordinary
				// thumbnail (false).
				InitializePhotoPictureBox((flowLayoutCarPhotos.Controls[1] as PictureBox), false);
				Photo OldPhotoTag = mNewMainPhoto.Tag as Photo;
				// The new main photo is saved with position 0, matching its new index in the
				// layout.
				Photo PhotoTag = new Photo(OldPhotoTag.ID, OldPhotoTag.FileName, OldPhotoTag.Comment, NewMainPhotoIndex, Program.ExportPhotosPath);
				UpdateDbPhoto(PhotoTag);
			}
		}
		#endregion
	}
}
