using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alvilix.Common;
using Alvilix.Controls;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient.ColorThemes;
using Alvilix.MivaLiaClient.Properties;
using MivaLia.SelraLin;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;
using WeifenLuo.WinFormsUI.Docking;
using Alvilix.Data;
using Color = System.Drawing.Color;

namespace Alvilix.MivaLiaClient
{
	/// <summary>
	/// A document-area dock pane that the user can neither close nor move, because the designer
	/// code turns off CloseButton and AllowEndUserDocking and limits DockAreas to Document.
	/// </summary>
	public class FormVehicles : DockContent
	{
		#region Deklarace premennych
		private List<KeyValuePair<int, string>> mStatuses = new List<KeyValuePair<int, string>>();

		/// <summary>
		/// Owner whose dock panel, photo gallery and status-strip count labels this form uses.
		/// </summary>
		private FormMain mFormMain;
		private FormExport mFormExport;
		/// <summary>
		/// The record currently loaded into the card. Null means no record is loaded, and every
		/// validate-and-save guard in this form skips its work when it is null. Rebinding, kind
		/// changes and row removal clear it on purpose, so that the selection that follows does not
		/// validate or save a record that has already been handled.
		/// </summary>
		private Advertisement mActiveAdvertisement;
		private FormPhotoGalery mFormPhotoGalery;
		/// <summary>
		/// The three counters come from DbGETVEHICLESCOUNT. The sold-out and to-export counters are
		/// also adjusted by hand in the context-menu handlers just before ChangeStatus prints them.
		/// </summary>
		private int mCountAllVehicles;
		private int mCountVehiclesToExport;
		private int mCountSoldOutedVehicles;

		private FormVehicleCard mFormVehicleCard;
		/// <summary>
		/// True from the start of a selection change until the new record has been mapped into the
		/// card's controls. It is also reset on the early return when validation fails. Other forms
		/// can read it through UserChangeRowSelection.
		/// </summary>
		private bool mUserChangeRowSelection = false;
		/// <summary>
		/// Ensures that InitializeColumns runs only on the first DatabindDataGridView call.
		/// </summary>
		private bool mColumnsInitialized = false;
		/// <summary>
		/// Set once the expired-demo message has been shown, and never cleared in this form. From
		/// then on the add, copy, delete and new-record actions stay off, and RowsAdded and the
		/// kind change do not turn them back on.
		/// </summary>
		private bool mDemoLimitShowed = false;
		/// <summary>
		/// Per-column user preferences loaded from the database. Their Visible flag is the user's
		/// choice, which DataBindingComplete combines with the selected kind to set the grid
		/// column's own Visible.
		/// </summary>
		private ColumnCollection mColumns = new ColumnCollection();
		/// <summary>
		/// Index of the row whose record was last loaded into the card. It is used to select that
		/// row again when validation of the current record fails. Its starting value of 0 gives row
		/// 0 its special handling in SelectionChanged.
		/// </summary>
		private int mPreviousSelectedRowIndex = 0;
		/// <summary>
		/// Set by a kind change so that the next selection refills the card's kind-dependent lists.
		/// </summary>
		private bool mKindChanged = false;
		/// <summary>
		/// The combo item restored when validation fails on a kind change. It is recorded only
		/// after a kind change has been accepted.
		/// </summary>
		private ComboBoxItem mPreviousKind;
		#endregion
		#region Konstruktors
		/// <summary>
		/// InitializeComponent must run first, because the two calls after it style and hide
		/// controls that it creates. The photo gallery is taken from the owner here, so the owner
		/// must already have created it.
		/// </summary>
		public FormVehicles(FormMain aFormMain)
		{
			InitializeComponent();
			ReinitializeComponentsByApplication();
			ApplyColorTheme();
			
			mFormMain = aFormMain;
			mFormPhotoGalery = aFormMain.FormPhotoGalery;
		}
		#endregion
		#region Udalosti formulare FormVehicles
		/// <summary>
		/// Docks the card and the photo gallery into the owner's dock panel once this form has
		/// loaded.
		/// </summary>
		private void FormVehicles_Load(object sender, EventArgs e)
		{
			mFormMain.FormVehicleCard.Show(mFormMain.DockPanel);
			mFormPhotoGalery.Show(mFormMain.DockPanel);

			openFileDialogPhotogalery.Title = Resources.Resource.SelectPicureToAddToPhotogalery;
		}

		private void ActivateForm(object sender, MouseEventArgs e)
		{
			this.Activate();
		}

