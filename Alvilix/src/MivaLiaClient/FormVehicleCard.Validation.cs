/*
 * Checks the vehicle-card input controls for the advertisement row being edited. Each control is
 * painted with the theme's valid or invalid color and given a balloon tooltip. Two results are
 * tracked apart. Per-tab flags decide whether the advertisement counts as valid. A save flag is
 * cleared only by values that fail to parse or have the wrong format. The tab flags go to the
 * active advertisement, the grid row, the export counter and the tab icons; the save flag is
 * returned, and its collected messages can be shown in a warning box.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web;


using Microsoft.Web.Services3;

using WeifenLuo.WinFormsUI.Docking;

using Alvilix.Common;
using Alvilix.Data;
using MivaLia.SelraLin;
using Alvilix.Controls;
using Alvilix.Controls.Vista;

using System.Drawing;
using Alvilix.MivaLiaClient.ColorThemes;

namespace Alvilix.MivaLiaClient
{
    public partial class FormVehicleCard : DockContent
    {
        /// <summary>
        /// Returns true when the values can be saved. A false result means at least one parse or
        /// format error. A missing required choice only marks the advertisement invalid and still
        /// returns true. When aShowSavingValidationErrors is true and saving is blocked, the
        /// collected error list is shown before returning.
        /// </summary>
        public bool ValidateAdvertisement(bool aShowSavingValidationErrors)
        {
            // Starts the warning text with a heading line. Each save-blocking check below appends
            // its own message followed by CRLF, so the box lists one error per line.
            string lValidationMassage = string.Format("{0}:\r\n", MivaLiaClient.Resources.Resource.ValidationErrors);

            // Later steps index grid rows and write into them, so the method needs a selected row;
            // without one it skips all checks and reports the record as saveable.
            if ((0 == mDgvVehicles.SelectedRows.Count) || Disposing)
            {
                return true;//pokud se form zavira nevalidovat
            }

            // vrací true validní
            KindCode lActiveKindCode = (KindCode)mDgvVehicles.Rows[mFormVehicles.PreviousSelectedRowIndex].Cells[(Int16)ColumnCode.IDKINDOUT].Value;
            // Controls the BasicInformation tab icon. It is cleared by the general vehicle checks:
            // color, years, engine and size values, VIN, body, manufacturer and model.
            bool lTabOption = true;
            // Controls the AdditionalOptions tab icon and is part of the overall valid status
            // computed at the end.
            bool lTabCheck = true;
            // Controls the PriceInformation tab icon. It is cleared by the leasing, currency and
            // price checks.
            bool lTabCommon = true;
            // Cleared only by malformed input. It becomes the return value and decides whether the
            // warning box can appear.
            bool lSaveDB = true;
            //TabOptions
            #region Color

            if (null != comboColors.SelectedItem)
            {
                // The color counts as missing only when no special color is typed and the selected
                // color code is 0. A typed special color alone is enough to pass.
                if (true == String.IsNullOrEmpty(txtSpecialColor.Text) &&
                    ASUtils.GetSelectedComboItem<ColorCode>(comboColors) == 0)
                {
                    // Only the combo color and tooltip are set; a missing color never adds to the
                    // warning text and never blocks saving.
                    comboColors.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(comboColors, MivaLiaClient.Resources.Resource.ValidationError_EmptyColor);

                    // The tab flag is touched only while an active advertisement exists; otherwise
                    // the combo is painted invalid but the tab stays valid.
                    if (null != mFormVehicles.ActiveAdvertisement)
                    {
                        lTabOption = false;
                    }
                }
                else
                {
                    // Resetting to the valid color on every pass removes a red mark left by an
                    // earlier validation once the user corrects the value.
                    comboColors.ComboBoxColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(comboColors, String.Empty);
                }
            }
            #endregion
            #region STKYear
            uint lIntSTKYear = 0;
            // A four-digit year is required only when a month is chosen. With the month at None
            // any year text passes, even empty. Example: "202" with a month selected fails on
            // length; "2021" with a month passes; "abc" with no month passes.
            if ((!uint.TryParse(txtSTKYear.TextString, out lIntSTKYear) || String.IsNullOrEmpty(txtSTKYear.TextString) || txtSTKYear.TextString.Length != 4) &&
                ASUtils.GetSelectedComboItem<MonthCode>(comboSTKMonths) != MonthCode.None)
            {
                txtSTKYear.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = MivaLiaClient.Resources.Resource.ValidationError_STKInvalidFormat;
                toolTipBalloon.SetToolTip(txtSTKYear, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                // A bad year paired with a month blocks saving and also marks the basic tab.
                lSaveDB = false;
            }
            else
            {
                txtSTKYear.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtSTKYear, String.Empty);
            }
            #endregion
            #region StartYear
            uint lIntStartYear = 0;
            // Same rule as the STK year, paired with comboStartMonths.
            if ((!uint.TryParse(txtStartYear.TextString, out lIntStartYear) || String.IsNullOrEmpty(txtStartYear.TextString) || txtStartYear.TextString.Length != 4) &&
                ASUtils.GetSelectedComboItem<MonthCode>(comboStartMonths) != MonthCode.None)
            {
                txtStartYear.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = MivaLiaClient.Resources.Resource.ValidationError_YearOfStartInvalidFormat;
                toolTipBalloon.SetToolTip(txtStartYear, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtStartYear.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtStartYear, String.Empty);
            }
            #endregion
            #region YearOfMade

            uint lYearOfMade = 0;
            // Unlike the two years above, the year of manufacture does not depend on any month and
            // is required. Empty text fails TryParse, so it is reported and blocks saving.
            if (!uint.TryParse(txtYearOfMade.TextString, out lYearOfMade) || String.IsNullOrEmpty(txtYearOfMade.TextString) || txtYearOfMade.TextString.Length != 4)
            {
                txtYearOfMade.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = MivaLiaClient.Resources.Resource.ValidationError_YearOfMadeInvalidFormat;
                toolTipBalloon.SetToolTip(txtYearOfMade, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtYearOfMade.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtYearOfMade, String.Empty);
            }
            #endregion
            #region Tachometer

            // Stays null when the box is empty, because the short-circuit skips the parse call.
            // The later HasValue test therefore only sees a reading that was typed and parsed.
            UInt32? lTachometer = null;
            if (!String.IsNullOrEmpty(txtTachometer.TextString) &&
                !DBDataConvert.UInt32TryParse(txtTachometer.TextString, out lTachometer))
            {
                txtTachometer.BackColor = ColorTheme.Theme.InvalidColor;
                // Messages for these numeric boxes go through GetResourceStringWithCR before they
                // are used as tooltip and list entry.
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_TachometerInvalidFormat);
                toolTipBalloon.SetToolTip(txtTachometer, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else if (lTachometer.HasValue &&
                     DistanceUnitCode.None == ASUtils.GetSelectedComboItem<DistanceUnitCode>(comboDistanceUnits))
            {
                // A reading without a distance unit marks only the unit combo and the tab. It does
                // not block saving and adds nothing to the warning text.
                comboDistanceUnits.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(comboDistanceUnits, MivaLiaClient.Resources.Resource.ValidationError_DistanceUnitEmpty);
                lTabOption = false;
            }
            else
            {
                // Both controls are reset together, so clearing the reading also clears an earlier
                // unit error.
                txtTachometer.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtTachometer, String.Empty);
                comboDistanceUnits.ComboBoxColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(comboDistanceUnits, String.Empty);
            }

            #endregion

            #region PowerEnginePs

            // Empty text is allowed and leaves the value null. Text that fails to parse, or parses
            // to 0, is an error: "" passes, "0" fails, "150" passes.
            UInt32? lPowerEnginePs = null;
            if ((!String.IsNullOrEmpty(txtPowerEnginePs.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtPowerEnginePs.TextString, out lPowerEnginePs)) ||
                (lPowerEnginePs.HasValue && 0 == lPowerEnginePs.Value))
            {
                txtPowerEnginePs.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_PowerEnginePsInvalidFormat);
                toolTipBalloon.SetToolTip(txtPowerEnginePs, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtPowerEnginePs.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtPowerEnginePs, String.Empty);
            }

            #endregion

            #region PowerEngineKw

            // Same empty-allowed, nonzero rule as the horsepower box, applied to the kilowatt box.
            UInt32? lPowerEngineKw = null;
            if ((!String.IsNullOrEmpty(txtPowerEngineKw.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtPowerEngineKw.TextString, out lPowerEngineKw)) ||
                (lPowerEngineKw.HasValue && 0 == lPowerEngineKw.Value))
            {
                txtPowerEngineKw.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_PowerEngineKwInvalidFormat);
                toolTipBalloon.SetToolTip(txtPowerEngineKw, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtPowerEngineKw.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtPowerEngineKw, String.Empty);
            }

            #endregion

            #region CountOfSeats

            // Seats, doors, swept volume, tonnage and total weight below all repeat this rule;
            // each one blocks saving and marks the basic tab.
            UInt32? lCountOfSeats = null;
            if ((!String.IsNullOrEmpty(txtCountOfSeats.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtCountOfSeats.TextString, out lCountOfSeats)) ||
                (lCountOfSeats.HasValue && 0 == lCountOfSeats.Value))
            {
                txtCountOfSeats.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_CountOfSeatsInvalidFormat);
                toolTipBalloon.SetToolTip(txtCountOfSeats, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtCountOfSeats.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtCountOfSeats, String.Empty);
            }

            #endregion
            #region txtCountOfDoors

            UInt32? lCountOfDoors = null;
            if ((!String.IsNullOrEmpty(txtCountOfDoors.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtCountOfDoors.TextString, out lCountOfDoors)) ||
                (lCountOfDoors.HasValue && 0 == lCountOfDoors.Value))
            {
                txtCountOfDoors.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_CountOfDoorsInvalidFormat);
                toolTipBalloon.SetToolTip(txtCountOfDoors, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtCountOfDoors.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtCountOfDoors, String.Empty);
            }

            #endregion
            #region txtSweptVolume

            UInt32? lSweptVolume = null;
            if ((!String.IsNullOrEmpty(txtSweptVolume.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtSweptVolume.TextString, out lSweptVolume)) ||
                (lSweptVolume.HasValue && 0 == lSweptVolume.Value))
            {
                txtSweptVolume.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_SweptVolumeInvalidFormat);
                toolTipBalloon.SetToolTip(txtSweptVolume, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtSweptVolume.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtSweptVolume, String.Empty);
            }

            #endregion
            #region Tonage

            UInt32? lTonage = null;
            if ((!String.IsNullOrEmpty(txtTonage.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtTonage.TextString, out lTonage)) ||
                (lTonage.HasValue && 0 == lTonage.Value))
            {
                txtTonage.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_TonageInvalidFormat);
                toolTipBalloon.SetToolTip(txtTonage, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtTonage.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtTonage, String.Empty);
            }

            #endregion
            #region TotalWeight

            UInt32? lTotalWeight = null;
            if ((!String.IsNullOrEmpty(txtTotalWeight.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtTotalWeight.TextString, out lTotalWeight)) ||
                (lTotalWeight.HasValue && 0 == lTotalWeight.Value))
            {
                txtTotalWeight.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_TotalWeightInvalidFormat);
                toolTipBalloon.SetToolTip(txtTotalWeight, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabOption = false;
                lSaveDB = false;
            }
            else
            {
                txtTotalWeight.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtTotalWeight, String.Empty);
            }
            //TabCommon

            #endregion
            #region LeasingCount

            uint lIntLeasingCount = 0;
            // The leasing boxes use plain uint.TryParse with no zero test, so "0" is accepted
            // while "-5" or "1.5" fails. Errors here mark the price tab rather than the basic tab.
            if (!String.IsNullOrEmpty(txtLeasingCount.TextString) &&
                !uint.TryParse(txtLeasingCount.TextString, out lIntLeasingCount))
            {
                txtLeasingCount.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_LeasingCountInvalidFormat);
                toolTipBalloon.SetToolTip(txtLeasingCount, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else
            {
                txtLeasingCount.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtLeasingCount, String.Empty);
            }
            #endregion
            #region LeasingAcontation

            uint lIntLeasingAcontation = 0;
            // Same empty-allowed parse as the leasing count; a failure blocks saving.
            if (!String.IsNullOrEmpty(txtLeasingAcontation.TextString) &&
                !uint.TryParse(txtLeasingAcontation.TextString, out lIntLeasingAcontation))
            {
                txtLeasingAcontation.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_LeasingAcontationInvalidFormat);
                toolTipBalloon.SetToolTip(txtLeasingAcontation, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else
            {
                txtLeasingAcontation.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtLeasingAcontation, String.Empty);
            }
            #endregion
            #region LeasingValue

            uint lIntLeasingValue = 0;
            // Same rule again for the leasing value.
            if (!String.IsNullOrEmpty(txtLeasingValue.TextString) &&
                !uint.TryParse(txtLeasingValue.TextString, out lIntLeasingValue))
            {
                txtLeasingValue.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_LeasingValueInvalidFormat);
                toolTipBalloon.SetToolTip(txtLeasingValue, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else
            {
                txtLeasingValue.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtLeasingValue, String.Empty);
            }
            #endregion
            #region VIN

            // Only non-empty VIN text shorter than 17 characters is flagged; empty text and longer
            // text both pass. This affects the tab flag only, not saving, and adds no message.
            if (!String.IsNullOrEmpty(txtVIN.TextString) &&
                 (txtVIN.TextString.Length < 17))
            {
                txtVIN.BackColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(txtVIN, MivaLiaClient.Resources.Resource.ValidationError_VINInvalidFormat);
                lTabOption = false;
            }
            else
            {
                txtVIN.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtVIN, String.Empty);
            }
            #endregion
            //TabBasicInfo
            #region Body
            if (ASUtils.GetSelectedComboItem<BodyCode>(comboBody) == BodyCode.None)
            {
                // A body of None marks the basic tab but leaves saving allowed.
                comboBody.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(comboBody, MivaLiaClient.Resources.Resource.ValidationError_EmptyBody);
                lTabOption = false;
            }
            else
            {
                comboBody.ComboBoxColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(comboBody, String.Empty);
            }
            #endregion
            #region Currency
            // A missing currency marks the price tab, not the basic tab.
            if (ASUtils.GetSelectedComboItem<CurrencyCode>(comboCurrencies) == CurrencyCode.None)
            {
                comboCurrencies.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                toolTipBalloon.SetToolTip(comboCurrencies, MivaLiaClient.Resources.Resource.ValidationError_EmptyCurrency);
                lTabCommon = false;
            }
            else
            {
                comboCurrencies.ComboBoxColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(comboCurrencies, String.Empty);
            }
            #endregion
            #region Manufacturer

            if (null != comboManufactures.SelectedItem)
            {
                // Value -1 is always rejected. Value 0 is accepted only when
                // txtManufacturerUserDefined holds text. Any other value passes.
                if ((comboManufactures.SelectedItem as Alvilix.Common.ComboBoxItem).Value == -1 ||
                    (String.IsNullOrEmpty(txtManufacturerUserDefined.Text) && (comboManufactures.SelectedItem as Alvilix.Common.ComboBoxItem).Value == 0))
                {
                    comboManufactures.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(comboManufactures, MivaLiaClient.Resources.Resource.ValidationError_EmptyManufacture);

                    // As with color, the tab flag changes only while an active advertisement
                    // exists.
                    if (null != mFormVehicles.ActiveAdvertisement)
                    {
                        lTabOption = false;
                    }
                }
                else
                {
                    comboManufactures.ComboBoxColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(comboManufactures, String.Empty);
                }
            }

            #endregion
            #region Model

            if (null != comboModels.SelectedItem)
            {
                // Same rule as the manufacturer, using txtModelUserDefined for the value-0 case.
                if ((comboModels.SelectedItem as Alvilix.Common.ComboBoxItem).Value == -1 ||
                    (String.IsNullOrEmpty(txtModelUserDefined.Text) && (comboModels.SelectedItem as Alvilix.Common.ComboBoxItem).Value == 0))
                {
                    comboModels.ComboBoxColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(comboModels, MivaLiaClient.Resources.Resource.ValidationError_EmptyModel);

                    if (null != mFormVehicles.ActiveAdvertisement)
                    {
                        lTabOption = false;
                    }
                }
                else
                {
                    comboModels.ComboBoxColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(comboModels, String.Empty);
                }
            }

            #endregion
            #region CurrentPriceWithoutDPH

            // Malformed or zero net price blocks saving. An empty box leaves the value null and
            // falls through to the next branch.
            UInt32? aPriceWithoutDPH = null;
            if ((!String.IsNullOrEmpty(txtPriceWithoutDPH.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtPriceWithoutDPH.TextString, out aPriceWithoutDPH)) ||
                (aPriceWithoutDPH.HasValue && 0 == aPriceWithoutDPH.Value))
            {
                txtPriceWithoutDPH.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithoutDPHInvalidFormat);
                toolTipBalloon.SetToolTip(txtPriceWithoutDPH, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else if (!aPriceWithoutDPH.HasValue ||
                    (aPriceWithoutDPH.HasValue && 0 == aPriceWithoutDPH.Value))
            {
                // Zero was already caught above, so reaching here means the box is empty. An empty
                // net price is an error only while the preferred-net-price checkbox is checked,
                // and even then saving stays allowed.
                if (cbxPreferredPriceWithoutDPH.Checked)
                {
                    txtPriceWithoutDPH.BackColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(txtPriceWithoutDPH, MivaLiaClient.Resources.Resource.ValidationError_EmptyCurrentPriceWithoutDPH);
                    lTabCommon = false;
                }
                else
                {
                    txtPriceWithoutDPH.BackColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(txtPriceWithoutDPH, String.Empty);
                }
            }
            else
            {
                txtPriceWithoutDPH.BackColor = ColorTheme.Theme.ValidColor;
                toolTipBalloon.SetToolTip(txtPriceWithoutDPH, String.Empty);
            }

            #endregion
            #region CurrentPriceWithDPH
            // These three values are filled only as far as the else-if chain below gets. Any field
            // after the first failing one is never parsed and stays null.
            UInt32? lPriceWithDPH = null;
            UInt32? lPriceOriginal = null;
            UInt32? lPriceForDealers = null;

            // Only the first failing field in the chain is reported. A malformed gross price hides
            // any error in the original or dealer price until a later run. Those two boxes are not
            // recolored on this pass.
            if ((!String.IsNullOrEmpty(txtPrice.TextString) &&
                 !DBDataConvert.UInt32TryParse(txtPrice.TextString, out lPriceWithDPH)) ||
                (lPriceWithDPH.HasValue && 0 == lPriceWithDPH.Value))
            {
                txtPrice.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithDPHInvalidFormatAndCanBeEmpty);
                // When the checkbox is hidden, a different resource message is used. It is taken
                // as is, without GetResourceStringWithCR.
                if (!cbxPreferredPriceWithoutDPH.Visible)
                    lString = MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithDPHInvalidFormat;
                toolTipBalloon.SetToolTip(txtPrice, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else if ((!String.IsNullOrEmpty(txtPriceOriginal.TextString) &&
                      !DBDataConvert.UInt32TryParse(txtPriceOriginal.TextString, out lPriceOriginal)) ||
                     (lPriceOriginal.HasValue && 0 == lPriceOriginal.Value))
            {
                // Reached only with a well-formed or empty gross price, so the original price is
                // checked with the same empty-allowed, nonzero rule.
                txtPriceOriginal.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_OriginalPriceInvalidFormat);
                toolTipBalloon.SetToolTip(txtPriceOriginal, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else if ((!String.IsNullOrEmpty(txtPriceForDealers.TextString) &&
                      !DBDataConvert.UInt32TryParse(txtPriceForDealers.TextString, out lPriceForDealers)) ||
                     (lPriceForDealers.HasValue && 0 == lPriceForDealers.Value))
            {
                // Reached only when both earlier prices passed; the dealer price follows the same
                // rule.
                txtPriceForDealers.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = ASUtils.GetResourceStringWithCR(MivaLiaClient.Resources.Resource.ValidationError_DealersPriceInvalidFormat);
                toolTipBalloon.SetToolTip(txtPriceForDealers, lString);
                lValidationMassage += string.Format("{0}\r\n", lString);
                lTabCommon = false;
                lSaveDB = false;
            }
            else if ((!lPriceWithDPH.HasValue || (0 == lPriceWithDPH.Value)) &&
                      !cbxPreferredPriceWithoutDPH.Checked)
            {
                // All three prices are well formed here. An empty gross price is an error only
                // when the net price is not the preferred one. It marks the tab but does not block
                // saving or add to the message.
                txtPrice.BackColor = ColorTheme.Theme.InvalidColor;
                string lString = MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithDPHCantBeEmptyIfIsPublic;
                if (!cbxPreferredPriceWithoutDPH.Visible)
                    lString = MivaLiaClient.Resources.Resource.ValidationError_EmptyCurrentPriceWithDPH;
                toolTipBalloon.SetToolTip(txtPrice, lString);
                lTabCommon = false;
            }
            else
            {
                // Every entered price is well formed at this point; the steps below check how the
                // prices relate to each other.
                txtPriceOriginal.BackColor = txtPrice.BackColor = ColorTheme.Theme.ValidColor;
                // Lifted comparisons on nullable values are false when either side is null, so the
                // relation is tested only when both prices are entered. With an original price of
                // 120000, a current price of 130000 marks both boxes; 100000 or an equal 120000
                // passes.
                if (lPriceOriginal.HasValue &&
                    (0 != lPriceOriginal.Value) &&
                    lPriceWithDPH > lPriceOriginal &&
                    lPriceWithDPH.HasValue && lPriceOriginal.HasValue)
                {
                    txtPriceOriginal.BackColor = txtPrice.BackColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(txtPrice, MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithDPHMustBeLesserThanOriginalPrice);
                    toolTipBalloon.SetToolTip(txtPriceOriginal, MivaLiaClient.Resources.Resource.ValidationError_OriginalPriceMustBeGreatherThanCurrentPriceWithDPH);
                    lTabCommon = false;
                }
                else
                {
                    txtPriceOriginal.BackColor = txtPrice.BackColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(txtPrice, String.Empty);
                    toolTipBalloon.SetToolTip(txtPriceOriginal, String.Empty);
                }

                txtPriceForDealers.BackColor = txtPrice.BackColor = ColorTheme.Theme.ValidColor;
                // A dealer price above the current price is rejected. With a current price of
                // 100000, a dealer price of 110000 fails and 90000 passes; equal values pass
                // because only a strict less-than is tested. If the gross price is empty, as the
                // checkbox case allows, no relation is tested.
                if (lPriceForDealers.HasValue &&
                    lPriceWithDPH < lPriceForDealers &&
                    lPriceWithDPH.HasValue && lPriceForDealers.HasValue)
                {
                    txtPriceForDealers.BackColor = txtPrice.BackColor = ColorTheme.Theme.InvalidColor;
                    toolTipBalloon.SetToolTip(txtPrice, MivaLiaClient.Resources.Resource.ValidationError_CurrentPriceWithDPHMustBeGreatherThanDealersPrice);
                    toolTipBalloon.SetToolTip(txtPriceForDealers, MivaLiaClient.Resources.Resource.ValidationError_DealersPriceMustBeLesserThanCurrentPriceWithDPH);
                    lTabCommon = false;
                }
                else
                {
                    txtPriceForDealers.BackColor = txtPrice.BackColor = ColorTheme.Theme.ValidColor;
                    toolTipBalloon.SetToolTip(txtPrice, String.Empty);
                    toolTipBalloon.SetToolTip(txtPriceForDealers, String.Empty);
                }
            }

            #endregion
            #region Check validity
            // Every save-blocking error above also clears a tab flag, so an unsaveable record is
            // never valid. An invalid record, such as one missing its body, can still be saved.
            bool lValidStatus = (lTabOption && lTabCheck && lTabCommon);
            if (null != mFormVehicles.ActiveAdvertisement)
            {
                // The stored flag is compared before it is overwritten, so the export count
                // changes only on a real change. Valid to invalid subtracts 1, invalid to valid
                // adds 1, and validating again with no change leaves the count alone.
                if (mFormVehicles.ActiveAdvertisement.Valid != lValidStatus)
                {
                    mFormVehicles.CountVehiclesToExport += (!lValidStatus ? -1 : 1);
                    mFormVehicles.SetStatusStripCountLabels();
                }
                mFormVehicles.ActiveAdvertisement.Valid = lValidStatus;
            }
            // The result goes to the row at PreviousSelectedRowIndex, the same row whose kind code
            // was read. This need not be the row that is selected now.
            mDgvVehicles.Rows[mFormVehicles.PreviousSelectedRowIndex].Cells[(Int16)ColumnCode.VALID].Value = lValidStatus;

            // ImageIndex -1 shows no image and 0 shows the first image of the tab control's list,
            // so a tab gets an icon only while its flag is false.
            tabControl.TabPages[(Int32)TabPages.BasicInformation].ImageIndex = ((lTabOption) ? -1 : 0);
            tabControl.TabPages[(Int32)TabPages.AdditionalOptions].ImageIndex = ((lTabCheck) ? -1 : 0);
            tabControl.TabPages[(Int32)TabPages.PriceInformation].ImageIndex = ((lTabCommon) ? -1 : 0);

            if (lValidStatus)
            {
                // The image column mirrors the VALID cell written above, so the grid shows the
                // same status as the tab icons.
                mDgvVehicles.Rows[mFormVehicles.PreviousSelectedRowIndex].Cells[(Int16)ColumnCode.VALIDIMAGE].Value = MivaLiaClient.Resources.Resource.Valid;
            }
            else
            {
                mDgvVehicles.Rows[mFormVehicles.PreviousSelectedRowIndex].Cells[(Int16)ColumnCode.VALIDIMAGE].Value = MivaLiaClient.Resources.Resource.Invalid;
            }

            #endregion

            // The warning box appears only for save-blocking errors; missing-choice problems never
            // appear in it, even when the advertisement is invalid.
            if (!lSaveDB)
            {
                if (aShowSavingValidationErrors)
                {
                    // The body is the save-failed text, a blank line, then the heading and the
                    // collected errors, one per line.
                    MessageBox.Show(string.Format("{0}\r\n\r\n{1}", MivaLiaClient.Resources.Resource.SavingRecordFailed, lValidationMassage), MivaLiaClient.Resources.Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // The caller gets the save flag, not the valid status. A record can pass here and
            // still be counted invalid for export.
            return lSaveDB;
           
        }
    }
}
