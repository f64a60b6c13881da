/*
 * Keeps the vehicle card's input controls in step with the matching row in the vehicle list form
 * mFormVehicles: each handler reads one control and passes its value, with its column, to
 * UpdateCell, UpdateColorCell, UpdateSTKCell or UpdateStartCell. Every such write is skipped while
 * mFormVehicles.UserChangeRowSelection is true, and most handlers call
 * ValidateAdvertisement(false) before that check. Manufacturer and category choices reload the
 * models and states combos from database queries. Combos whose value is 0 or Special reveal a
 * free-text box, and that box's own handler then supplies the value. Manufacturer and model
 * changes, from combo or text box, and model-specific text also call UpdateCopleteVehicleNameCell
 * after the cell write.
 */
using System;
using System.Windows.Forms;
using Alvilix.Controls.Vista;
using Alvilix.Common;
using Alvilix.ECDatabase;
using Alvilix.Data;
using System.Data;
using WeifenLuo.WinFormsUI.Docking;
using MivaLia.SelraLin;

namespace Alvilix.MivaLiaClient
{
	public partial class FormVehicleCard : DockContent
	{
		#region comboManufacturers_SelectedIndexChanged

		/// <summary>
		/// Runs on every manufacturer pick. It first reloads the models combo for that
		/// manufacturer, then decides whether the manufacturer comes from the combo text or from
		/// the user-defined text box.
		/// </summary>
		private void comboManufacturers_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			using(DbGETMODELSBYMANUFACTURE s = new DbGETMODELSBYMANUFACTURE(Program.DBConnectionParameters))
			{
				// Expects a ComboBoxItem to be selected; with no selection the cast yields null
				// and reading Value throws.
				s.MANUFACTURE = (comboManufactures.SelectedItem as ComboBoxItem).Value;
				// The kind filter on the list form's toolbar narrows the model list as well as the
				// manufacturer.
				KindCode selectedKind = ASUtils.GetSelectedComboItem<KindCode>(mFormVehicles.toolStripComboKind.ComboBox);
                
                // With the All filter the kind comes from the active advertisement's vehicle; if
                // no advertisement is active, KIND is not assigned at all.
                if (selectedKind == KindCode.All)
                {
                    if (mFormVehicles.ActiveAdvertisement != null)
                    {
                        s.KIND = mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code;
                    }
                }
                else
                {
                    s.KIND = selectedKind;
                }
				
				DataTable result = s.ExecuteDataTable();
				// The query result is handed to FillComboBox for comboModels, so the model list
				// follows the chosen manufacturer and kind.
				ASUtils.FillComboBox(comboModels, result, -1, true);

			}

			// Value 0 marks the user-defined entry. The text box is shown and focused, and its
			// current text, not the combo text, is written to MANUFACTURER; for example, picking
			// the 0 entry while the box holds "ABC" writes "ABC".
			if (ASUtils.GetSelectedComboItemValue(comboManufactures) == 0)
			{
				txtManufacturerUserDefined.Visible = true;
				txtManufacturerUserDefined.Focus();
				// The row is written only while the flag is false, so changes made while it is set
				// leave the row untouched. The complete name cell is refreshed right after the
				// manufacturer cell.
				if (!mFormVehicles.UserChangeRowSelection)
				{
					mFormVehicles.UpdateCell(
						ColumnCode.MANUFACTURER, 
						txtManufacturerUserDefined.Text);
					mFormVehicles.UpdateCopleteVehicleNameCell();
				}
			}
			else
			{
				// Any other value hides the text box and writes the combo's display text. The box
				// is not cleared, so its text is still there if the user switches back to 0.
				txtManufacturerUserDefined.Visible = false;
				if (!mFormVehicles.UserChangeRowSelection)
				{
					mFormVehicles.UpdateCell(
						ColumnCode.MANUFACTURER,
						ASUtils.GetSelectedComboItemText(comboManufactures));
					mFormVehicles.UpdateCopleteVehicleNameCell();
				}
			}
		}

		#endregion	

		#region comboCategory_SelectedIndexChanged