		/// <summary>
		/// If the active record fails validation, the user is asked whether to go back and edit it.
		/// Answering Yes cancels the close, and No lets the form close without saving. A valid
		/// record is saved here without the IsChangedActiveAdvertisement check used elsewhere.
		/// </summary>
		public void FormVehicles_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (mActiveAdvertisement != null)
			{
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					if (MessageBox.Show(ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_DoYouWantEditRecordForSavingBeforeExitApplication), Resources.Resource.WindowCaption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						e.Cancel = true;
						return;
					}
				}
				else
				{
					mFormVehicleCard.Save(ActiveAdvertisement.Vehicle.Kind.Code);
				}
			}
		}
		#endregion
		#region Inicializace pri startu aplikace
		/// <summary>
		/// Provede nastaveni kontrolu podle Vice-deklarace aplikace
		/// </summary>
		private void ReinitializeComponentsByApplication()
		{
			// The mark-as-sold context item is visible only when Program.IsMivaLiaPersonal is
			// false.
			bool zSecondHand = !Program.IsMivaLiaPersonal;

			contextMenuItemMarkAsSoldOut.Visible = zSecondHand;
		}

		/// <summary>
		/// Aplikuje barevne schema
		/// </summary>
		private void ApplyColorTheme()
		{
			// Header and row styles come from the current colour theme and override the designer's
			// default cell styles.
			ColorTheme.SetGridViewColumnHeaderDefaultCellStyle(dgvVehicles);
			ColorTheme.SetGridViewRowDefaultCellStyle(dgvVehicles);
		}

		/// <summary>
		/// Builds one grid column per row of DbGETALLCOLUMNS. Each column's position in
		/// dgvVehicles.Columns becomes the index used everywhere as Cells[(int)ColumnCode] and
		/// Columns[(int)ColumnCode]. This only holds if the rows arrive in order with ID equal to
		/// their position, for example the row with ID 5 as the sixth row. Afterwards it applies
		/// the user's saved display order.
		/// </summary>
		private void InitializeColumns()
		{
			// Automatic generation would add a column for every DataTable column and break the
			// index-equals-code layout described above.
			dgvVehicles.AutoGenerateColumns = false;

			//nacte sloupce z databaze
			mColumns.Clear();

			using (DbGETALLCOLUMNS zGetAllColumns = new DbGETALLCOLUMNS(Program.DBConnectionParameters))
			{
				// Created before the loop because two different rows fill it: the code 0 row adds
				// it to the grid, and the VALID row sets its tooltip. Either order works, because
				// both set the same object.
				DataGridViewImageColumn zIVColumn = new DataGridViewImageColumn();

				ColumnCode zColumnCode;
				Column zColumn;
				DataGridViewColumn zColumn2;

				foreach (DataRow zRow in zGetAllColumns.ExecuteDataTable().Rows)
				{
					zColumnCode = (ColumnCode)Convert.ToInt32(zRow["ID"]);
					zColumn = new Column(zColumnCode, Convert.ToBoolean(zRow["NORMALVISIBLE"]));
					zColumn.Name = zRow["NAME"].ToString();
					zColumn.Width = Convert.ToInt32(zRow["NORMALWIDTH"]);
					mColumns.Add(zColumn);

					// Code 0 becomes an image column with no DataPropertyName, so it is unbound
					// and its pictures are produced in CellFormatting.
					if (zColumnCode == 0)
					{
						zIVColumn.Image = Resources.Resource.Invalid;
						zIVColumn.Name = zColumn.Name;
						zIVColumn.Visible = zColumn.Visible;
						zIVColumn.CellTemplate = new DataGridViewImageCell();
						zIVColumn.Width = zColumn.Width;
						zIVColumn.SortMode = DataGridViewColumnSortMode.Automatic;
						zIVColumn.Tag = zColumnCode;
						zIVColumn.ReadOnly = true;
						dgvVehicles.Columns.Add(zIVColumn);
					}
					else
					{
						if (zColumnCode == ColumnCode.VALID)
						{
							//obrazkovy sloupec prebira jako tooltip nazev sloupce VALID
							zIVColumn.ToolTipText = zColumn.Name;
						}

						zColumn2 = new DataGridViewColumn();
						zColumn2.Name = zColumn.Name;
						zColumn2.Visible = zColumn.Visible;
						// Binding matches the DataTable column that has the enum member's name.
						// For example, ColumnCode.TACHOMETER binds to the result column
						// TACHOMETER.
						zColumn2.DataPropertyName = zColumn.Code.ToString();
						zColumn2.CellTemplate = new DataGridViewTextBoxCell();
						zColumn2.Width = zColumn.Width;
						zColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
						zColumn2.Tag = zColumnCode;
						zColumn2.ReadOnly = true;

						// Numeric columns are right-aligned and yes/no columns are centred. Any
						// other column keeps the template's default alignment.
						switch (zColumnCode)
						{
							case ColumnCode.CURRENTPRICEWITHDPH:
							case ColumnCode.CURRENTPRICEWITHOUTDPH:
							case ColumnCode.ORIGINALPRICE:
							case ColumnCode.DEALERSPRICE:
							case ColumnCode.TACHOMETER:
							case ColumnCode.YEAROFMADE:
							case ColumnCode.COUNTOFSEATS:
							case ColumnCode.COUNTOFDOORS:
							case ColumnCode.SWEPTVOLUME:
							case ColumnCode.ENGINEPOWERKW:
                            case ColumnCode.TONAGE:
							case ColumnCode.TOTALWEIGHT:
							case ColumnCode.LEASINGVALUE:
							case ColumnCode.LEASINGCOUNT:
							case ColumnCode.LEASINGACONTATION:
							case ColumnCode.ENGINEPOWERPS:
                                zColumn2.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
								break;
							case ColumnCode.FIRSTOWNER:
							case ColumnCode.SERVICEBOOK:
							case ColumnCode.CRASHED:
							case ColumnCode.DPH:
							case ColumnCode.GOODPRICE:
							case ColumnCode.SPORT:
							case ColumnCode.PREFERREDPRICEWITHOUTDPH:
                                zColumn2.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
								break;
						}

						dgvVehicles.Columns.Add(zColumn2);
					}
				}
			}

			//nastavi poradi sloupcu, ktere uzivatel pouzil naposledy
			using (DbGETCOLUMNSORDERBYNORMAL zColumnsByORD = new DbGETCOLUMNSORDERBYNORMAL(Program.DBConnectionParameters))
			{
				// Mono's grid sorts two columns given the same display index in no fixed order, but
				// takes any index: there each column, in ORD order, is put after all the others.
				int zMonoOffset = Type.GetType("Mono.Runtime") != null ? dgvVehicles.Columns.Count : 0;
				foreach (DataRow zRow in zColumnsByORD.ExecuteDataTable().Rows)
				{
					// The ID indexes the grid column by position, so it depends on the same
					// ID-equals-index rule as the first loop. ORD 0 puts a column leftmost. Under
					// Mono each index is shifted, for example ORD 2 in a 40-column grid becomes
					// 42.
					dgvVehicles.Columns[(int)Convert.ToInt16(zRow["ID"])].DisplayIndex = (int)Convert.ToInt16(zRow["ORD"]) + zMonoOffset;
				}
			}

			// Set only after both queries have run, so that DatabindDataGridView skips the column
			// setup on later calls.
			mColumnsInitialized = true;
		}
		#endregion
		#region Ostatni metody
		/// <summary>
		/// Requires an active advertisement and a selected row. The count labels are written first,
		/// from the counters the caller has just adjusted. The status cell is then recoloured and
		/// both the status text and its numeric ID are written into the row, so that RowsAdded and
		/// the card see the new status.
		/// </summary>
		private void ChangeStatus(Status aStatus, bool aEnableControls)
		{
			//aktualizuje stav vybraneho inzeratu ve statusstripu, ve sloupci gridu a v aktivnim inzeratu
			SetStatusStripCountLabels();

			mActiveAdvertisement.Status = aStatus;
			dgvVehicles.SelectedRows[0].Cells[Convert.ToInt16(ColumnCode.STATUS)].Style = GetCellStyle(aStatus);
			UpdateCell(ColumnCode.STATUS, CommonMethods.GetStatusName(aStatus));
			UpdateCell(ColumnCode.IDSTATUS, Convert.ToUInt32(aStatus));
			mFormVehicleCard.SetControlsEnabled(aEnableControls);

			// A sold record is saved and the list read again without it, which clears the active
			// advertisement, selects row 0 and reloads all counts from the database.
			if (aStatus == Status.SoldOut)
			{
				mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
				// The list is read again (on Mono, Rows.Remove drops a grid row but not its data).
				DatabindDataGridView();
			}
		}

		/// <summary>
		/// Reads the three totals as output values of a non-query command. It does not touch the
		/// labels, so callers follow it with SetStatusStripCountLabels.
		/// </summary>
		public void GetVehiclesCounts()
		{
			using (DbGETVEHICLESCOUNT zGetVehiclesCount = new DbGETVEHICLESCOUNT(Program.DBConnectionParameters))
			{
				zGetVehiclesCount.ExecuteNonQuery();
				mCountAllVehicles = zGetVehiclesCount.COUNTOFALLVEHICLES;
				mCountSoldOutedVehicles = zGetVehiclesCount.COUNTOFSOLDOUTEDVEHICLES;
				mCountVehiclesToExport = zGetVehiclesCount.COUNTOFVEHICLESTOEXPORT;
			}
		}

		/// <summary>
		/// The kind count is the grid's current row count, which reflects the kind and sold-out
		/// filters. The other three counts are the cached database totals.
		/// </summary>
		public void SetStatusStripCountLabels()
		{
			mFormMain.toolStripStatusAllVehiclesCount.Text = mCountAllVehicles.ToString();
			mFormMain.toolStripStatusKindVehiclesCount.Text = dgvVehicles.RowCount.ToString();
			mFormMain.toolStripStatusSoldOutedVehiclesCount.Text = mCountSoldOutedVehicles.ToString();
			mFormMain.toolStripStatusVehiclesToExportCount.Text = mCountVehiclesToExport.ToString();
		}

		/// <summary>
		/// Does nothing when no row is selected or when the selected row is scrolled out of view.
		/// Invalidating the row makes CellFormatting run again on the new raw value.
		/// </summary>
		public void UpdateCell(ColumnCode aColumn, string aValue)
		{
			//aktualizuje pouze radek v gridu
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value = aValue;
				dgvVehicles.InvalidateRow(dgvVehicles.SelectedRows[0].Index);
			}
		}

		/// <summary>
		/// Composes the value as manufacturer, model and specific model separated by single spaces,
		/// the same format CellFormatting uses for display. An empty specific model leaves a
		/// trailing space.
		/// </summary>
		public void UpdateCopleteVehicleNameCell()
		{
			//aktualizuje pouze radek v gridu
			if (dgvVehicles.SelectedRows.Count > 0  && dgvVehicles.SelectedRows[0].Displayed)
			{
				string zManufacturer = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt16(ColumnCode.MANUFACTURER)].Value.ToString();
				string zModel = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt16(ColumnCode.MODEL)].Value.ToString();
				string zModelSpecific = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt16(ColumnCode.MODELSPECIFIC)].Value.ToString();

				string zNewCompleteVehicleName = string.Format("{0} {1} {2}", zManufacturer, zModel, zModelSpecific);
				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.COMPLETEVEHICLENAME)].Value = zNewCompleteVehicleName;
			}
		}

		/// <summary>
		/// Same visibility guard as the string overload, but stores the nullable number itself.
		/// </summary>
		public void UpdateCell(ColumnCode aColumn, uint? aValue)
		{
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value = aValue;
			}
		}

        /// <summary>
        /// The uint overload, through which ChangeStatus stores the numeric status that RowsAdded
        /// later reads back.
        /// </summary>
        public void UpdateCell(ColumnCode aColumn, uint aValue)
        {
            if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
            {
                dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value = aValue;
            }
        }

        /// <summary>
        /// Parses the cell's current text with the current culture and replaces only the parts that
        /// are given, applying the year, then the month, then the day, each to the result of the
        /// step before. Each new DateTime is built from year, month and day only. As soon as one
        /// part is given, any time of day in the cell is therefore written back as 00:00 in the
        /// dd.MM.yyyy HH:mm format.
        /// </summary>
        public void UpdateDateTimeCell(ColumnCode aColumn, int? aYear, int? aMonth, int? aDay)
		{
			//aktualizuje pouze radek v gridu
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				string zDateTime = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value.ToString();
				DateTime zDate = DateTime.Parse(zDateTime);
				
				if (aYear != null)
					zDate = new DateTime(Convert.ToInt16(aYear), zDate.Month, zDate.Day);
				if (aMonth != null)
					zDate = new DateTime(zDate.Year, Convert.ToInt16(aMonth), zDate.Day);
				if (aDay != null)
					zDate = new DateTime(zDate.Year, zDate.Month, Convert.ToInt16(aDay));

				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value = zDate.ToString("dd.MM.yyyy HH:mm");
			}
		}

		/// <summary>
		/// A month of 0 or less stores the Undefined text. Otherwise it stores the year padded to
		/// four digits, the month unpadded and a fixed day 01. CellFormatting later shows this as
		/// month/year.
		/// </summary>
		public void UpdateSTKCell(uint aYear, short aMonth)
		{
			//aktualizuje pouze radek v gridu
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				string zSTK = Resources.Resource.Undefined;

				if (aMonth > 0)
				{
					zSTK = string.Format("{0}-{1}-01", aYear.ToString().PadLeft(4, '0'), aMonth.ToString());
				}

				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.STK)].Value = zSTK;
			}
		}

		/// <summary>
		/// Same format and Undefined rule as UpdateSTKCell, written into the START column.
		/// </summary>
		public void UpdateStartCell(uint aYear, short aMonth)
		{
			//aktualizuje pouze radek v gridu
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				string zStart = Resources.Resource.Undefined;

				if (aMonth > 0)
				{
					zStart = string.Format("{0}-{1}-01", aYear.ToString().PadLeft(4, '0'), aMonth.ToString());
				}

				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.START)].Value = zStart;
			}
		}

		/// <summary>
		/// METALIC is stored as 0 or 1, and COLOR holds only the colour name. The metallic word is
		/// appended at display time in CellFormatting, not here.
		/// </summary>
		public void UpdateColorCell(bool aIsMetalic, string aColor)
		{
			if (dgvVehicles.SelectedRows.Count > 0 && dgvVehicles.SelectedRows[0].Displayed)
			{
				//aktualizuje pouze radek v gridu
				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.METALIC)].Value = Convert.ToInt16(aIsMetalic);
				dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.COLOR)].Value = aColor;
			}
		}

		/// <summary>
		/// Splits the raw value, not the formatted text, on single spaces and returns at most its
		/// first two words. A one-word value is returned as it is. Requires a selected row with a
		/// non-null value.
		/// </summary>
		public string DecodeColorValueFromCombineCell(ColumnCode aColumn)
		{
			string[] zSplitted = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value.ToString().Split(new char[] { ' ' });
			
			if (zSplitted.Length >= 2)
			{
				return string.Format("{0} {1}", zSplitted[0], zSplitted[1]);
			}
			else
			{
				return zSplitted[0];
			}
		}

		/// <summary>
		/// Returns the first space-separated word. For price and measurement columns that word is
		/// converted with the current culture and formatted with group separators and no decimals,
		/// for example 125000 as 125,000 under an English culture.
		/// </summary>
		public string DecodeValueFromCombineCell(ColumnCode aColumn)
		{
			string[] zSplitted = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value.ToString().Split(new char[] { ' ' });

			//uvadi cenu na patricny format
			switch (aColumn)
			{
				case ColumnCode.CURRENTPRICEWITHDPH:
				case ColumnCode.CURRENTPRICEWITHOUTDPH:
				case ColumnCode.ORIGINALPRICE:
				case ColumnCode.DEALERSPRICE:
				case ColumnCode.TACHOMETER:
                case ColumnCode.TONAGE:
				case ColumnCode.TOTALWEIGHT:
				case ColumnCode.SWEPTVOLUME:
				case ColumnCode.LEASINGVALUE:
				case ColumnCode.LEASINGACONTATION:
					return string.Format("{0:n0}", Convert.ToDecimal(zSplitted[0]));
				default:
					return zSplitted[0];
			}
		}

		/// <summary>
		/// Returns the second space-separated word. A value without a space has no second word, and
		/// the index then throws IndexOutOfRangeException.
		/// </summary>
		public string DecodeCodeFromCombineCell(ColumnCode aColumn)
		{
			string[] zSplitted = dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(aColumn)].Value.ToString().Split(new char[] { ' ' });
			return zSplitted[1];
		}

		/// <summary>
		/// A demo licence whose period has run out (CommonMethods.VerifyDemoLicence) keeps its
		/// vehicles but may no longer add, copy or delete them; the limit is told once.
		/// </summary>
		public void CheckDemoVehiclesCountLimit()
		{
			// Returns without doing anything if the message was already shown, if the licence is
			// not Demo, or if VerifyDemoLicence reports that the demo period is still running.
			if (mDemoLimitShowed || Program.LicenseInformation.License != LicenseType.Demo || CommonMethods.VerifyDemoLicence())
				return;

			mDemoLimitShowed = true;
			// Only the toolbar buttons are switched off here. The context-menu items are switched
			// off by contextMenuDataGrid_Opened, which checks the same flag.
			toolStripAddRecord.Enabled = toolStripDeleteRecord.Enabled = false;
			MessageBox.Show(ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_DemoLicenseLimit), Resources.Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Reloads the rows for the selected kind and sold-out filter. Binding raises
		/// DataBindingComplete, which sets column visibility and shows or hides the card.
		/// </summary>
		public void DatabindDataGridView()
		{
			if (!mColumnsInitialized)
			{
				InitializeColumns();
			}

			//aplikuje data do gridu podle zvoleneho kindu
			mActiveAdvertisement = null;

			using (DbGETVEHICLES zGetVehicles = new DbGETVEHICLES(Program.DBConnectionParameters))
			{
				// The kind filter is the value of the selected combo item, so an item must be
				// selected before any reload.
				zGetVehicles.IDKINDIN = ((ComboBoxItem)(toolStripComboKind.ComboBox.SelectedItem)).Value;
				zGetVehicles.TOEXPORTSUMMARY = false;
				zGetVehicles.TOEXPORT = false;
				// When the toggle is checked, the query is asked for sold records.
				zGetVehicles.SHOWSOLDOUT = toolStripSoldOutFilter.Checked;
				DataTable zDataTable = zGetVehicles.ExecuteDataTable();

				dgvVehicles.DataSource = zDataTable;
				// Mono's grid adds bound rows without raising RowsAdded, so they are announced here
				// (colours, card, delete button, kind count); running it twice does no harm.
				if (dgvVehicles.Rows.Count > 0)
					dgvVehicles_RowsAdded(dgvVehicles, new DataGridViewRowsAddedEventArgs(0, dgvVehicles.Rows.Count));
			}
		}

		/// <summary>
		/// Gives the grid keyboard focus as soon as the pointer enters it, so that the grid
		/// receives key and wheel input without a click first.
		/// </summary>
		private void dgvVehicles_MouseEnter(object sender, EventArgs e)
		{
			dgvVehicles.Focus();
			this.Cursor = Cursors.Arrow;
		}

		private void dgvVehicles_SelectionChanged(object sender, EventArgs e)
		{
            // Re-selecting the same row raises this event again, and that case is ignored. Row 0
            // is the exception, because 0 is also the starting value of mPreviousSelectedRowIndex,
            // so the first selection of row 0 still loads its record. A change that leaves no row
            // selected is ignored as well: Mono's grid clears the selection before it selects the
            // clicked row, and the card's record can be neither validated nor saved without its row.
            if (dgvVehicles.SelectedRows.Count == 0 || (mPreviousSelectedRowIndex == dgvVehicles.SelectedRows[0].Index && mPreviousSelectedRowIndex != 0))
            {
                return;
            }

            // Raised before the outgoing record is handled, so that code run by the card during
            // validation, saving and mapping can read through UserChangeRowSelection that a row
            // change is in progress.
            mUserChangeRowSelection = true;
			
			//pokud aktivni inzerat neprosel validaci, budou zmeny ztraceny => user ma moznost je opravit
			if (mActiveAdvertisement != null)
			{
				// An invalid record keeps its row. The handler is detached while the old row is
				// selected again, so that this restore does not run the handler a second time.
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					dgvVehicles.SelectionChanged -= new EventHandler(dgvVehicles_SelectionChanged);
					// Mono's grid adds a row selected in code to the selection instead of replacing it.
					dgvVehicles.ClearSelection();
					dgvVehicles.Rows[mPreviousSelectedRowIndex].Selected = true;
					mUserChangeRowSelection = false;
					dgvVehicles.SelectionChanged += new EventHandler(dgvVehicles_SelectionChanged);
					return;
				}
				else
				{
					// A valid record is saved only when the card reports a change, which avoids a
					// database write on every row change.
					if (mFormVehicleCard.IsChangedActiveAdvertisement())
					{
						mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
					}
				}
			}

			// A grid with at most one column has not yet received its bound columns, and the cell
			// reads below would fail. RowsAdded uses the same test.
			if (dgvVehicles.SelectedRows.Count == 0 || dgvVehicles.Columns.Count <= 1)
				return;

			// Recorded only after the outgoing record has been validated and saved, so that a
			// failed validation restores the row that was really loaded.
			mPreviousSelectedRowIndex = dgvVehicles.SelectedRows[0].Index;

			//Required pro operace
			int zIdVehicle = Convert.ToInt32(dgvVehicles.SelectedRows[0].Cells[Convert.ToInt32(ColumnCode.ID)].Value);
			KindCode zKind = (KindCode)dgvVehicles.SelectedRows[0].Cells[Convert.ToInt16(ColumnCode.IDKINDOUT)].Value;

			// The card's lists are refilled only after a kind change. For All they are
			// refilled on every row change, using each row's own IDKINDOUT kind rather than the
			// combo's.
			if (mKindChanged || ASUtils.GetSelectedComboItem<KindCode>(toolStripComboKind.ComboBox) == KindCode.All)
			{
				mFormVehicleCard.FillCategoriesByKind(zKind);
				mFormVehicleCard.FillBodiesByKind(zKind);
                mFormVehicleCard.FillManufacturesByKind(zKind);
				mFormVehicleCard.FillFuelsByKind(zKind);
				mKindChanged = false;
			}
			//Revisible controls
			mFormVehicleCard.ShowControlsOfKind(zKind);

			//Presune data z DB do aktivniho advertisement
			mFormVehicleCard.MapDbAdvertisementToActiveAdvertisement(zIdVehicle);

			//Presunuti dat z ActiveAdvertisemntu do controlu
			mFormVehicleCard.MapActiveAdvertisementToControls();

			mUserChangeRowSelection = false;

			// Exported and sold records open read-only, and any other status can be edited. This
			// relies on the MapDbAdvertisementToActiveAdvertisement call above having replaced the
			// active advertisement.
			if (mActiveAdvertisement.Status == Status.Exported || mActiveAdvertisement.Status == Status.SoldOut)
			{
				mFormVehicleCard.SetControlsEnabled(false);
			}
			else
			{
				mFormVehicleCard.SetControlsEnabled(true);
			}

			// Keyboard focus goes back to the grid after the card's controls have been filled.
			dgvVehicles.Focus();
		}

		/// <summary>
		/// Changes only the displayed text and never the cell's stored value, which the Decode*
		/// methods read. The column index is cast to ColumnCode by the index-equals-code rule. For
		/// example, a price of 125000 with CURR EUR shows as 125,000 EUR under an English culture.
		/// </summary>
		private void dgvVehicles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			switch ((ColumnCode)e.ColumnIndex)
			{
				case ColumnCode.COUNTOFSEATS:
				case ColumnCode.COUNTOFDOORS:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						// Empty seat or door counts show the Undefined text instead of a blank
						// cell.
						e.Value = Resources.Resource.Undefined;
					}
					break;
				case ColumnCode.VALIDIMAGE:
					// The picture depends on the same row's VALID cell: true shows the Valid image
					// and anything else shows the Invalid image.
					bool zValid = Convert.ToBoolean(dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.VALID)].Value);
					e.Value = zValid ? Resources.Resource.Valid : Resources.Resource.Invalid;
					break;
				case ColumnCode.FIRSTOWNER:
				case ColumnCode.SERVICEBOOK:
				case ColumnCode.CRASHED:
				case ColumnCode.DPH:
				case ColumnCode.GOODPRICE:
				case ColumnCode.CONSUMERLENDING:
				case ColumnCode.SPORT:
				case ColumnCode.PREFERREDPRICEWITHOUTDPH:
					// A stored value of 1 shows the Yes text, and any other number shows No.
					e.Value = Convert.ToInt32(e.Value) == 1 ? Resources.Resource.Yes : Resources.Resource.No;
					break;
				case ColumnCode.STK:
				case ColumnCode.START:
					if (e.Value == DBNull.Value || e.Value == null)
					{
						e.Value = Resources.Resource.Undefined;
					}

					DateTime zSTK;
					// A stored value in the month-first form written by UpdateSTKCell or
					// UpdateStartCell parses, and only its month and year are shown, separated by
					// a slash. The Undefined text does not parse and is left as it is.
					if (DateTime.TryParse(e.Value.ToString(), out zSTK))
					{
						e.Value = string.Format("{0}/{1}", zSTK.Month.ToString(), zSTK.Year.ToString());
					}
					break;
				case ColumnCode.COLOR:
					bool zMetalic = Convert.ToBoolean(dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.METALIC)].Value);
					// Adds the localized metallic word when the row's METALIC cell is true. A
					// non-metallic colour keeps a trailing space.
					e.Value = string.Format("{0} {1}", e.Value, zMetalic ? Resources.Resource.Metalic : string.Empty);
					break;
				case ColumnCode.COMPLETEVEHICLENAME:
					// Without a manufacturer the value is left as it is, instead of composing a
					// name from empty cells.
					if (dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.MANUFACTURER)].Value == null)
						return;
					string zManufacturer = dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.MANUFACTURER)].Value.ToString();
					string zModel = dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.MODEL)].Value.ToString();
					string zModelSpecific = dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.MODELSPECIFIC)].Value.ToString();
					
					e.Value = string.Format("{0} {1} {2}", zManufacturer, zModel, zModelSpecific);
					break;
				case ColumnCode.CURRENTPRICEWITHDPH:
				case ColumnCode.CURRENTPRICEWITHOUTDPH:
				case ColumnCode.ORIGINALPRICE:
				case ColumnCode.DEALERSPRICE:
				case ColumnCode.LEASINGVALUE:
				case ColumnCode.LEASINGACONTATION:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						e.Value = Resources.Resource.Undefined;
					}
					else
					{
						// Each price shows the currency name from the same row's CURR cell.
						string zNameOfCurrency = dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.CURR)].Value.ToString();
						e.Value = string.Format("{0:n0} {1}", Convert.ToDecimal(e.Value), zNameOfCurrency);
					}
					break;
				case ColumnCode.ENGINEPOWERKW:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						e.Value = Resources.Resource.Undefined;
					}
					else
					{
						e.Value = string.Format("{0:n0} kW", Convert.ToDecimal(e.Value));
					}
					break;
				case ColumnCode.ENGINEPOWERPS:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						e.Value = Resources.Resource.Undefined;
					}
					else
					{
						e.Value = string.Format("{0:n0} PS", Convert.ToDecimal(e.Value));
					}
					break;
				case ColumnCode.TACHOMETER:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						e.Value = Resources.Resource.Undefined;
					}
					else
					{
						// The distance unit comes from the row's DISTANCEUNIT cell, for example
						// 150000 shows as 150,000 followed by that unit.
						string zDistanceUnit = dgvVehicles.Rows[e.RowIndex].Cells[Convert.ToInt16(ColumnCode.DISTANCEUNIT)].Value.ToString();
						e.Value = string.Format("{0:n0} {1}", Convert.ToDecimal(e.Value), zDistanceUnit);
                    }
					break;
				case ColumnCode.SWEPTVOLUME:
					if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
					{
						e.Value = Resources.Resource.Undefined;
					}
					else
					{
						e.Value = string.Format("{0:n0} ccm", Convert.ToDecimal(e.Value));
                    }
					break;
                case ColumnCode.TONAGE:
                case ColumnCode.TOTALWEIGHT:
                    if (e.Value == DBNull.Value || e.Value == null || e.Value.ToString() == string.Empty)
                    {
                        e.Value = Resources.Resource.Undefined;
                    }
                    else
                    {
                        // Unlike the other numeric cases, the conversion goes through
                        // DBDataConvert.ToDecimalDefault with 0m as its default.
                        e.Value = string.Format("{0:n0} Kg", DBDataConvert.ToDecimalDefault(e.Value, 0m));
                    }
                    break;
			}
		}

		/// <summary>
		/// With no rows left, the card is hidden and delete is switched off. Otherwise the active
		/// advertisement is cleared before row 0 is selected, so SelectionChanged loads row 0
		/// without validating the removed record. Row 0 is loaded even when the previous index was
		/// also 0, because of the row-0 exception there. Removal changes the totals, so they are
		/// read again from the database.
		/// </summary>
		private void dgvVehicles_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			if (dgvVehicles.Rows.Count == 0)
			{
				mFormVehicleCard.Hide();
				toolStripDeleteRecord.Enabled = false;
			}
			else
			{
				mActiveAdvertisement = null;
				dgvVehicles.ClearSelection();
				dgvVehicles.Rows[0].Selected = true;
			}

			GetVehiclesCounts();
			SetStatusStripCountLabels();
		}

		private void dgvVehicles_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			// Rows added before the bound columns exist carry no status cell to colour.
			if (dgvVehicles.Columns.Count <= 1)
				return;

			//Obarveni sloupce status
			Status zStatus;
			// Covers exactly the new range, for example RowIndex 3 with RowCount 2 colours rows 3
			// and 4. DatabindDataGridView passes the whole grid as one range.
			for (int i = e.RowIndex; i < e.RowCount + e.RowIndex; i++)
			{
				zStatus = (Status)Convert.ToInt16(dgvVehicles.Rows[i].Cells[Convert.ToInt16(ColumnCode.IDSTATUS)].Value);
				dgvVehicles.Rows[i].Cells[Convert.ToInt16(ColumnCode.STATUS)].Style = GetCellStyle(zStatus);
			}

			//obnovi funkcnost pri pridani alespon jednoho zaznamu
			if (dgvVehicles.Rows.Count > 0)
			{
				mFormVehicleCard.Show();
				// After the demo limit has been shown, delete stays off even though rows exist.
				if (!mDemoLimitShowed)
				{
					toolStripDeleteRecord.Enabled = true;
					contextMenuItemDeleteRecord.Enabled = true;
				}
			}

			// Only the kind count changes here. The database totals are not read again.
			SetStatusStripCountLabels();
		}

		/// <summary>
		/// Vraci vlastnosti grafickeho zobrazeni vozidla v gridu podle jeho statusu
		/// </summary>
		private static DataGridViewCellStyle GetCellStyle(Status aStatus)
		{
			DataGridViewCellStyle zCellStyle = new DataGridViewCellStyle();
			switch (aStatus)
			{
				case Status.Exported:
					zCellStyle.BackColor = ColorTheme.Theme.ExportedRowBackColor;
					break;
				case Status.New:
					zCellStyle.BackColor = ColorTheme.Theme.NewRowBackColor;
					break;
				case Status.SoldOut:
					zCellStyle.BackColor = ColorTheme.Theme.SoldOutRowBackColor;
					break;
				case Status.Edited:
					zCellStyle.BackColor = ColorTheme.Theme.EditedRowBackColor;
					break;
			}

			return zCellStyle;
		}

		/// <summary>
		/// Each kind-specific column is shown only when the user's preference in mColumns is on and
		/// the selected kind uses that field. KindCode.All shows all of them. For Motorbike, for
		/// example, TONAGE and COUNTOFDOORS are hidden, while BODY, FUEL, SWEPTVOLUME and SPORT
		/// follow the user's preference. In the grouped blocks (prices without VAT, fuel and power,
		/// colour and ownership) a column whose preference is off is not touched, so it keeps its
		/// current visibility.
		/// </summary>
		private void dgvVehicles_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			//podle kindu zobrazi sloupce, pokud je uzivatel ma zapnute
			if (dgvVehicles.Columns.Count > 0)
			{
				KindCode zKind = ASUtils.GetSelectedComboItem<KindCode>(toolStripComboKind.ComboBox);

				if (mColumns.FindColumn(ColumnCode.TONAGE).Visible && (zKind == KindCode.Truck || zKind == KindCode.All || zKind == KindCode.TruckTrailer || zKind == KindCode.CarTrailer || zKind == KindCode.SemiTrailer))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.TONAGE)].Visible = true;
                }
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.TONAGE)].Visible = false;
				}

				if (mColumns.FindColumn(ColumnCode.TOTALWEIGHT).Visible && (zKind == KindCode.All || zKind == KindCode.TruckTrailer || zKind == KindCode.CarTrailer || zKind == KindCode.SemiTrailer))
				{
                    dgvVehicles.Columns[Convert.ToInt32(ColumnCode.TOTALWEIGHT)].Visible = true;
				}
				else
				{
                    dgvVehicles.Columns[Convert.ToInt32(ColumnCode.TOTALWEIGHT)].Visible = false;
				}

                if (zKind == KindCode.All || zKind == KindCode.UsefulCar || zKind == KindCode.Truck || zKind == KindCode.Bus || zKind == KindCode.Machine || zKind == KindCode.TruckTrailer || zKind == KindCode.SemiTrailer)
                {
                    if (mColumns.FindColumn(ColumnCode.CURRENTPRICEWITHOUTDPH).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.CURRENTPRICEWITHOUTDPH)].Visible = true;
                    if (mColumns.FindColumn(ColumnCode.PREFERREDPRICEWITHOUTDPH).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.PREFERREDPRICEWITHOUTDPH)].Visible = true;
                }
                else
                {
                    if (mColumns.FindColumn(ColumnCode.CURRENTPRICEWITHOUTDPH).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.CURRENTPRICEWITHOUTDPH)].Visible = false;
                    if (mColumns.FindColumn(ColumnCode.PREFERREDPRICEWITHOUTDPH).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.PREFERREDPRICEWITHOUTDPH)].Visible = false;
                }

				if (mColumns.FindColumn(ColumnCode.COUNTOFDOORS).Visible && (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.LandRover || zKind == KindCode.UsefulCar))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COUNTOFDOORS)].Visible = true;
				}
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COUNTOFDOORS)].Visible = false;
				}

				if (mColumns.FindColumn(ColumnCode.COUNTOFSEATS).Visible && (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.HouseCar || zKind == KindCode.Truck || zKind == KindCode.Caravan || zKind == KindCode.LandRover || zKind == KindCode.UsefulCar))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COUNTOFSEATS)].Visible = true;
				}
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COUNTOFSEATS)].Visible = false;
				}
				
				if (mColumns.FindColumn(ColumnCode.BODY).Visible && (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.HouseCar || zKind == KindCode.Truck || zKind == KindCode.CarTrailer || zKind == KindCode.LandRover || zKind == KindCode.Machine || zKind == KindCode.Motorbike || zKind == KindCode.SemiTrailer || zKind == KindCode.TruckTrailer || zKind == KindCode.UsefulCar))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.BODY)].Visible = true;
				}
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.BODY)].Visible = false;
				}

				if (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.HouseCar || zKind == KindCode.Truck || zKind == KindCode.LandRover || zKind == KindCode.Machine || zKind == KindCode.Motorbike || zKind == KindCode.UsefulCar)
				{
                    if (mColumns.FindColumn(ColumnCode.FUEL).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.FUEL)].Visible = true;
                    if (mColumns.FindColumn(ColumnCode.ENGINEPOWERKW).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.ENGINEPOWERKW)].Visible = true;
                    if (mColumns.FindColumn(ColumnCode.ENGINEPOWERPS).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.ENGINEPOWERPS)].Visible = true;
				}
				else
				{
                    if (mColumns.FindColumn(ColumnCode.FUEL).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.FUEL)].Visible = false;
                    if (mColumns.FindColumn(ColumnCode.ENGINEPOWERKW).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.ENGINEPOWERKW)].Visible = false;
                    if (mColumns.FindColumn(ColumnCode.ENGINEPOWERPS).Visible)
                        dgvVehicles.Columns[Convert.ToInt32(ColumnCode.ENGINEPOWERPS)].Visible = false;
				}
				
				if (mColumns.FindColumn(ColumnCode.SWEPTVOLUME).Visible && (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.HouseCar || zKind == KindCode.Truck || zKind == KindCode.LandRover || zKind == KindCode.Motorbike || zKind == KindCode.UsefulCar))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SWEPTVOLUME)].Visible = true;
				}
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SWEPTVOLUME)].Visible = false;
				}

				if (zKind == KindCode.All || zKind == KindCode.Bus || zKind == KindCode.Car || zKind == KindCode.HouseCar || zKind == KindCode.Truck || zKind == KindCode.LandRover || zKind == KindCode.Caravan || zKind == KindCode.Motorbike || zKind == KindCode.UsefulCar)
				{
					if (mColumns.FindColumn(ColumnCode.COLOR).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COLOR)].Visible = true;
					if (mColumns.FindColumn(ColumnCode.SERVICEBOOK).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SERVICEBOOK)].Visible = true;
					if (mColumns.FindColumn(ColumnCode.FIRSTOWNER).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.FIRSTOWNER)].Visible = true;
				}
				else
				{
					if (mColumns.FindColumn(ColumnCode.COLOR).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.COLOR)].Visible = false;
					if (mColumns.FindColumn(ColumnCode.SERVICEBOOK).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SERVICEBOOK)].Visible = false;
					if (mColumns.FindColumn(ColumnCode.FIRSTOWNER).Visible)
						dgvVehicles.Columns[Convert.ToInt32(ColumnCode.FIRSTOWNER)].Visible = false;
				}

				if (mColumns.FindColumn(ColumnCode.SPORT).Visible && (zKind == KindCode.All || zKind == KindCode.Car || zKind == KindCode.Motorbike))
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SPORT)].Visible = true;
				}
				else
				{
					dgvVehicles.Columns[Convert.ToInt32(ColumnCode.SPORT)].Visible = false;
				}
			}

			//Ukonceni prace - pokud je nacten alespon 1 inzerat, zobrazi svazane okno
			if (dgvVehicles.Rows.Count == 0)
			{
                // With an empty list, the first content in the owner's dock panel is activated and
                // the card is hidden.
                if (mFormMain.DockPanel.Contents.Count > 0) 
                    mFormMain.DockPanel.Contents[0].DockHandler.Activate();
                mFormVehicleCard.Hide();
            }
			else
			{
				// The card is shown again only when it is docked at the bottom.
				if (mFormVehicleCard.DockState == DockState.DockBottom)
				{
					mFormVehicleCard.Show();
				}
			}
		}

		private void dgvVehicles_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
		}

		/// <summary>
		/// Every width change writes the whole grid layout back under ColumnList.Normal.
		/// </summary>
		private void dgvVehicles_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			CommonMethods.SaveColumns(ColumnList.Normal, dgvVehicles);
		}

		#region Properties

		/// <summary>
		/// Read-only, so only SelectionChanged moves the remembered row.
		/// </summary>
		public int PreviousSelectedRowIndex
		{
			get { return mPreviousSelectedRowIndex; }
		}

		/// <summary>
		/// Setting null makes the next row change, kind change or filter toggle skip validating and
		/// saving.
		/// </summary>
		public Advertisement ActiveAdvertisement
		{
			get { return mActiveAdvertisement; }
			set { mActiveAdvertisement = value; }
		}

		/// <summary>
		/// Exposes the grid itself, including its index-equals-code column layout.
		/// </summary>
		public DataGridView DataGridView
		{
			get { return dgvVehicles; }
		}

		/// <summary>
		/// Null until the first export click, and after that the dialog created by the most recent
		/// click.
		/// </summary>
		public FormExport FormExport
		{
			get { return mFormExport; }
		}

		/// <summary>
		/// Needs to be set before rows are bound, because RowsAdded and the other handlers call the
		/// card directly.
		/// </summary>
		public FormVehicleCard FormVehicleCard
		{
			get { return mFormVehicleCard; }
			set { mFormVehicleCard = value; }
		}

		public bool UserChangeRowSelection
		{
			get { return mUserChangeRowSelection; }
		}

		/// <summary>
		/// A new value appears in the status strip the next time SetStatusStripCountLabels runs.
		/// </summary>
		public int CountVehiclesToExport
		{
			get { return mCountVehiclesToExport; }
			set { mCountVehiclesToExport = value; }
		}

		/// <summary>
		/// Replacing the collection changes which preferences the next DataBindingComplete applies.
		/// </summary>
		public ColumnCollection Columns
		{
			get { return mColumns; }
			set { mColumns = value; }
		}

        #endregion
        #endregion
        #region Zachytavaci udalosti
        #region toolstripbuttons
        /// <summary>
        /// Answering Yes to the edit question returns to the record. Answering No goes on to export
        /// without saving the invalid record.
        /// </summary>
        private void toolStripExport_Click(object sender, EventArgs e)
		{
			Program.LogMessage("FormMain toolStripExport clicked", LogTraceListener.DetailLevels.Medium);
			if (mActiveAdvertisement != null)
			{
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					//vyhodi hlasku a po yes se vrati na upraveny radek
					if (MessageBox.Show(ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_DoYouWantEditRecordForSavingBeforeExport), Resources.Resource.WindowCaption_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						return;
					}
				}
				else
				{
					if (mActiveAdvertisement != null)
						if (mFormVehicleCard.IsChangedActiveAdvertisement())
							mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
				}
			}

			// A new export dialog is created on each click. After any result other than Cancel,
			// the list is read again.
			mFormExport = new FormExport(mFormMain, false);
			if (mFormExport.ShowDialog(mFormMain) != DialogResult.Cancel)
			{
				DatabindDataGridView();
			}

		}

		/// <summary>
		/// If the current record is invalid, its row is selected again and nothing is added.
		/// Otherwise a new, invalid advertisement of the selected kind is created, given the preset
		/// currency, fuel, unit and country from the settings, and saved through the card.
		/// </summary>
		private void toolStripAddRecord_Click(object sender, EventArgs e)
		{
			Program.LogMessage("FormMain toolStripAddRecord clicked", LogTraceListener.DetailLevels.Medium);
			#region Ulozeni aktualnich dat, pokud existuje aktivni inzerat => tj. tvori se novy

			if (mActiveAdvertisement != null)
			{
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					dgvVehicles.Rows[mPreviousSelectedRowIndex].Selected = true;
					mUserChangeRowSelection = false;
					return;
				}
				else
				{
					if (mActiveAdvertisement != null)
						if (mFormVehicleCard.IsChangedActiveAdvertisement())
							mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
				}
			}
			#endregion

			mActiveAdvertisement = new Advertisement();
			mActiveAdvertisement.Valid = false;
			// New records start invalid and in New status, so they get the New row colour until
			// they are edited.
			mActiveAdvertisement.Status = Status.New;

			// There is no case for All; adding records is disabled while that kind is
			// selected.
			switch ((KindCode)((ComboBoxItem)toolStripComboKind.SelectedItem).Value)
			{
				case KindCode.Bus:
					mActiveAdvertisement.Vehicle = new Bus();
					break;
				case KindCode.Car:
					mActiveAdvertisement.Vehicle = new Car();
					break;
				case KindCode.Caravan:
					mActiveAdvertisement.Vehicle = new Caravan();
					break;
				case KindCode.CarTrailer:
					mActiveAdvertisement.Vehicle = new CarTrailer();
					break;
				case KindCode.TruckTrailer:
					mActiveAdvertisement.Vehicle = new TruckTrailer();
					break;
                case KindCode.SemiTrailer:
                    mActiveAdvertisement.Vehicle = new SemiTrailer();
                    break;
				case KindCode.HouseCar:
					mActiveAdvertisement.Vehicle = new HouseCar();
					break;
				case KindCode.LandRover:
					mActiveAdvertisement.Vehicle = new LandRover();
					break;
				case KindCode.Machine:
					mActiveAdvertisement.Vehicle = new Machine();
					break;
				case KindCode.Motorbike:
					mActiveAdvertisement.Vehicle = new Motorbike();
					break;
				case KindCode.Truck:
					mActiveAdvertisement.Vehicle = new Truck();
					break;
				case KindCode.UsefulCar:
					mActiveAdvertisement.Vehicle = new UsefulCar();
					break;
			}

			// Each preset applies only when its own setting is on. Any other field keeps the
			// default of the new vehicle.
			if (Program.Settings.PresetCurrency)
				mActiveAdvertisement.Price.Currency.Code = Program.Settings.PresetedCurrency;

			if (Program.Settings.PresetFuel)
				mActiveAdvertisement.Vehicle.Fuel.Code = Program.Settings.PresetedFuel;

			if (Program.Settings.PresetDistanceUnit)
				mActiveAdvertisement.Vehicle.Tachometer.Unit.Code = Program.Settings.PresetedDistanceUnit;

			if (Program.Settings.PresetCountry)
				mActiveAdvertisement.Vehicle.CountryOfFirstBuy.Code = Program.Settings.PresetedCountry;
				
            // The card is hidden while the grid is empty, so it is shown before saving the first
            // record.
            if (dgvVehicles.SelectedRows.Count == 0)
                mFormVehicleCard.Show();

            mFormVehicleCard.SaveNewRecord();
			//oznaci novy zaznam
			dgvVehicles.ClearSelection();
			// The last grid row is selected as the new record, which loads it into the card. The
			// demo check runs after the add, so the record that reaches the limit is still
			// created.
			dgvVehicles.Rows[dgvVehicles.Rows.Count - 1].Selected = true;
			CheckDemoVehiclesCountLimit();
		}

		private void toolStripDeleteRecord_Click(object sender, EventArgs e)
		{
			Program.LogMessage("FormMain toolStripDeleteRecord clicked", LogTraceListener.DetailLevels.Medium);

			// The card does the whole delete. Any resulting row removal is handled in
			// dgvVehicles_RowsRemoved.
			mFormVehicleCard.DeleteAdvertisement();
		}

		private void toolStripAddPhotoToGalery_Click(object sender, EventArgs e)
		{
			Program.LogMessage("FormMain toolStripAddPhotoToGalery clicked", LogTraceListener.DetailLevels.Medium);
            // Each chosen file is opened as an image. Images taller than they are wide are
            // rejected with a message and skipped, so 800x600 or a square image is accepted while
            // 600x800 is not. Accepted images are copied into the gallery folder and added to the
            // gallery. The first exception ends the loop, names the file being processed and is
            // logged, and the cursor is reset in any case.
            if (openFileDialogPhotogalery.ShowDialog() == DialogResult.OK)
            {
                using (BusyBox bba = new BusyBox(Program.FormMain,Resources.Resource.BusyBoxState_CopyingAndReadingPhotos,ColorTheme.Theme.BusyBoxColor))
                {                    
                    {
                        string fileName = string.Empty;
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;

                            foreach (string file in openFileDialogPhotogalery.FileNames)
                            {
                                fileName = file;                       
                                using (Image img = Image.FromFile(fileName))
                                {
                                    if (img.Height > (double)img.Width)
                                    {
                                        MessageBox.Show(string.Format(ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_PhotoHasInvalidOrientation), fileName));
                                        continue;
                                    }

                                    string zNewFilename = mFormPhotoGalery.CopyImageToPhotogaleryFolder(img, fileName);
                                    mFormPhotoGalery.AddImageToPhotogalery(zNewFilename);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(string.Format(Resources.Resource.MessageBox_FileCopyingToPhotogaleryUnexpectedError, fileName), Resources.Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Program.LogException(ex);
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                }
            }
		}

		private void toolStripComboKind_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Pokud neprojde validace, kind se vrati
			if (mActiveAdvertisement != null)
			{
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					// The previous kind is restored with the handler detached, so that the restore
					// does not run this validation again. The list is not reloaded.
					toolStripComboKind.SelectedIndexChanged -= new EventHandler(toolStripComboKind_SelectedIndexChanged);
					toolStripComboKind.ComboBox.SelectedItem = mPreviousKind;
					toolStripComboKind.SelectedIndexChanged += new EventHandler(toolStripComboKind_SelectedIndexChanged);
					return;
				}
				else
				{
					if (mActiveAdvertisement != null)
						if (mFormVehicleCard.IsChangedActiveAdvertisement())
							mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
				}
			}
			// Recorded only once the change is accepted, so a later failed change goes back to
			// this kind.
			mPreviousKind = ((ComboBoxItem)toolStripComboKind.ComboBox.SelectedItem);
			mKindChanged = true;
			// Cleared so that the reload below does not validate or save the record again.
			mActiveAdvertisement = null;

			// Adding is off for All. For any other kind, adding is switched on only when the demo
			// limit has not been shown and the sold-out toggle is off. If neither branch applies,
			// the button keeps its current state.
			if (((ComboBoxItem)toolStripComboKind.ComboBox.SelectedItem).Value == (uint)KindCode.All)
			{
				toolStripAddRecord.Enabled = false;
			}
			else if (!mDemoLimitShowed && !toolStripSoldOutFilter.Checked)
			{
				//Omezit vytvareni noveho zaznamu pri zapnutem filtru pro prodane vozy
				toolStripAddRecord.Enabled = true;
				contextMenuItemNewRecord.Enabled = true;
			}

			DatabindDataGridView();
		}

		/// <summary>
		/// Wired to Click with CheckOnClick on, so Checked already holds the new state here. If
		/// validation fails, the toggle is left unchecked and the list is not reloaded.
		/// </summary>
		private void toolStripSoldOutFilter_CheckStateChanged(object sender, EventArgs e)
		{
			//Pokud neprojde advertisement nepropoustej filtr, vrat se
			if (mActiveAdvertisement != null)
			{
				if (!mFormVehicleCard.ValidateAdvertisement(true))
				{
					toolStripSoldOutFilter.Checked = false;
					return;
				}
				else
				{
					if (mFormVehicleCard.IsChangedActiveAdvertisement())
						mFormVehicleCard.Save(mActiveAdvertisement.Vehicle.Kind.Code);
				}
			}

			// The caption and tooltip describe the current mode, and the icon is removed while
			// only sold records are listed.
			toolStripSoldOutFilter.Text = toolStripSoldOutFilter.ToolTipText = toolStripSoldOutFilter.Checked ? Resources.Resource.OnlySaled : Resources.Resource.ShowSaled;
			toolStripSoldOutFilter.Image = toolStripSoldOutFilter.Checked ? null : Properties.Resources.money_delete;

			// Adding stays off while only sold records are listed, after the demo limit, or for
			// All.
			if (toolStripSoldOutFilter.Checked || mDemoLimitShowed || ASUtils.GetSelectedComboItem<KindCode>(toolStripComboKind.ComboBox) == KindCode.All)
			{
				toolStripAddRecord.Enabled = false;
			}
			else if (!mDemoLimitShowed)
			{
				toolStripAddRecord.Enabled = true;
			}

			DatabindDataGridView();
		}
		#endregion

		#region contextmenustrip
		/// <summary>
		/// Mark-as-sold and reopen are enabled for an Exported record, reopen alone for a SoldOut
		/// record, and neither for New or Edited. With an empty grid or after the demo limit, copy,
		/// delete and new are disabled. Otherwise new is disabled only for All.
		/// </summary>
		private void contextMenuDataGrid_Opened(object sender, EventArgs e)
		{
			#region aplikace markassoldout & reopenforedit rozhodne, zda prislusne polozky jsou povolene nebo ne
			if (mActiveAdvertisement != null && mActiveAdvertisement.Status == Status.Exported)
			{
				contextMenuItemMarkAsSoldOut.Enabled = contextMenuItemReopenForEdit.Enabled = true;
			}
			else
			{
				contextMenuItemMarkAsSoldOut.Enabled = contextMenuItemReopenForEdit.Enabled = false;
			}

			if (mActiveAdvertisement != null && mActiveAdvertisement.Status == Status.SoldOut)
			{
				contextMenuItemReopenForEdit.Enabled = true;
			}

			if (dgvVehicles.Rows.Count == 0 || mDemoLimitShowed)
			{
				contextMenuItemCopyRecord.Enabled = false;
				contextMenuItemDeleteRecord.Enabled = false;
				contextMenuItemNewRecord.Enabled = false;
				return;
			}
			#endregion
			contextMenuItemCopyRecord.Enabled = true;
			contextMenuItemDeleteRecord.Enabled = true;
			contextMenuItemNewRecord.Enabled = ASUtils.GetSelectedComboItem<KindCode>(toolStripComboKind.ComboBox) != KindCode.All;
		}

		private void contextMenuItemDeleteRecord_MouseDown(object sender, MouseEventArgs e)
		{
			// Only a left mouse press runs the delete, and any other button does nothing.
			if (e.Button == MouseButtons.Left)
			{
				toolStripDeleteRecord_Click(sender, new EventArgs());
			}
		}

		private void contextMenuItemNewRecord_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				toolStripAddRecord_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// Turns the loaded advertisement into a new record in place by setting a fresh date,
		/// clearing the export date and setting New status, then saves it through the card, which
		/// returns the new ID. The photo list is copied before saving so the loop works from the
		/// original photos. Each photo file is copied under a name where A_ followed by the old ID
		/// becomes A_ followed by the new ID, for example A_12 becomes A_40. Its small version is
		/// copied too, and a database row is added for the new vehicle.
		/// </summary>
		private void contextMenuItemCopyRecord_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				#region Nemenne vlastnosti vycistit
				mActiveAdvertisement.Date = DateTime.Now;
				mActiveAdvertisement.ExportDate = DateTime.MinValue;
				mActiveAdvertisement.Status = Status.New;
				int zOriginalVehicleId = mActiveAdvertisement.ID;
				PhotoCollection zTemporaryPhotoCollection = new PhotoCollection();
				foreach (Photo zPhoto in mActiveAdvertisement.Photos)
				{
					zTemporaryPhotoCollection.Add(zPhoto);
				}
				#endregion

				int zNewId = mFormVehicleCard.SaveNewRecord();

				string zNewFilename;
				string zNewFullPath;
				foreach (Photo zPhoto in zTemporaryPhotoCollection)
				{
					zNewFilename = zPhoto.FileName.Replace(string.Format("A_{0}", zOriginalVehicleId), string.Format("A_{0}", zNewId));
					zNewFullPath = string.Format("{0}\\{1}", Program.ExportPhotosPath, zNewFilename);
					File.Copy(zPhoto.FullFileName, zNewFullPath);
					// The small file's path is the large one with .jpg replaced by _small.jpg.
					// File.Copy throws if either target already exists.
					File.Copy(zPhoto.SmallFullFileName, zNewFullPath.Replace(".jpg", "_small.jpg"));
					using (DbN_PHOTO zDbNPhoto = new DbN_PHOTO(Program.DBConnectionParameters))
					{
						zDbNPhoto.IDVEHICLE = zNewId;
						zDbNPhoto.FILENAME = zNewFilename;
						zDbNPhoto.COMMENT = zPhoto.Comment;
						zDbNPhoto.ExecuteNonQuery();
                        
                        // The photo is built with the database ID returned by the insert and keeps
                        // the original comment and order.
                        Photo zMapPhoto = new Photo(zDbNPhoto.ID, zNewFilename, zPhoto.Comment, zPhoto.Ord, Program.ExportPhotosPath);
                        //aktualizuje fotogalerii
                        mActiveAdvertisement.Photos.Add(zMapPhoto);
					}
				}

				dgvVehicles.ClearSelection();
				dgvVehicles.Rows[dgvVehicles.Rows.Count - 1].Selected = true;
			}
		}

		private void contextMenuItemMarkAsSoldOut_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Incremented before ChangeStatus, which prints it and then, for SoldOut, saves
				// the record and reloads the list without it.
				mCountSoldOutedVehicles++;
				ChangeStatus(Status.SoldOut, false);
			}
		}

		private void contextMenuItemReopenForEdit_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Reopening a sold record moves one vehicle from the sold count to the to-export
				// count, for example sold 3 and to-export 5 become 2 and 6. Reopening an exported
				// record only adds one to the to-export count. The record then becomes Edited and
				// editable.
				switch (mActiveAdvertisement.Status)
				{
					case Status.SoldOut:
						mCountSoldOutedVehicles--;
						mCountVehiclesToExport++;
						break;
					case Status.Exported:
						mCountVehiclesToExport++;
						break;
				}
				ChangeStatus(Status.Edited, true);
			}
		}

		private void contextMenuItemEditColumns_Click(object sender, EventArgs e)
		{
			// The modal column editor works on this form's column list.
			FormColumns zFormColumns = new FormColumns(ColumnList.Normal, this);
			zFormColumns.ShowDialog(this);
		} 

		#endregion

		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		private ContextMenuStrip contextMenuDataGrid;
		private ToolStripMenuItem contextMenuItemDeleteRecord;
		private ToolStripMenuItem contextMenuItemNewRecord;
		private OpenFileDialog openFileDialogPhotogalery;
		private ToolStripMenuItem contextMenuItemCopyRecord;
		private ToolStripMenuItem contextMenuItemMarkAsSoldOut;
		private ToolStripMenuItem contextMenuItemReopenForEdit;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem contextMenuItemEditColumns;
		private ToolStripSeparator toolStripSeparator5;
		private DataGridView dgvVehicles;
		private ToolStrip toolStrip;
		private ToolStripLabel toolStripKindLabel;
		public ToolStripComboBox toolStripComboKind;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripAddRecord;
		private ToolStripButton toolStripDeleteRecord;
		private ToolStripButton toolStripAddPhotoToGalery;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripExport;
		public ToolStripButton toolStripSoldOutFilter;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid uses full-row selection with MultiSelect off, so SelectedRows[0] is the only
		/// selected row, which the Update* and Decode* methods and ChangeStatus rely on. The
		/// sold-out toggle's handler is attached to Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVehicles));
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			this.contextMenuDataGrid = new ContextMenuStrip(this.components);
			this.contextMenuItemDeleteRecord = new ToolStripMenuItem();
			this.contextMenuItemNewRecord = new ToolStripMenuItem();
			this.contextMenuItemCopyRecord = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.contextMenuItemEditColumns = new ToolStripMenuItem();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.contextMenuItemMarkAsSoldOut = new ToolStripMenuItem();
			this.contextMenuItemReopenForEdit = new ToolStripMenuItem();
			this.openFileDialogPhotogalery = new OpenFileDialog();
			this.dgvVehicles = new DataGridView();
			this.toolStrip = new ToolStrip();
			this.toolStripKindLabel = new ToolStripLabel();
			this.toolStripComboKind = new ToolStripComboBox();
			this.toolStripAddRecord = new ToolStripButton();
			this.toolStripDeleteRecord = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripSoldOutFilter = new ToolStripButton();
			this.toolStripAddPhotoToGalery = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripExport = new ToolStripButton();
			this.contextMenuDataGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvVehicles)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuDataGrid
			// 
			this.contextMenuDataGrid.Items.AddRange(new ToolStripItem[] {
				this.contextMenuItemDeleteRecord,
				this.contextMenuItemNewRecord,
				this.contextMenuItemCopyRecord,
				this.toolStripSeparator4,
				this.contextMenuItemEditColumns,
				this.toolStripSeparator5,
				this.contextMenuItemMarkAsSoldOut,
				this.contextMenuItemReopenForEdit});
			this.contextMenuDataGrid.Name = "contextMenuStrip1";
			resources.ApplyResources(this.contextMenuDataGrid, "contextMenuDataGrid");
			this.contextMenuDataGrid.Opened += new EventHandler(this.contextMenuDataGrid_Opened);
			// 
			// contextMenuItemDeleteRecord
			// 
			this.contextMenuItemDeleteRecord.Image = Properties.Resources.table_row_delete;
			this.contextMenuItemDeleteRecord.Name = "contextMenuItemDeleteRecord";
			resources.ApplyResources(this.contextMenuItemDeleteRecord, "contextMenuItemDeleteRecord");
			this.contextMenuItemDeleteRecord.MouseDown += new MouseEventHandler(this.contextMenuItemDeleteRecord_MouseDown);
			// 
			// contextMenuItemNewRecord
			// 
			this.contextMenuItemNewRecord.Image = Properties.Resources.table_row_insert;
			this.contextMenuItemNewRecord.Name = "contextMenuItemNewRecord";
			resources.ApplyResources(this.contextMenuItemNewRecord, "contextMenuItemNewRecord");
			this.contextMenuItemNewRecord.MouseDown += new MouseEventHandler(this.contextMenuItemNewRecord_MouseDown);
			// 
			// contextMenuItemCopyRecord
			// 
			this.contextMenuItemCopyRecord.Image = Properties.Resources.table_multiple;
			this.contextMenuItemCopyRecord.Name = "contextMenuItemCopyRecord";
			resources.ApplyResources(this.contextMenuItemCopyRecord, "contextMenuItemCopyRecord");
			this.contextMenuItemCopyRecord.MouseDown += new MouseEventHandler(this.contextMenuItemCopyRecord_MouseDown);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// contextMenuItemEditColumns
			// 
			this.contextMenuItemEditColumns.Image = Properties.Resources.timeline_marker;
			this.contextMenuItemEditColumns.Name = "contextMenuItemEditColumns";
			resources.ApplyResources(this.contextMenuItemEditColumns, "contextMenuItemEditColumns");
			this.contextMenuItemEditColumns.Click += new EventHandler(this.contextMenuItemEditColumns_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// contextMenuItemMarkAsSoldOut
			// 
			resources.ApplyResources(this.contextMenuItemMarkAsSoldOut, "contextMenuItemMarkAsSoldOut");
			this.contextMenuItemMarkAsSoldOut.Image = Properties.Resources.money;
			this.contextMenuItemMarkAsSoldOut.Name = "contextMenuItemMarkAsSoldOut";
			this.contextMenuItemMarkAsSoldOut.MouseDown += new MouseEventHandler(this.contextMenuItemMarkAsSoldOut_MouseDown);
			// 
			// contextMenuItemReopenForEdit
			// 
			resources.ApplyResources(this.contextMenuItemReopenForEdit, "contextMenuItemReopenForEdit");
			this.contextMenuItemReopenForEdit.Image = Properties.Resources.pencil;
			this.contextMenuItemReopenForEdit.Name = "contextMenuItemReopenForEdit";
			this.contextMenuItemReopenForEdit.MouseDown += new MouseEventHandler(this.contextMenuItemReopenForEdit_MouseDown);
			// 
			// openFileDialogPhotogalery
			// 
			resources.ApplyResources(this.openFileDialogPhotogalery, "openFileDialogPhotogalery");
			this.openFileDialogPhotogalery.InitialDirectory = "C:\\";
			this.openFileDialogPhotogalery.Multiselect = true;
			this.openFileDialogPhotogalery.SupportMultiDottedExtensions = true;
			// 
			// dgvVehicles
			// 
			this.dgvVehicles.AllowUserToAddRows = false;
			this.dgvVehicles.AllowUserToDeleteRows = false;
			this.dgvVehicles.AllowUserToResizeRows = false;
			this.dgvVehicles.BackgroundColor = Color.Gainsboro;
			this.dgvVehicles.BorderStyle = BorderStyle.None;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = Color.SteelBlue;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = Color.White;
			dataGridViewCellStyle1.SelectionBackColor = Color.MidnightBlue;
			dataGridViewCellStyle1.SelectionForeColor = Color.White;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dgvVehicles.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvVehicles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvVehicles.ContextMenuStrip = this.contextMenuDataGrid;
			resources.ApplyResources(this.dgvVehicles, "dgvVehicles");
			this.dgvVehicles.GridColor = Color.Gray;
			this.dgvVehicles.MultiSelect = false;
			this.dgvVehicles.Name = "dgvVehicles";
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(136)))), ((int)(((byte)(72)))));
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = Color.White;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dgvVehicles.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvVehicles.RowHeadersVisible = false;
			dataGridViewCellStyle3.BackColor = Color.WhiteSmoke;
			dataGridViewCellStyle3.ForeColor = Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = Color.MidnightBlue;
			dataGridViewCellStyle3.SelectionForeColor = Color.White;
			this.dgvVehicles.RowsDefaultCellStyle = dataGridViewCellStyle3;
			// 18 is the least height at which Mono draws a cell's text in the default font.
			this.dgvVehicles.RowTemplate.Height = 18;
			this.dgvVehicles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgvVehicles.StandardTab = true;
			this.dgvVehicles.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dgvVehicles_CellMouseDown);
			this.dgvVehicles.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgvVehicles_CellFormatting);
			this.dgvVehicles.RowsAdded += new DataGridViewRowsAddedEventHandler(this.dgvVehicles_RowsAdded);
			this.dgvVehicles.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgvVehicles_DataBindingComplete);
			this.dgvVehicles.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvVehicles_RowsRemoved);
			this.dgvVehicles.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.dgvVehicles_ColumnWidthChanged);
			this.dgvVehicles.SelectionChanged += new EventHandler(this.dgvVehicles_SelectionChanged);
			this.dgvVehicles.MouseEnter += new EventHandler(this.dgvVehicles_MouseEnter);
			// 
			// toolStrip
			// 
			this.toolStrip.BackColor = Color.WhiteSmoke;
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.toolStripKindLabel,
				this.toolStripComboKind,
				this.toolStripAddRecord,
				this.toolStripDeleteRecord,
				this.toolStripSeparator3,
				this.toolStripSoldOutFilter,
				this.toolStripAddPhotoToGalery,
				this.toolStripSeparator2,
				this.toolStripExport});
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.TabStop = true;
			// 
			// toolStripKindLabel
			// 
			this.toolStripKindLabel.Name = "toolStripKindLabel";
			resources.ApplyResources(this.toolStripKindLabel, "toolStripKindLabel");
			// 
			// toolStripComboKind
			// 
			resources.ApplyResources(this.toolStripComboKind, "toolStripComboKind");
			this.toolStripComboKind.BackColor = Color.White;
			this.toolStripComboKind.DropDownStyle = ComboBoxStyle.DropDownList;
			this.toolStripComboKind.Name = "toolStripComboKind";
			this.toolStripComboKind.SelectedIndexChanged += new EventHandler(this.toolStripComboKind_SelectedIndexChanged);
			// 
			// toolStripAddRecord
			// 
			this.toolStripAddRecord.Image = Properties.Resources.add;
			resources.ApplyResources(this.toolStripAddRecord, "toolStripAddRecord");
			this.toolStripAddRecord.Name = "toolStripAddRecord";
			this.toolStripAddRecord.Click += new EventHandler(this.toolStripAddRecord_Click);
			// 
			// toolStripDeleteRecord
			// 
			resources.ApplyResources(this.toolStripDeleteRecord, "toolStripDeleteRecord");
			this.toolStripDeleteRecord.Image = Properties.Resources.delete;
			this.toolStripDeleteRecord.Name = "toolStripDeleteRecord";
			this.toolStripDeleteRecord.Click += new EventHandler(this.toolStripDeleteRecord_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// toolStripSoldOutFilter
			// 
			this.toolStripSoldOutFilter.BackColor = Color.WhiteSmoke;
			this.toolStripSoldOutFilter.CheckOnClick = true;
			resources.ApplyResources(this.toolStripSoldOutFilter, "toolStripSoldOutFilter");
			this.toolStripSoldOutFilter.Image = Properties.Resources.money;
			this.toolStripSoldOutFilter.Name = "toolStripSoldOutFilter";
			this.toolStripSoldOutFilter.Click += new EventHandler(this.toolStripSoldOutFilter_CheckStateChanged);
			// 
			// toolStripAddPhotoToGalery
			// 
			resources.ApplyResources(this.toolStripAddPhotoToGalery, "toolStripAddPhotoToGalery");
			this.toolStripAddPhotoToGalery.Name = "toolStripAddPhotoToGalery";
			this.toolStripAddPhotoToGalery.Click += new EventHandler(this.toolStripAddPhotoToGalery_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// toolStripExport
			// 
			this.toolStripExport.BackColor = Color.WhiteSmoke;
			resources.ApplyResources(this.toolStripExport, "toolStripExport");
			this.toolStripExport.Name = "toolStripExport";
			this.toolStripExport.Click += new EventHandler(this.toolStripExport_Click);
			// 
			// FormVehicles
			// 
			this.AllowEndUserDocking = false;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CloseButton = false;
			this.ControlBox = false;
			this.Controls.Add(this.dgvVehicles);
			this.Controls.Add(this.toolStrip);
			this.DockAreas = DockAreas.Document;
			this.Name = "FormVehicles";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new EventHandler(this.FormVehicles_Load);
			this.FormClosing += new FormClosingEventHandler(this.FormVehicles_FormClosing);
			this.contextMenuDataGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvVehicles)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
