/*
 * Gathers shared helpers for the client's forms: filling enum combo boxes, checking the internet
 * connection, deleting photo and video files, storing grid column layouts, and building zip and
 * XML file names under Program.ZipPath. Most database work goes through ECDatabase command
 * objects: input properties are set, ExecuteNonQuery or ExecuteDataTable runs, and results are
 * read back from properties or rows. GetAdvertisementsToXmlExportFile lists the vehicles to export
 * and calls GetAdvertisementToExport for each. That method in turn calls GetCompany and the phone,
 * e-mail and fax readers, so one export opens many short-lived commands. Codes from the SelraLin
 * code lists become the web service's ECWS enums by member name.
 */
using System;
using System.Windows.Forms;
using SelraLin = MivaLia.SelraLin;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Trida obsahujici spolecne metody pro ostatni casti aplikace
    /// </summary>
    public static class CommonMethods
    {        
        /// <summary>
        /// Otevre webovou stranku v prohlizeci
        /// </summary>
        /// <param name="aUrl">Url</param>
        public static void OpenWebPage(string aUrl)
        {
            // Process.Start is given the URL itself as the file name. The using block disposes
            // only this Process object, which releases its handle and leaves the started program
            // running.
            using (System.Diagnostics.Process p = new System.Diagnostics.Process())
            {
                p.StartInfo.FileName = aUrl;
                p.Start();
            }
        }

        /// <summary>
        /// Refills aComboBox with one text per TEnum value, in the order Enum.GetValues returns
        /// them, each text made by Program.CodeListToText. When aSelect is true, the value equal to
        /// aSelectedItem is selected through its text; if two values map to the same text, setting
        /// SelectedItem picks the first matching entry. With aSelect false, or no equal value,
        /// nothing ends up selected, because Items.Clear also drops the previous selection.
        /// </summary>
        public static void FillComboBox<TEnum>(ComboBox aComboBox, TEnum aSelectedItem, bool aSelect)
        {
            string itemText;
            aComboBox.Items.Clear();
            foreach (TEnum item in Enum.GetValues(typeof(TEnum)))
            {
                itemText = Program.CodeListToText<TEnum>(item);
                aComboBox.Items.Add(itemText);
                if (aSelect)
                {
                    if (item.Equals(aSelectedItem))
                    {
                        aComboBox.SelectedItem = itemText;
                    }
                }
            }
        }

        #region CheckInternet()

        /// <summary>
        /// Overuje pripojeni k internetu
        /// </summary>
        /// <param name="aParent">Rodicovske okno</param>
        /// <returns>True pokud se k internetu podrilo pripojit, jinak False</returns>
        public static bool CheckInternet(Form aParent)
        {
            // The busy box stays shown for the whole check and also while the warning box is open,
            // since MessageBox.Show runs inside the using block. Returning from inside the block
            // still disposes it.
            using (new Controls.BusyBox(aParent, Resources.Resource.BusyBoxState_CheckingInternetConnection, ColorThemes.ColorTheme.Theme.BusyBoxColor))
            {
                if (!Common.ASUtils.InternetConnected())
                {
                    // MessageBox.Show is modal, so false is returned only after the user closes
                    // the warning.
                    MessageBox.Show(Common.ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_ConnectionToInternetFailedTryAgainLater), Resources.Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region GetStatusName()

        /// <summary>
        /// Looks up the display name of a status: Convert.ToInt32 turns aStatus into the IDSTATUS
        /// parameter, the command runs, and NAME is read afterwards. The empty start value is
        /// replaced by whatever the command leaves in NAME.
        /// </summary>
        public static string GetStatusName(SelraLin.Status aStatus)
        {
            string name = string.Empty;
            using (ECDatabase.DbGETSTATUS status = new ECDatabase.DbGETSTATUS(Program.DBConnectionParameters))
            {
                status.IDSTATUS = Convert.ToInt32(aStatus);
                status.ExecuteNonQuery();
                name = status.NAME;
            }

            return name;
        }

        #endregion

        #region ChangePassword()

        /// <summary>
        /// Stores aNewPassword through one DbU_PASSWORD command; aCompanyID is nullable and is
        /// passed to IDCOMPANY as given, null included.
        /// </summary>
        public static void ChangePassword(int? aCompanyID, string aNewPassword)
        {
            using (ECDatabase.DbU_PASSWORD changePassword = new ECDatabase.DbU_PASSWORD(Program.DBConnectionParameters)
            {
                IDCOMPANY = aCompanyID,
                NEWPASSWORD = aNewPassword
            })
            {
                changePassword.ExecuteNonQuery();
            }
        }
        #endregion

        /// <summary>
        /// Returns the full path of the first file in Program.LogoPath matching logo.* (for example
        /// logo.png), or an empty string when none matches. The order of GetFiles results is not
        /// fixed, so with logo.png and logo.jpg both present either may come back.
        /// DirectoryInfo.GetFiles throws DirectoryNotFoundException when the folder is missing.
        /// </summary>
        public static string GetCompanyLogoFileFullName()
        {
            // The folder is logged at detail level before the search, so a failing GetFiles call
            // can be matched to the path used.
            Program.LogMessage(string.Format("Logo path: {0}", Program.LogoPath), Common.LogTraceListener.DetailLevels.Detail);
            System.IO.DirectoryInfo logoDirInfo = new System.IO.DirectoryInfo(Program.LogoPath);
            System.IO.FileInfo[] logoFileInfo = logoDirInfo.GetFiles("logo.*");
            if (logoFileInfo.Length > 0)
            {
                return logoFileInfo[0].FullName;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Decides whether the company logo must be sent again, comparing the logo file's times
        /// with the last export time read from DbGETLASTEXPORT.
        /// </summary>
        public static bool RequiresUpdateCompanyLogo(ECWS.Company aCompany)
        {
            using (ECDatabase.DbGETLASTEXPORT getLastExport = new ECDatabase.DbGETLASTEXPORT(Program.DBConnectionParameters))
            {
                getLastExport.ExecuteNonQuery();
                // With no export recorded yet, any logo found counts as new: an existing logo file
                // gives true and no logo gives false.
                if (getLastExport.LASTEXPORT == null)
                {
                    return (!string.IsNullOrEmpty(CommonMethods.GetCompanyLogoFileFullName()));
                }
                else
                {
                    // A logo removed since the last export is not reported for upload; the result
                    // is false.
                    if (string.IsNullOrEmpty(CommonMethods.GetCompanyLogoFileFullName()))
                    {
                        return false;
                    }

                    // The logo needs uploading again when the file was created or last written at
                    // or after the last export, so a logo overwritten in place is also detected.
                    System.IO.FileInfo logoFile = new System.IO.FileInfo(CommonMethods.GetCompanyLogoFileFullName());
                    DateTime lastExport = Convert.ToDateTime(getLastExport.LASTEXPORT);
                    // Example: last export at 10:00 and logo written at 10:05 gives true, while a
                    // logo created and written at 9:30 gives false. Equal times count as newer
                    // because of <=.
                    return (lastExport <= logoFile.CreationTime || lastExport <= logoFile.LastWriteTime);
                }
            }
        }

        #region DeleteAllAdvertisementPhotoFiles()

        /// <summary>
        /// Smaze veskere soubory s fotkami daneho inzeratu. Volati pres Program.BeginInvoke !!!.
        /// </summary>
        /// <param name="aAdvertisement">Inzerat</param>
        public static void DeleteAllAdvertisementPhotoFiles(SelraLin.Advertisements.Advertisement aAdvertisement)
        {
            // Passes the advertisement's Photos collection on, so the rules of the collection
            // overload apply unchanged.
            DeleteAllAdvertisementPhotoFiles(aAdvertisement.Photos);
        }

        /// <summary>
        /// Smaze veskere soubory s fotkami daneho inzeratu. Volati pres Program.BeginInvoke !!!.
        /// </summary>
        /// <param name="aPhotos">Kolekce fotografii</param>       
        public static void DeleteAllAdvertisementPhotoFiles(SelraLin.Advertisements.PhotoCollection aPhotos)
        {
            // Begin and End are logged around the loop. An exception other than IOException leaves
            // the method before the End entry is written.
            Program.LogMethodName(Common.LogTraceListener.MethodState.Begin);
            string currentFileNameInProcess = string.Empty;

            foreach (SelraLin.Advertisements.Photo advertisementPhoto in aPhotos)
            {
                // Reset for each photo so the error message can name only a file belonging to the
                // current photo.
                currentFileNameInProcess = string.Empty;

                // The large file is deleted before the small one. If the large delete throws, the
                // small file of that photo is not attempted, and the loop goes on with the next
                // photo. File.Delete does not throw for a file that is already gone, but a missing
                // folder raises DirectoryNotFoundException, which is an IOException and is caught
                // here.
                try
                {
                    // Set just before each delete so the catch block reports which of the two
                    // files failed.
                    currentFileNameInProcess = advertisementPhoto.FullFileName;
                    System.IO.File.Delete(advertisementPhoto.FullFileName);

                    currentFileNameInProcess = advertisementPhoto.SmallFullFileName;
                    System.IO.File.Delete(advertisementPhoto.SmallFullFileName);

                    Program.LogMessage(string.Format("Photo {0} deleted", advertisementPhoto.FullFileName), Common.LogTraceListener.DetailLevels.Detail);
                }
                catch (System.IO.IOException e)
                {
                    Program.LogException(e);
                    // Each failing photo shows its own error box, so three failures mean three
                    // boxes. The text is formatted with the file name first and then passed
                    // through GetResourceStringWithCR.
                    MessageBox.Show(Common.ASUtils.GetResourceStringWithCR(String.Format(Resources.Resource.MessageBox_FileDeletingUnexpectedError, currentFileNameInProcess)), Resources.Resource.WindowCaption_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            Program.LogMethodName(Common.LogTraceListener.MethodState.End);
        }

        #endregion

        #region DeleteAllAdvertisementVideoFiles()
        /// <summary>
        /// Smaze veskere soubory s videi daneho inzeratu. Volati pres Program.BeginInvoke !!!.
        /// </summary>
        /// <param name="aAdvertisement">Inzerat</param>
        public static void DeleteAllAdvertisementVideoFiles(SelraLin.Advertisements.Advertisement aAdvertisement)
        {
            DeleteAllAdvertisementVideoFiles(aAdvertisement.Videos);
        }

        /// <summary>
        /// Smaze veskere soubory s videi daneho inzeratu. Volati pres Program.BeginInvoke !!!.
        /// </summary>
        /// <param name="aVideos">Kolekce videi</param>
        public static void DeleteAllAdvertisementVideoFiles(SelraLin.Advertisements.VideoCollection aVideos)
        {
            // Follows the photo method's pattern with one file per video: a failed delete is
            // logged, reported in a warning box and skipped, and the loop continues.
            Program.LogMethodName(Common.LogTraceListener.MethodState.Begin);
            foreach (SelraLin.Advertisements.Video advertisementVideo in aVideos)
            {
                try
                {
                    System.IO.File.Delete(advertisementVideo.FullFileName);
                    Program.LogMessage(string.Format("Video {0} deleted", advertisementVideo.FullFileName), Common.LogTraceListener.DetailLevels.Detail);
                }
                catch (System.IO.IOException ioE)
                {
                    Program.LogException(ioE);
                    // Here the resource text goes through GetResourceStringWithCR first and the
                    // file name is inserted afterwards, the reverse of the photo method's order.
                    MessageBox.Show(string.Format(Common.ASUtils.GetResourceStringWithCR(Resources.Resource.ErrorMessage_DeleteVideoFileFailed), advertisementVideo.FullFileName), Resources.Resource.WindowCaption_Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
            }
            Program.LogMethodName(Common.LogTraceListener.MethodState.End);
        }
        #endregion

        #region Update column

        /// <summary>
        /// Saves one column of the normal grid layout with one DbU_NORMALCOLUMN command per call.
        /// IDCOLUMN is the numeric value of aColumn, ORD the display position, and WIDTH and
        /// VISIBLE are stored as given.
        /// </summary>
        public static void UpdateNormalColumn(ColumnCode aColumn, int aOrd, int aWidth, bool aVisible)
        {
            using (ECDatabase.DbU_NORMALCOLUMN updateNormalColumn = new ECDatabase.DbU_NORMALCOLUMN(Program.DBConnectionParameters)
            {
                IDCOLUMN = Convert.ToInt32(aColumn),
                ORD = aOrd,
                WIDTH = aWidth,
                VISIBLE = aVisible
            })
            {
                updateNormalColumn.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Same as UpdateNormalColumn, but writes the export grid's layout through
        /// DbU_EXPORTCOLUMN.
        /// </summary>
        public static void UpdateExportColumn(ColumnCode aColumn, int aOrd, int aWidth, bool aVisible)
        {
            using (ECDatabase.DbU_EXPORTCOLUMN updateExportColumn = new ECDatabase.DbU_EXPORTCOLUMN(Program.DBConnectionParameters)
            {
                IDCOLUMN = Convert.ToInt32(aColumn),
                ORD = aOrd,
                WIDTH = aWidth,
                VISIBLE = aVisible
            })
            {
                updateExportColumn.ExecuteNonQuery();
            }
        }
        #endregion

        #region Filename and fullname

        /// <summary>
        /// Joins the session ID, the company's server ID and the advertisement ID with underscores.
        /// For example, session S, company 12 and advertisement 345 give S_12_345.zip.
        /// </summary>
        public static string GetAdvertisementZipFileName(ECWS.ClientWS aClientWS, ECWS.Advertisement aAdvertisement)
        {            
                return string.Format("{0}_{1}_{2}.zip", aClientWS.CompanyHeaderValue.SessionID.ToString(), aAdvertisement.Company.IDOnServer, aAdvertisement.ID);
            
        }

        public static string GetAdvertisementZipFileFullName(ECWS.ClientWS aClientWS, ECWS.Advertisement aAdvertisement)
        {
            // Joins Program.ZipPath and the name with a literal backslash, so a ZipPath already
            // ending in a backslash yields two in a row.
            return string.Format("{0}\\{1}", Program.ZipPath, CommonMethods.GetAdvertisementZipFileName(aClientWS, aAdvertisement));
        }

        /// <summary>
        /// Company-level zip name built from the session ID and the server ID; for example, session
        /// S and company 12 give S_12.zip.
        /// </summary>
        public static string GetXmlToExportZipFileName(ECWS.ClientWS aClientWS, ECWS.Company aCompany)
        {            
            return string.Format("{0}_{1}.zip", aClientWS.CompanyHeaderValue.SessionID.ToString(), aCompany.IDOnServer.ToString());            
        }

        public static string GetXmlToExportZipFileFullName(ECWS.ClientWS aClientWS, ECWS.Company aCompany)
        {
            return string.Format("{0}\\{1}", Program.ZipPath, CommonMethods.GetXmlToExportZipFileName(aClientWS, aCompany));
        }

        /// <summary>
        /// The XML file is named only by the company's server ID, for example 12.xml, with no
        /// session part.
        /// </summary>
        public static string GetXmlToExportFileName(ECWS.Company aCompany)
        {
            return string.Format("{0}.xml", aCompany.IDOnServer.ToString());
        }

        public static string GetXmlToExportFileFullName(ECWS.Company aCompany)
        {
            // The XML file is placed in Program.ZipPath, beside the zip files built above.
            return string.Format("{0}\\{1}", Program.ZipPath, CommonMethods.GetXmlToExportFileName(aCompany));
        }        
        #endregion

        #region SaveColumns

        /// <summary>
        /// Ulozi vsechny sloupce (zobrazeni, pozici, sirku) grida aDataGridView do databaze
        /// </summary>
        /// <param name="aColumnList">Informace do ktere tabulky grida se maji sloupce ulozit</param>
        /// <param name="aDataGridView">Grid obsahujici sloupce k ulozeni</param>
        public static void SaveColumns(SelraLin.ColumnList aColumnList, DataGridView aDataGridView)
        {
            // Writes one database row per grid column. Each column's Index is cast straight to
            // ColumnCode, so the grid's columns must be added in the order of ColumnCode's
            // numbering; DisplayIndex becomes the stored order. A ColumnList value other than
            // Export or Normal saves nothing.
            foreach (DataGridViewColumn column in aDataGridView.Columns)
            {
                switch (aColumnList)
                {
                    case SelraLin.ColumnList.Export:
                        // The export layout stores the grid column's own Visible flag.
                        CommonMethods.UpdateExportColumn((ColumnCode)column.Index, column.DisplayIndex, column.Width, column.Visible);
                        break;

                    case SelraLin.ColumnList.Normal:
                        // The list hides some columns for some kinds; the user's own choice is kept.
                        CommonMethods.UpdateNormalColumn((ColumnCode)column.Index, column.DisplayIndex, column.Width, Program.FormVehicles.Columns.FindColumn((ColumnCode)column.Index).Visible);
                        break;
                }
            }
        }

        #endregion

        #region GetCompany()

        /// <summary>
        /// Vraci udaje o spolecnosti nactene z databaze
        /// </summary>
        /// <returns>Spolecnost, nebo null pokud v databazi neni ulozena</returns>
        public static ECWS.Company GetCompany()
        {
            // The company row is read once. A null ID means no company is stored, and null is
            // returned before any field is filled.
            Program.LogMethodName(Common.LogTraceListener.MethodState.Begin);


            ECWS.Company company = new ECWS.Company();

            using (ECDatabase.DbGETCOMPANY getCompany = new ECDatabase.DbGETCOMPANY(Program.DBConnectionParameters))
            {
                getCompany.ExecuteNonQuery();
                if (getCompany.ID == null)
                {
                    return null;
                }


                // The database keeps the code list's flags (SelraLin.Activity); the server's enum
                // numbers the same activities differently, so they cross by name.
                company.Activities = (Alvilix.MivaLiaClient.ECWS.Activity)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.Activity), ((SelraLin.Activity)getCompany.ACTIVITIES).ToString());
                // The address is built as nested objects; city, region and town each carry the ID
                // and name read from the same row.
                company.Address = new Alvilix.MivaLiaClient.ECWS.Address();
                company.Address.City = new Alvilix.MivaLiaClient.ECWS.City();
                company.Address.City.ID = getCompany.CITY;
                company.Address.City.Name = getCompany.CITYNAME;
                company.Address.DescriptionNumber = getCompany.CP;
                company.Address.OrientationNumber = getCompany.CO;
                company.Address.PostalCode = getCompany.PSC;
                company.Address.Region = new Alvilix.MivaLiaClient.ECWS.Region();
                company.Address.Region.ID = getCompany.REGION;
                company.Address.Region.Name = getCompany.REGIONNAME;
                company.Address.Street = getCompany.STREET;
                company.Address.Town = new Alvilix.MivaLiaClient.ECWS.Town();
                company.Address.Town.ID = getCompany.TOWN;
                company.Address.Town.Name = getCompany.TOWNNAME;
                company.ContactPerson = getCompany.CONTACTPERSON;
                company.ContactPersonFunc = getCompany.CONTACTPERSONFUNC;
                // Contacts come from three more queries keyed by the same company ID and arrive as
                // semicolon-joined strings, as built by GetPhonesFromDB.
                company.Emails = CommonMethods.GetEmailsFromDB(Convert.ToInt32(getCompany.ID));
                company.Faxes = CommonMethods.GetFaxesFromDB(Convert.ToInt32(getCompany.ID));
                company.IC = getCompany.IC;
                company.ID = getCompany.ID;
                company.IDOnServer = getCompany.IDONSERVER;
                // Lists stored as one split string are turned into arrays by
                // ASUtils.ConvertSplitStringToArray.
                company.OtherInformations = Common.ASUtils.ConvertSplitStringToArray(getCompany.OTHER);
                company.OwnName = getCompany.OWNNAME;
                company.Password = getCompany.PWD;
                company.PeriodicalContacts = Common.ASUtils.ConvertSplitStringToArray(getCompany.PERIODICALCONTACTS);
                company.Phones = CommonMethods.GetPhonesFromDB(Convert.ToInt32(getCompany.ID));
                company.RegistrationDate = getCompany.REGISTRATIONDATE;                
                company.UserName = getCompany.USERNAME;
                company.WWW = getCompany.WEB;
                company.ZLORName = getCompany.ZLORNAME;
                // These two values are not read from the database: the running assembly's version
                // and the operating system string are taken at call time.
                company.ECVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                company.OSVersion = Environment.OSVersion.ToString();

                return company;
            }
        }
        #endregion

        #region GetAdvertisementsToXmlExportFile()

        /// <summary>
        /// Collects the vehicles marked for export. DbGETVEHICLES is asked for TOEXPORT true, with
        /// sold-out vehicles and the summary left out. Each returned ID is expanded into a full
        /// advertisement that includes all its photos and videos. No rows give an empty array
        /// rather than null.
        /// </summary>
        public static ECWS.Advertisement[] GetAdvertisementsToXmlExportFile()
        {
            ECWS.Advertisement[] advertisements = new Alvilix.MivaLiaClient.ECWS.Advertisement[0];
            using (ECDatabase.DbGETVEHICLES getVehicles = new Alvilix.ECDatabase.DbGETVEHICLES(Program.DBConnectionParameters))
            {
                getVehicles.IDKINDIN = -1;
                getVehicles.TOEXPORTSUMMARY = false;
                getVehicles.SHOWSOLDOUT = false;
                getVehicles.TOEXPORT = true;
                System.Data.DataTable dtVehicles = getVehicles.ExecuteDataTable();
                advertisements = new Alvilix.MivaLiaClient.ECWS.Advertisement[dtVehicles.Rows.Count];
                for (int i = 0; i < dtVehicles.Rows.Count; i++) 
                {
                    // Each call runs its own vehicle, company, contact, equipment, photo and video
                    // queries, so the number of commands grows with the number of rows. The array
                    // keeps the table's row order.
                    advertisements[i] = GetAdvertisementToExport(System.Convert.ToInt32(dtVehicles.Rows[i]["ID"]), true);
                }
            }

            return advertisements;
        }
        #endregion

        #region VerifyDemoLicence

        /// <summary>
        /// Over licenci pokud se jedna o aplikaci verze demo. 
        /// Pokud datum platnosti pro demo verzi vyprsel, pak zobraz odpovidajici zpravu.
        /// </summary>
        public static bool VerifyDemoLicence()
        {
            Program.LogMethodName(Common.LogTraceListener.MethodState.Begin);
            bool willExpiredInTenDays = false;

            // An Unlimited licence passes without any message.
            if (Program.LicenseInformation.License == Common.LicenseType.Unlimited)
            {
                return true;
            }
            else if (Program.LicenseInformation.License == Common.LicenseType.Demo)
            {
                // Elapsed time runs from the licence start date to the server's date, not the
                // local clock.
                TimeSpan timeSpan = Program.ServerDateTime - Program.LicenseInformation.DateFrom;
                // Remaining days are a span computed from the caption length, minus the whole days
                // elapsed. Example: a 5-character caption gives (5*2+2)*2 = 24, and 20.9 elapsed
                // days truncate to 20, leaving 4. A server date before DateFrom makes the elapsed
                // days negative and the remainder larger.
                long daysAgo = ((Program.ApplicationCaptionName.Length * 2 + 2) * 2 - Convert.ToInt64(Math.Truncate(timeSpan.TotalDays)));
                // The expiry text is prepared first and is replaced only when days remain.
                string message = string.Format(Common.ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_DemoLicenseExpired), "sale@vendor.example", Const.ApplicationWebsite);
                MessageBoxIcon messageIcon = MessageBoxIcon.Warning;

                // Zero or fewer days keeps the expiry warning and returns false. A positive count
                // shows an information box with that count and returns true. A demo licence shows
                // a box in both cases.
                if (daysAgo > 0)
                {
                    messageIcon = MessageBoxIcon.Information;
                    message = string.Format(Common.ASUtils.GetResourceStringWithCR(Resources.Resource.MessageBox_DemoLicenseLeftInXDays), daysAgo, "sale@vendor.example", Const.ApplicationWebsite);
                    willExpiredInTenDays = true;
                }

                MessageBox.Show(message, Resources.Resource.WindowCaption_Tip, MessageBoxButtons.OK, messageIcon);
            }
            // A licence type that is neither Unlimited nor Demo shows nothing and returns false,
            // as an expired demo does.
            return willExpiredInTenDays;
        }
        #endregion

        #region ExistsDatabase()
        /// <summary>
        /// Overuje jestli existuje ulozena databaze
        /// </summary>
        /// <returns>True pokud existuje, jinak False</returns>
        public static bool ExistsDatabase()
        {
            // File.Exists returns false rather than throwing for a missing, empty or invalid path.
            return System.IO.File.Exists(Program.DatabaseFilePath);
        }
        #endregion

        #region GetAdvertisementToExport
        /// <summary>
        /// Builds one web-service advertisement from the local database. The vehicle row is read
        /// first, and GetCompany fills in the owner. The subtype created depends on KIND; then
        /// shared fields, code list items and kind-specific numbers are copied. Equipment, photos
        /// and videos follow in three separate queries keyed by aID, and aIncludeAllPhotosAndVideos
        /// drives the TOEXPORT filter of the photo and video queries.
        /// </summary>
        public static ECWS.Advertisement GetAdvertisementToExport(int aID, bool aIncludeAllPhotosAndVideos)
        {
            ECWS.Advertisement advertisement = new Alvilix.MivaLiaClient.ECWS.Advertisement();
            uint? countOfDoors = 0;
            uint? tonage = 0;
            uint? totalWeight = 0;
            using (ECDatabase.DbGETVEHICLE getVehicle = new ECDatabase.DbGETVEHICLE(Program.DBConnectionParameters))
            {

                getVehicle.IDVEHICLE = aID;
                getVehicle.ExecuteNonQuery();

                // GetCompany returns null when no company is stored, and that null is placed on
                // the advertisement as it is.
                advertisement.Company = GetCompany();
                // The object created here decides which kind-specific properties the second switch
                // below can set, so both switches must list the same kinds.
                switch (getVehicle.KIND)
                {
                    case SelraLin.KindCode.Bus:
                        advertisement.Vehicle = new ECWS.Bus();
                        break;
                    case SelraLin.KindCode.Car:
                        advertisement.Vehicle = new ECWS.Car();
                        break;
                    case SelraLin.KindCode.Caravan:
                        advertisement.Vehicle = new ECWS.Caravan();
                        break;
                    case SelraLin.KindCode.CarTrailer:
                        advertisement.Vehicle = new ECWS.CarTrailer();
                        break;
                    case SelraLin.KindCode.TruckTrailer:
                        advertisement.Vehicle = new ECWS.TruckTrailer();
                        break;
                    case SelraLin.KindCode.SemiTrailer:
                        advertisement.Vehicle = new ECWS.SemiTrailer();
                        break;
                    case SelraLin.KindCode.HouseCar:
                        advertisement.Vehicle = new ECWS.HouseCar();
                        break;
                    case SelraLin.KindCode.LandRover:
                        advertisement.Vehicle = new ECWS.LandRover();
                        break;
                    case SelraLin.KindCode.Machine:
                        advertisement.Vehicle = new ECWS.Machine();
                        break;
                    case SelraLin.KindCode.Motorbike:
                        advertisement.Vehicle = new ECWS.Motorbike();
                        break;
                    case SelraLin.KindCode.Truck:
                        advertisement.Vehicle = new ECWS.Truck();
                        break;
                    case SelraLin.KindCode.UsefulCar:
                        advertisement.Vehicle = new ECWS.UsefulCar();
                        break;
                }
                advertisement.Date = getVehicle.RECORDDATE;
                advertisement.ExportDate = getVehicle.EXPORTDATE;
                advertisement.ID = aID;
                advertisement.Price = new ECWS.Price();
                advertisement.Price.Currency = new Alvilix.MivaLiaClient.ECWS.Currency();
                advertisement.Price.Currency.Name = getVehicle.PRICECURRENCYNAME;
                // Each code list item is filled the same way: Name from the joined name column, ID
                // as a 16-bit number, and Code by name. Convert.ToInt16 throws OverflowException
                // for a value above 32767.
                advertisement.Price.Currency.ID = Convert.ToInt16(getVehicle.PRICECURRENCY);
                // Each code crosses by name: the database value comes as 002's enum, whose name
                // Enum.Parse finds in the ECWS enum (which numbers its members differently). A number
                // 002's enum does not define comes as digits and is not rejected here.
                advertisement.Price.Currency.Code = (ECWS.CurrencyCode)Enum.Parse(typeof(ECWS.CurrencyCode), getVehicle.PRICECURRENCY.ToString());
                advertisement.Price.CurrentWithVAT = getVehicle.CURRENTPRICEWITHDPH;
                advertisement.Price.CurrentWithoutVAT = getVehicle.CURRENTPRICEWITHOUTDPH;
                advertisement.Price.IsPreferredWithoutVAT = getVehicle.PREFERREDPRICEWITHOUTDPH;
                advertisement.Price.VAT = getVehicle.DPH;
                advertisement.Price.ConsumerLending = getVehicle.CONSUMERLENDING;
                advertisement.Price.FinancingNote = getVehicle.FINANCINGNOTE;
                advertisement.Price.FinancingPossibility = new ECWS.FinancingPossibility();
                advertisement.Price.FinancingPossibility.Name = getVehicle.FINANCINGNAME;
                advertisement.Price.FinancingPossibility.ID = Convert.ToInt16(getVehicle.FINANCING);
                // Enum.Parse throws ArgumentException when the name has no member in the ECWS
                // enum. The exception leaves this method and also ends the loop in
                // GetAdvertisementsToXmlExportFile.
                advertisement.Price.FinancingPossibility.Code = (ECWS.FinancingPossibilityCode)Enum.Parse(typeof(ECWS.FinancingPossibilityCode), getVehicle.FINANCING.ToString());
                advertisement.Price.ForDealers = getVehicle.DEALERSPRICE;
                advertisement.Price.IsGood = getVehicle.GOODPRICE;
                advertisement.Price.Leasing = new ECWS.Leasing();
                advertisement.Price.Leasing.Acontation = getVehicle.LEASINGACONTATION;
                advertisement.Price.Leasing.NumberOfPayments = getVehicle.LEASINGCOUNT;
                advertisement.Price.Leasing.Payment = getVehicle.LEASINGVALUE;
                advertisement.Price.Original = getVehicle.ORIGINALPRICE;
                // Status crosses into the ECWS enum the same way as the code lists, by member
                // name.
                advertisement.Status = (ECWS.Status)Enum.Parse(typeof(ECWS.Status), getVehicle.STATUS.ToString());
                advertisement.Valid = getVehicle.VALID;
                advertisement.Vehicle.Body = new ECWS.Body();
                advertisement.Vehicle.Body.Name = getVehicle.BODYNAME;
                advertisement.Vehicle.Body.ID = Convert.ToInt16(getVehicle.BODY);
                advertisement.Vehicle.Body.Code = (ECWS.BodyCode)Enum.Parse(typeof(ECWS.BodyCode), getVehicle.BODY.ToString());
                advertisement.Vehicle.Category = new ECWS.Category();
                advertisement.Vehicle.Category.Name = getVehicle.CATEGORYNAME;
                advertisement.Vehicle.Category.ID = Convert.ToInt16(getVehicle.CATEGORY);
                advertisement.Vehicle.Category.Code = (ECWS.CategoryCode)Enum.Parse(typeof(ECWS.CategoryCode), getVehicle.CATEGORY.ToString());
                advertisement.Vehicle.Color = new ECWS.Color();
                advertisement.Vehicle.Color.Name = getVehicle.COLORNAME;
                advertisement.Vehicle.Color.ID = Convert.ToInt16(getVehicle.COLOR);
                advertisement.Vehicle.Color.Code = (ECWS.ColorCode)Enum.Parse(typeof(ECWS.ColorCode), getVehicle.COLOR.ToString());
                advertisement.Vehicle.CountOfSeats = getVehicle.COUNTOFSEATS;
                advertisement.Vehicle.CountryOfFirstBuy = new ECWS.Country();
                advertisement.Vehicle.CountryOfFirstBuy.Name = getVehicle.COUNTRYOFFIRSTBUYNAME;
                advertisement.Vehicle.CountryOfFirstBuy.ID = Convert.ToInt16(getVehicle.COUNTRYOFFIRSTBUY);
                advertisement.Vehicle.CountryOfFirstBuy.Code = (Alvilix.MivaLiaClient.ECWS.CountryCode)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.CountryCode), getVehicle.COUNTRYOFFIRSTBUY.ToString());
                advertisement.Vehicle.Crashed = getVehicle.CRASHED;
                advertisement.Vehicle.PowerEngine = new Alvilix.MivaLiaClient.ECWS.PowerEngine();
                advertisement.Vehicle.PowerEngine.ValueKw = getVehicle.ENGINEPOWERKW;
                advertisement.Vehicle.PowerEngine.ValuePs = getVehicle.ENGINEPOWERPS;
                advertisement.Vehicle.EvidenceID = getVehicle.EVIDENCEID;
                advertisement.Vehicle.FirstOwner = getVehicle.FIRSTOWNER;
                advertisement.Vehicle.Start = getVehicle.DATEOFSTART;
                advertisement.Vehicle.Fuel = new Alvilix.MivaLiaClient.ECWS.Fuel();
                advertisement.Vehicle.Fuel.Name = getVehicle.FUELNAME;
                advertisement.Vehicle.Fuel.ID = Convert.ToInt16(getVehicle.FUEL);
                advertisement.Vehicle.Fuel.Code = (Alvilix.MivaLiaClient.ECWS.FuelCode)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.FuelCode), getVehicle.FUEL.ToString());
                advertisement.Vehicle.HasServiceBook = getVehicle.SERVICEBOOK;
                advertisement.Vehicle.Kind = new Alvilix.MivaLiaClient.ECWS.Kind();
                advertisement.Vehicle.Kind.Name = getVehicle.KINDNAME;
                advertisement.Vehicle.Kind.ID = Convert.ToInt16(getVehicle.KIND);
                advertisement.Vehicle.Kind.Code = (Alvilix.MivaLiaClient.ECWS.KindCode)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.KindCode), getVehicle.KIND.ToString());
                advertisement.Vehicle.Manufacture = new Alvilix.MivaLiaClient.ECWS.Manufacturer();
                advertisement.Vehicle.Manufacture.Name = getVehicle.MANUFACTURENAME;
                advertisement.Vehicle.Manufacture.ID = getVehicle.MANUFACTURE;
                advertisement.Vehicle.ManufacturerUserDefined = getVehicle.MANUFACTURERUSERDEFINED;
                advertisement.Vehicle.MetalicColor = getVehicle.METALIC;
                advertisement.Vehicle.Model = new Alvilix.MivaLiaClient.ECWS.Model();
                advertisement.Vehicle.Model.Name = getVehicle.MODELNAME;
                advertisement.Vehicle.Model.ID = getVehicle.MODEL;
                advertisement.Vehicle.ModelSpecific = getVehicle.MODELSPECIFIC;
                advertisement.Vehicle.ModelUserDefined = getVehicle.MODELUSERDEFINED;
                advertisement.Vehicle.Note = getVehicle.NOTE;
                advertisement.Vehicle.SpecialColor = getVehicle.SPECIALCOLOR;
                advertisement.Vehicle.Start = getVehicle.DATEOFSTART;
                advertisement.Vehicle.State = new Alvilix.MivaLiaClient.ECWS.State();
                advertisement.Vehicle.State.Name = getVehicle.STATENAME;
                advertisement.Vehicle.State.ID = Convert.ToInt16(getVehicle.STATE);
                advertisement.Vehicle.State.Code = (Alvilix.MivaLiaClient.ECWS.StateCode)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.StateCode), getVehicle.STATE.ToString());
                advertisement.Vehicle.STKLimitation = getVehicle.STK;
                advertisement.Vehicle.SweptVolume = getVehicle.SWEPTVOLUME;
                advertisement.Vehicle.Tachometer = new Alvilix.MivaLiaClient.ECWS.Tachometer();
                advertisement.Vehicle.Tachometer.Unit = new Alvilix.MivaLiaClient.ECWS.DistanceUnit();
                advertisement.Vehicle.Tachometer.Unit.Name = getVehicle.DISTANCEUNITNAME;
                advertisement.Vehicle.Tachometer.Unit.ID = Convert.ToInt16(getVehicle.DISTANECEUNIT);
                advertisement.Vehicle.Tachometer.Unit.Code = (Alvilix.MivaLiaClient.ECWS.DistanceUnitCode)Enum.Parse(typeof(Alvilix.MivaLiaClient.ECWS.DistanceUnitCode), getVehicle.DISTANECEUNIT.ToString()); 
                advertisement.Vehicle.Tachometer.Value = getVehicle.TACHOMETER;
                advertisement.Vehicle.VIN = getVehicle.VIN;
                advertisement.Vehicle.YearOfMade = getVehicle.YEAROFMADE;


                // Door count and weights are read for every vehicle, but each is assigned only to
                // the subtypes that have that property. Motorbike gets none of them, and
                // Truck gets tonnage but no total weight.
                countOfDoors = getVehicle.COUNTOFDOORS;
                tonage = getVehicle.TONAGE;
                totalWeight = getVehicle.TOTALWEIGHT;
                // Each as cast names the type created in the first switch for the same kind, so it
                // finds the object made there.
                switch (getVehicle.KIND)
                {
                    case SelraLin.KindCode.Bus:
                        (advertisement.Vehicle as ECWS.Bus).CountOfDoors = countOfDoors;
                        break;
                    case SelraLin.KindCode.Car:
                        (advertisement.Vehicle as ECWS.Car).CountOfDoors = countOfDoors;
                        break;
                    case SelraLin.KindCode.Caravan:
                        (advertisement.Vehicle as ECWS.Caravan).CountOfDoors = countOfDoors;
                        break;
                    case SelraLin.KindCode.CarTrailer:
                        (advertisement.Vehicle as ECWS.CarTrailer).Tonnage = tonage;
                        (advertisement.Vehicle as ECWS.CarTrailer).TotalWeight = totalWeight;
                        break;
                    case SelraLin.KindCode.TruckTrailer:
                        (advertisement.Vehicle as ECWS.TruckTrailer).Tonnage = tonage;
                        (advertisement.Vehicle as ECWS.TruckTrailer).TotalWeight = totalWeight;
                        break;
                    case SelraLin.KindCode.SemiTrailer:
                        (advertisement.Vehicle as ECWS.SemiTrailer).Tonnage = tonage;
                        (advertisement.Vehicle as ECWS.SemiTrailer).TotalWeight = totalWeight;
                        break;
                    case SelraLin.KindCode.HouseCar:
                        (advertisement.Vehicle as ECWS.HouseCar).CountOfDoors = countOfDoors;
                        break;
                    case SelraLin.KindCode.LandRover:
                        (advertisement.Vehicle as ECWS.LandRover).CountOfDoors = countOfDoors;
                        break;
                    case SelraLin.KindCode.Machine:
                        (advertisement.Vehicle as ECWS.Machine).CountOfDoors = countOfDoors;
                        break;                    
                    case SelraLin.KindCode.Truck:
                        (advertisement.Vehicle as ECWS.Truck).Tonnage = tonage;
                        break;
                    case SelraLin.KindCode.UsefulCar:
                        (advertisement.Vehicle as ECWS.UsefulCar).CountOfDoors = countOfDoors;
                        break;
                }

            }

            // Equipment arrives as ID and name pairs. The array length equals the row count, so a
            // vehicle without equipment gets an empty array.
            using (ECDatabase.DbGETEQUIPMENTBYVEHICLE getEquipment = new ECDatabase.DbGETEQUIPMENTBYVEHICLE(Program.DBConnectionParameters))
            {
                getEquipment.VEHICLE = aID;
                System.Data.DataTable dtEquipment = getEquipment.ExecuteDataTable();
                advertisement.Vehicle.Equipment = new Alvilix.MivaLiaClient.ECWS.Equipment[dtEquipment.Rows.Count];
                for (int i = 0; i < dtEquipment.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtEquipment.Rows[i];
                    Alvilix.MivaLiaClient.ECWS.Equipment equipment = new Alvilix.MivaLiaClient.ECWS.Equipment();
                    equipment.ID = Convert.ToInt32(dr["ID"]);
                    equipment.Name = dr["NAME"].ToString();
                    advertisement.Vehicle.Equipment[i] = equipment;
                }
            }


            using (ECDatabase.DbGETPHOTOSBYVEHICLE getPhoto = new ECDatabase.DbGETPHOTOSBYVEHICLE(Program.DBConnectionParameters))
            {
                getPhoto.VEHICLE = aID;
                // The filter is inverted: asking for all files sends TOEXPORT false, and asking
                // for a subset sends true. Which rows each value returns is decided by the query.
                getPhoto.TOEXPORT = !aIncludeAllPhotosAndVideos;
                System.Data.DataTable dtPhoto = getPhoto.ExecuteDataTable();
                advertisement.Photos = new Alvilix.MivaLiaClient.ECWS.Photo[dtPhoto.Rows.Count];
                for (int i = 0; i < dtPhoto.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtPhoto.Rows[i];
                    Alvilix.MivaLiaClient.ECWS.Photo photo = new Alvilix.MivaLiaClient.ECWS.Photo();
                    photo.ID = Convert.ToInt32(dr["ID"]);
                    photo.FileName = dr["FILENAME"].ToString();
                    // Ord is always 0 here, so the photos' order is only the row order of the
                    // table.
                    photo.Ord = 0;
                    photo.Comment = dr["COMMENT"].ToString();
                    advertisement.Photos[i] = photo;
                }
            }

            using (ECDatabase.DbGETVIDEOSBYVEHICLE getVideo = new ECDatabase.DbGETVIDEOSBYVEHICLE(Program.DBConnectionParameters))
            {
                getVideo.VEHICLE = aID;
                // Videos use the same inverted filter as photos.
                getVideo.TOEXPORT = !aIncludeAllPhotosAndVideos;
                System.Data.DataTable dtVideo = getVideo.ExecuteDataTable();
                advertisement.Videos = new ECWS.Video[dtVideo.Rows.Count];
                for (int i = 0; i < dtVideo.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dtVideo.Rows[i];
                    Alvilix.MivaLiaClient.ECWS.Video video = new Alvilix.MivaLiaClient.ECWS.Video();
                    video.ID = Convert.ToInt32(dr["ID"]);
                    video.FileName = dr["FILENAME"].ToString();
                    // Ord is always 0 for videos as well, so the table's row order is their only
                    // order.
                    video.Ord = 0;
                    video.Comment = dr["COMMENT"].ToString();
                    advertisement.Videos[i] = video;
                }
            }

            return advertisement;
        }
        #endregion

        #region GetPhones()
        /// <summary>
        /// Joins the company's phone numbers with semicolons. Rows 111 and 222 give 111;222; and
        /// then 111;222 after the trim. No rows give an empty string.
        /// </summary>
        public static string GetPhonesFromDB(int aCompanyID)
        {
            string phones = string.Empty;
            using (ECDatabase.DbGETPHONES getPhones = new ECDatabase.DbGETPHONES(Program.DBConnectionParameters))
            {
                getPhones.IDCOMPANY = aCompanyID;
                foreach (System.Data.DataRow dr in getPhones.ExecuteDataTable().Rows)
                {
                    phones += string.Format("{0};", dr["PHONE"].ToString());
                }
            }

            if (!string.IsNullOrEmpty(phones))
            {
                // TrimEnd strips every trailing semicolon, so empty last values vanish too: rows a
                // and an empty one give a;; and then a.
                phones = phones.TrimEnd(';');
            }

            return phones;
        }
        #endregion

        #region GetEMails()
        /// <summary>
        /// Same joining as GetPhonesFromDB, over the EMAIL column of the company's e-mail rows.
        /// </summary>
        public static string GetEmailsFromDB(int aCompanyID)
        {
            String Emails = string.Empty;
            using (ECDatabase.DbGETEMAILS getEmails = new ECDatabase.DbGETEMAILS(Program.DBConnectionParameters))
            {
                getEmails.IDCOMPANY = aCompanyID;
                foreach (System.Data.DataRow dr in getEmails.ExecuteDataTable().Rows)
                {
                    Emails += string.Format("{0};", dr["EMAIL"].ToString());
                }
            }

            if (!string.IsNullOrEmpty(Emails))
            {
                Emails = Emails.TrimEnd(';');
            }

            return Emails;
        }
        #endregion

        #region GetFaxes()
        /// <summary>
        /// Same joining as GetPhonesFromDB, over the FAX column of the company's fax rows.
        /// </summary>
        public static string GetFaxesFromDB(int aCompanyID)
        {
            string Faxes = string.Empty;
            using (ECDatabase.DbGETFAXES getFaxes = new ECDatabase.DbGETFAXES(Program.DBConnectionParameters))
            {
                getFaxes.IDCOMPANY = aCompanyID;
                foreach (System.Data.DataRow dr in getFaxes.ExecuteDataTable().Rows)
                {
                    Faxes += string.Format("{0};", dr["FAX"].ToString());
                }
            }

            if (!string.IsNullOrEmpty(Faxes))
            {
                Faxes = Faxes.TrimEnd(';');
            }

            return Faxes;
        }
        #endregion
    }
}