		/// <summary>
		/// Reloads the states combo for the chosen category, then writes the category text. In this
		/// file the STATE column is written only by comboState_SelectedIndexChanged.
		/// </summary>
		private void comboCategory_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			using (DbGETSTATESBYCATEGORY s = new DbGETSTATESBYCATEGORY(Program.DBConnectionParameters))
			{
				// Same precondition as the manufacturer handler: a selected ComboBoxItem is
				// required.
				s.CATEGORY = (comboCategory.SelectedItem as ComboBoxItem).Value;
				DataTable result = s.ExecuteDataTable();
				ASUtils.FillComboBox(comboState, result, -1, true);
			}

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.CATEGORY,
					ASUtils.GetSelectedComboItemText(comboCategory));
			}
		}

		#endregion

		#region comboBody_SelectedIndexChanged

		private void comboBody_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			// The display text is read up front. Without an active advertisement, or for any kind
			// other than Motorbike, it is written unchanged.
			string bodyName = ASUtils.GetSelectedComboItemText(comboBody);
			if (mFormVehicles.ActiveAdvertisement != null)
			{
				// je to motocykl?
				if (mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code == KindCode.Motorbike)
				{
					// druh je ulozen pred textem. find ">"
					int numIndex = bodyName.IndexOf(">");
					// Motorbike items carry a prefix before ">", and Substring(numIndex + 2) skips
					// the ">" and the one character after it. For example, "12> Enduro" has ">" at
					// index 2, so the text from index 4, "Enduro", is kept. It is also stored as
					// the item's Text, so the closed combo shows only the name.
					if (numIndex != -1)
					{
						// "code> text" -> odstrani "code> "
						bodyName = bodyName.Substring(numIndex + 2);
						(comboBody.SelectedItem as ComboBoxItem).Text = bodyName;
					}
				}
			}

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.BODY,
					bodyName);
			}
		}

		#endregion

		#region comboBody_DropDown

		/// <summary>
		/// Counterpart to the trimming in comboBody_SelectedIndexChanged: for motorbikes, each
		/// item's Text is reset from its Tag whenever the list opens, which replaces the trimmed
		/// text of the last pick. Every item needs a non-null Tag, or ToString throws.
		/// </summary>
		private void comboBody_DropDown(object sender, EventArgs e)
		{
			if (mFormVehicles.ActiveAdvertisement != null && mFormVehicles.ActiveAdvertisement.Vehicle.Kind.Code == KindCode.Motorbike)
			{
				foreach (ComboBoxItem comboItem in comboBody.Items)
				{
					comboItem.Text = comboItem.Tag.ToString();
				}
			}
		}

		#endregion
 	
		#region comboModels_SelectedIndexChanged

		/// <summary>
		/// Mirrors the manufacturer logic without a reload. Value 0 shows txtModelUserDefined and
		/// writes its text to MODEL; any other value hides it and writes the combo text. Both paths
		/// then refresh the complete name cell.
		/// </summary>
		private void comboModels_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (ASUtils.GetSelectedComboItemValue(comboModels) == 0)
			{
				txtModelUserDefined.Visible = true;
				txtModelUserDefined.Focus();
				if (!mFormVehicles.UserChangeRowSelection)
				{
					mFormVehicles.UpdateCell(
						ColumnCode.MODEL,
						txtModelUserDefined.Text);
					mFormVehicles.UpdateCopleteVehicleNameCell();
				}
			}
			else
			{
				txtModelUserDefined.Visible = false;
				if (!mFormVehicles.UserChangeRowSelection)
				{
					mFormVehicles.UpdateCell(
						ColumnCode.MODEL,
						ASUtils.GetSelectedComboItemText(comboModels));
					mFormVehicles.UpdateCopleteVehicleNameCell();
				}
			}
		}

		#endregion

		#region comboColors_SelectedIndexChanged

		private void comboColors_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			// Special switches the color source to txtSpecialColor. Either way the metallic check
			// box state goes along in the same UpdateColorCell call, so in this file color and
			// metallic flag are always written together.
			if (ASUtils.GetSelectedComboItem<ColorCode>(comboColors) == ColorCode.Special)
			{
				txtSpecialColor.Visible = true;
				txtSpecialColor.Focus();
				if (!mFormVehicles.UserChangeRowSelection)
				{
					mFormVehicles.UpdateColorCell(
						cbxMetalic.Checked, 
						txtSpecialColor.Text);
				}
			}
			else
			{
				txtSpecialColor.Visible = false;
				if (!mFormVehicles.UserChangeRowSelection)
				{

					mFormVehicles.UpdateColorCell(
						cbxMetalic.Checked,
						ASUtils.GetSelectedComboItemText(comboColors));
				}
			}
		}

		#endregion

		#region comboFuels_SelectedIndexChanged

		/// <summary>
		/// Unlike most combo handlers here, the fuel, state and country handlers skip
		/// ValidateAdvertisement and only write the display text.
		/// </summary>
		private void comboFuels_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.FUEL,
					ASUtils.GetSelectedComboItemText(comboFuels));
			}
		}

		#endregion

		#region comboDistanceUnits_SelectedIndexChanged

		private void comboDistanceUnits_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.DISTANCEUNIT,
					ASUtils.GetSelectedComboItemText(comboDistanceUnits));
			}
		}

		#endregion

		#region comboState_SelectedIndexChanged

		private void comboState_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.STATE,
					ASUtils.GetSelectedComboItemText(comboState));
			}
		}

		#endregion

		#region comboCountries_SelectedIndexChanged

		private void comboCountries_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.COUNTRYOFFIRSTBUY,
					ASUtils.GetSelectedComboItemText(comboCountries));
			}
		}

		#endregion

		#region comboFinancing_SelectedIndexChanged

		private void comboFinancing_SelectedIndexChanged(object sender, EventArgs e)
		{
			FinancingPossibilityCode selectedCode = ASUtils.GetSelectedComboItem<FinancingPossibilityCode>(comboFinancing);
			// The -1 entry hides the three leasing text boxes and their labels; any other
			// financing choice shows all six. Hidden boxes keep their text, and their cells are
			// not cleared here.
			if ((int)selectedCode == -1)
			{
				txtLeasingAcontation.Visible = txtLeasingCount.Visible = txtLeasingValue.Visible = false;
				lblAcontation.Visible = lblLeasingCount.Visible = lblLeasingValue.Visible = false;
			}
			else
			{
				txtLeasingAcontation.Visible = txtLeasingCount.Visible = txtLeasingValue.Visible = true;
				lblAcontation.Visible = lblLeasingCount.Visible = lblLeasingValue.Visible = true;
			}

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.FINANCING,
					ASUtils.GetSelectedComboItemText(comboFinancing));
			}
		}

		#endregion

		#region comboCurrencies_SelectedIndexChanged

		private void comboCurrencies_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				// The enum member name from ToString, not the combo's display text, goes to CURR,
				// so the cell value follows CurrencyCode naming.
				CurrencyCode selectedCode = ASUtils.GetSelectedComboItem<CurrencyCode>(comboCurrencies);
				string strCode = selectedCode.ToString();
				mFormVehicles.UpdateCell(
					ColumnCode.CURR,
					strCode);
			}
		}

		#endregion

		#region comboSTKMonths_SelectedIndexChanged

		private void comboSTKMonths_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			MonthCode selectedMonth = ASUtils.GetSelectedComboItem<MonthCode>(comboSTKMonths);
			// Month -1 hides the year box. Any other month shows it, and a year text of "0" is
			// replaced by DateTime.Now.Year.
			if (((int)selectedMonth) == -1)
			{
				txtSTKYear.Visible = false; 
			}
			else
			{
				txtSTKYear.Visible = true;
				if (txtSTKYear.TextString == "0")
				{
					txtSTKYear.TextString = DateTime.Now.Year.ToString();
				}
			}

			if (!mFormVehicles.UserChangeRowSelection)
			{
				// uint.TryParse leaves year at 0 for empty or non-numeric text, so "" or "abc"
				// writes year 0. The month is passed as Int16, including -1, because
				// Convert.ToInt16 keeps the enum's numeric value.
				uint year = 0;
				uint.TryParse(txtSTKYear.TextString, out year);
				mFormVehicles.UpdateSTKCell(year, Convert.ToInt16(selectedMonth));
			}
		}

		#endregion
		
		#region comboStartMonths_SelectedIndexChanged

		private void comboStartMonths_SelectedIndexChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			MonthCode selectedMonth = ASUtils.GetSelectedComboItem<MonthCode>(comboStartMonths);
			// Same visibility rule as comboSTKMonths but without defaulting the year, so a blank
			// year box reaches UpdateStartCell as 0.
			txtStartYear.Visible = !((int)selectedMonth == -1);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint year = 0;
				uint.TryParse(txtStartYear.TextString, out year);
				mFormVehicles.UpdateStartCell(year, Convert.ToInt16(selectedMonth));
			}
		}
		

		#endregion

		#region txtPriceForDealers_TextChanged

		private void txtPriceForDealers_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				// Pattern shared by the numeric boxes below: the text goes through
				// DBDataConvert.UInt32TryParse into a nullable uint, and that value is passed to
				// UpdateCell whatever the parse outcome.
				uint? price = null;
				DBDataConvert.UInt32TryParse(txtPriceForDealers.TextString, out price);
				mFormVehicles.UpdateCell(ColumnCode.DEALERSPRICE, price);
			}
		}

		#endregion

		#region txtTachometer_TextChanged

		private void txtTachometer_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? mileage = null;
				DBDataConvert.UInt32TryParse(txtTachometer.TextString, out mileage);
				mFormVehicles.UpdateCell(ColumnCode.TACHOMETER, mileage);
			}
		}

		#endregion

		#region txtYearOfMade_TextChanged

		private void txtYearOfMade_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				// The production year uses plain uint.TryParse, so unlike the nullable fields the
				// value written here can't be null; empty or invalid text gives 0.
				uint year = 0;
				uint.TryParse(txtYearOfMade.TextString, out year);
				mFormVehicles.UpdateCell(ColumnCode.YEAROFMADE, year);
			}
		}

		#endregion

		#region txtPowerEnginePs_TextChanged

		private void txtPowerEnginePs_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? power = null;
				DBDataConvert.UInt32TryParse(txtPowerEnginePs.TextString, out power);
				mFormVehicles.UpdateCell(ColumnCode.ENGINEPOWERPS, power);
			}
		}

		#endregion

		#region txtPowerEngineKw_TextChanged

		/// <summary>
		/// Horsepower and kilowatts are separate cells written independently; nothing here converts
		/// one into the other.
		/// </summary>
		private void txtPowerEngineKw_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? power = null;
				DBDataConvert.UInt32TryParse(txtPowerEngineKw.TextString, out power);
				mFormVehicles.UpdateCell(ColumnCode.ENGINEPOWERKW, power);
			}
		}

		#endregion

		#region txtCountOfSeats_TextChanged

		private void txtCountOfSeats_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? count = null;
				DBDataConvert.UInt32TryParse(txtCountOfSeats.TextString, out count);
				mFormVehicles.UpdateCell(ColumnCode.COUNTOFSEATS, count);
			}
		}

		#endregion

		#region txtPriceOriginal_TextChanged

		private void txtPriceOriginal_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? price = null;
				DBDataConvert.UInt32TryParse(txtPriceOriginal.TextString, out price);
				mFormVehicles.UpdateCell(ColumnCode.ORIGINALPRICE, price);
			}
		}

		#endregion

		#region txtCountOfDoors_TextChanged

		private void txtCountOfDoors_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? count = null;
				DBDataConvert.UInt32TryParse(txtCountOfDoors.TextString, out count);
				mFormVehicles.UpdateCell(ColumnCode.COUNTOFDOORS, count);
			}
		}

		#endregion

		#region txtSweptVolume_TextChanged

		private void txtSweptVolume_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? sweptVolume = null;
				DBDataConvert.UInt32TryParse(txtSweptVolume.TextString, out sweptVolume);
				mFormVehicles.UpdateCell(ColumnCode.SWEPTVOLUME, sweptVolume);
			}
		}

		#endregion

		#region txtLeasingAcontation_TextChanged

		/// <summary>
		/// This handler does not check the financing choice, so the value is written even while
		/// comboFinancing_SelectedIndexChanged has hidden the box.
		/// </summary>
		private void txtLeasingAcontation_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? leasingAcontation = null;
				DBDataConvert.UInt32TryParse(txtLeasingAcontation.TextString, out leasingAcontation);
				mFormVehicles.UpdateCell(ColumnCode.LEASINGACONTATION, leasingAcontation);
			}
		}

		#endregion

		#region txtTonage_TextChanged

		private void txtTonage_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? tonnage = null;
				DBDataConvert.UInt32TryParse(txtTonage.TextString, out tonnage);
				mFormVehicles.UpdateCell(ColumnCode.TONAGE, tonnage);
			}
		}

		#endregion

		#region txtTotalWeight_TextChanged

		private void txtTotalWeight_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? totalWeight = null;
				DBDataConvert.UInt32TryParse(txtTotalWeight.TextString, out totalWeight);
				mFormVehicles.UpdateCell(ColumnCode.TOTALWEIGHT, totalWeight);
			}
		}

		#endregion

		#region txtSTKYear_TextChanged

		private void txtSTKYear_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint stkYear = 0;
				uint.TryParse(txtSTKYear.TextString, out stkYear);
				// Reads the month from comboSTKMonths so the cell gets year and month together,
				// matching comboSTKMonths_SelectedIndexChanged.
				mFormVehicles.UpdateSTKCell(stkYear, Convert.ToInt16(ASUtils.GetSelectedComboItem<MonthCode>(comboSTKMonths)));
			}
		}

		#endregion

		#region txtStartYear_TextChanged

		private void txtStartYear_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint startYear = 0;
				uint.TryParse(txtStartYear.TextString, out startYear);
				// Same pairing as the STK year: the month is taken from comboStartMonths so
				// UpdateStartCell always receives both parts.
				mFormVehicles.UpdateStartCell(startYear, Convert.ToInt16(ASUtils.GetSelectedComboItem<MonthCode>(comboStartMonths)));
			}
		}

		#endregion

		#region txtPrice_TextChanged

		private void txtPrice_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? price = null;
				DBDataConvert.UInt32TryParse(txtPrice.TextString, out price);
				mFormVehicles.UpdateCell(ColumnCode.CURRENTPRICEWITHDPH, price);
			}
		}

		#endregion

		#region txtPriceWithoutDPH_TextChanged

		/// <summary>
		/// Prices with and without DPH go to separate columns; neither handler derives one from the
		/// other.
		/// </summary>
		private void txtPriceWithoutDPH_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? priceWithoutDPH = null;
				DBDataConvert.UInt32TryParse(txtPriceWithoutDPH.TextString, out priceWithoutDPH);
				mFormVehicles.UpdateCell(ColumnCode.CURRENTPRICEWITHOUTDPH, priceWithoutDPH);
			}
		}

		#endregion

		#region txtLeasingValue_TextChanged

		private void txtLeasingValue_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? leasingValue = null;
				DBDataConvert.UInt32TryParse(txtLeasingValue.TextString, out leasingValue);
				mFormVehicles.UpdateCell(ColumnCode.LEASINGVALUE, leasingValue);
			}
		}
		
		#endregion
		
		#region txtLeasingCount_TextChanged

		private void txtLeasingCount_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				uint? leasingCount = null;
				DBDataConvert.UInt32TryParse(txtLeasingCount.TextString, out leasingCount);
				mFormVehicles.UpdateCell(ColumnCode.LEASINGCOUNT, leasingCount);
			}
		}

		#endregion

		#region cbxMetalic_CheckedChanged

		private void cbxMetalic_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				// Uses the same color source as comboColors_SelectedIndexChanged: the
				// special-color text when Special is selected, otherwise the combo text. Toggling
				// metallic therefore keeps the current color name.
				mFormVehicles.UpdateColorCell(
					cbxMetalic.Checked, 
					ASUtils.GetSelectedComboItem<ColorCode>(comboColors) == ColorCode.Special
						? txtSpecialColor.Text
						: ASUtils.GetSelectedComboItemText(comboColors));
			}
		}

		#endregion

		#region cbxDPH_CheckedChanged

		private void cbxDPH_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				// Convert.ToUInt32 turns the check box state into 1 for checked and 0 for
				// unchecked. The other flag check boxes below store their state the same way.
				mFormVehicles.UpdateCell(
					ColumnCode.DPH,
					Convert.ToUInt32(cbxDPH.Checked));
			}
		}

		#endregion

		#region cbxConsumerLending_CheckedChanged

		private void cbxConsumerLending_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.CONSUMERLENDING,
					Convert.ToUInt32(cbxConsumerLending.Checked));
			}
		}

		#endregion

		#region cbxCrashed_CheckedChanged

		private void cbxCrashed_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.CRASHED,
					Convert.ToUInt32(cbxCrashed.Checked));
			}
		}

		#endregion

		#region cbxFirstOwner_CheckedChanged

		private void cbxFirstOwner_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.FIRSTOWNER,
					Convert.ToUInt32(cbxFirstOwner.Checked));
			}
		}

		#endregion

		#region cbxServiceBook_CheckedChanged

		private void cbxServiceBook_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.SERVICEBOOK,
					Convert.ToUInt32(cbxServiceBook.Checked));
			}
		}

		#endregion
	
		#region cbxSport_CheckedChanged

		private void cbxSport_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.SPORT,
					Convert.ToUInt32(cbxSport.Checked));
			}
		}

		#endregion

		#region cbxPreferredPriceWithoutDPH_CheckedChanged

		private void cbxPreferredPriceWithoutDPH_CheckedChanged(object sender, EventArgs e)
		{
            // The only check box handler in this file that calls ValidateAdvertisement before
            // writing.
            ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.PREFERREDPRICEWITHOUTDPH,
					Convert.ToUInt32(cbxPreferredPriceWithoutDPH.Checked));
			}
		}

		#endregion

		#region cbxGoodPrice_CheckedChanged

		private void cbxGoodPrice_CheckedChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.GOODPRICE,
					Convert.ToUInt32(cbxGoodPrice.Checked));
			}
		}

		#endregion

		#region txtModelSpecific_TextChanged

		/// <summary>
		/// Writes the model-specific text, then rebuilds the complete name cell. Unlike the
		/// user-defined model and manufacturer boxes, it skips ValidateAdvertisement.
		/// </summary>
		private void txtModelSpecific_TextChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.MODELSPECIFIC,
					txtModelSpecific.TextString);
				mFormVehicles.UpdateCopleteVehicleNameCell();
			}
		}

		#endregion

		#region txtModelUserDefined_TextChanged

		/// <summary>
		/// Shares the MODEL column with comboModels, which shows this box for value 0. Each text
		/// change rewrites the cell and the complete name.
		/// </summary>
		private void txtModelUserDefined_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.MODEL,
					txtModelUserDefined.Text);
				mFormVehicles.UpdateCopleteVehicleNameCell();
			}
		}

		#endregion

		#region txtManufacturerUserDefined_TextChanged

		/// <summary>
		/// Shares the MANUFACTURER column with comboManufactures, which shows this box for value 0.
		/// Each text change rewrites the cell and the complete name.
		/// </summary>
		private void txtManufacturerUserDefined_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);
			
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.MANUFACTURER,
					txtManufacturerUserDefined.Text);
				mFormVehicles.UpdateCopleteVehicleNameCell();
			}
		}

		#endregion

		#region txtSpecialColor_TextChanged

		/// <summary>
		/// Writes the typed color with the metallic flag. This handler does not check that Special
		/// is selected in comboColors.
		/// </summary>
		private void txtSpecialColor_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateColorCell(
					cbxMetalic.Checked,
					txtSpecialColor.Text);
			}
		}

		#endregion

		#region txtVIN_TextChanged

		/// <summary>
		/// The VIN is written as entered through TextString, after ValidateAdvertisement runs as it
		/// does for the other validated fields.
		/// </summary>
		private void txtVIN_TextChanged(object sender, EventArgs e)
		{
			ValidateAdvertisement(false);

			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.VIN, 
					txtVIN.TextString);
			}
		}

		#endregion

		#region txtNote_TextChanged

		/// <summary>
		/// The note and the evidence ID are written as entered, without calling
		/// ValidateAdvertisement.
		/// </summary>
		private void txtNote_TextChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.NOTE,
					txtNote.TextString);
			}
		}

		#endregion

		#region txtEvidenceID_TextChanged

		private void txtEvidenceID_TextChanged(object sender, EventArgs e)
		{
			if (!mFormVehicles.UserChangeRowSelection)
			{
				mFormVehicles.UpdateCell(
					ColumnCode.EVIDENCEID,
					txtEvidenceID.TextString);
			}
		}

		#endregion
	}
}
