namespace Alvilix.Common
{
    using System;
    using System.Reflection;
    using System.Net;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Drawing.Drawing2D;
    using System.Net.Mail;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;
    using System.Diagnostics;
    using System.Management;
    
    /// <summary>
    /// Utilities class.
    /// </summary>
    public static class ASUtils 
    {
        /// <summary>
        /// Mime type jepg pictures.
        /// </summary>
        public const string MimeTypeJPG = "image/jpeg";
        /// <summary>
        /// Mime type BMP pictures.
        /// </summary>
        public const string MimeTypeBMP = "image/bmp";
        /// <summary>
        /// Mime type TIFF pictures.
        /// </summary>
        public const string MimeTypeTIFF = "image/tiff";
        /// <summary>
        /// Mime type GIF pictures.
        /// </summary>
        public const string MimeTypeGIF = "image/gif";
        /// <summary>
        /// Mime type PNG pictures.
        /// </summary>
        public const string MimeTypePNG = "image/png";
        /// <summary>
        /// Mime type WMF pictures.
        /// </summary>
        public const string MimeTypeWMF = "image/wmf";
        /// <summary>
        /// Mime type EMF pictures.
        /// </summary>
        public const string MimeTypeEMF = "image/emf";
        #region Public metods

        /// <summary>
        /// Return name of page.
        /// </summary>
        /// <param name="path">address of page</param>
        /// <returns>name of page</returns>
        public static string CurrentDocument(string path)
        {
            // An empty path returns an empty string; a null path throws here.
            if (path.Length > 0)
            {
                // Takes everything after the last slash; with no slash LastIndexOf gives -1, so
                // nameStart is 0 and the whole path is returned.
                int nameStart = path.LastIndexOf('/') + 1;
                // A path ending in '/' leaves nothing after the slash, so it falls through to the
                // empty result.
                if (nameStart < path.Length)
                {
                    return path.Substring(nameStart);
                }
            }
            return string.Empty;
        }
            
            /// <summary>
            /// Gets the check boxes coll.
            /// </summary>
            /// <param name="aCC">A CC.</param>
            /// <param name="aCheckBoxesCollection">A check boxes collection. A list, because adding to a
            /// ControlCollection would move each check box out of the page tree being walked.</param>
            public static void GetCheckBoxesColl(System.Web.UI.ControlCollection aCC, ref System.Collections.Generic.List<System.Web.UI.WebControls.CheckBox> aCheckBoxesCollection) 
            {
                System.Web.UI.WebControls.CheckBox tmpCB;
                // Walks the whole control tree depth first, so check boxes nested in panels or
                // templates are found too.
                foreach (System.Web.UI.Control aControl in aCC) {
                    // Only check boxes whose ID starts with "cbx" are collected; a control with a
                    // null ID would throw on StartsWith.
                    if ((aControl is System.Web.UI.WebControls.CheckBox) && (aControl.ID.StartsWith("cbx")))
                    {
                        tmpCB = (aControl as System.Web.UI.WebControls.CheckBox);
                        // Overwrites the visible text with the client ID as a side effect on every
                        // matched check box.
                        tmpCB.Text = tmpCB.ClientID;
                        aCheckBoxesCollection.Add(tmpCB);
                    }
                    // Recursion also descends into matched check boxes, since their child
                    // collection is walked like any other.
                    GetCheckBoxesColl(aControl.Controls, ref aCheckBoxesCollection);
                }
            }
            
            /// <summary>
            /// Gets the drive from mask.
            /// </summary>
            /// <param name="aMask">A mask.</param>
            /// <returns></returns>
            public static string GetDriveFromMask(this int aMask)
            {
                // Bit 0 maps to 'A' (65), bit 1 to 'B', and so on; the lowest set bit wins, e.g.
                // mask 0x4 gives "C".
                int i = 0;
                // A zero mask skips the loop and returns "?"; with the sign bit alone set, the
                // arithmetic shift keeps the mask at -1, so bit 0 then reads as set.
                while(aMask != 0)
                {
                    if ((aMask & 0x1) == 0x1)
                    {
                        return Convert.ToChar(i + 65).ToString();
                    }
                    else
                    {
                        i++;
                        aMask >>= 1;
                    }
                }
                return "?";
            }
            
            /// <summary>
            /// Gets the selected combo item value.
            /// </summary>
            /// <param name="aComboBox">A combo box.</param>
            /// <returns></returns>
            public static int GetSelectedComboItemValue(ComboBox aComboBox)
            {
                // Returns -1 when nothing is selected, so -1 must not be a real item value.
                if (aComboBox.SelectedItem != null)
                {
                    // Assumes every item is a ComboBoxItem; any other item type yields null and
                    // throws here.
                    return (aComboBox.SelectedItem as ComboBoxItem).Value;
                }
                return -1;
            }
            
            /// <summary>
            /// Gets the selected combo item.
            /// </summary>
            /// <param name="aComboBox">A combo box.</param>
            /// <returns></returns>
            public static TEnum GetSelectedComboItem<TEnum>(this ComboBox aComboBox)
            {
                if (aComboBox.SelectedItem != null)
                {
                    return (TEnum)Enum.ToObject(typeof(TEnum), (aComboBox.SelectedItem as ComboBoxItem).Value);
                }
                // With no selection the enum member with value 0 is returned, whether or not the
                // enum defines one.
                return (TEnum)Enum.ToObject(typeof(TEnum), 0);
            }
            
            /// <summary>
            /// Gets the selected combo item text.
            /// </summary>
            /// <param name="aComboBox">A combo box.</param>
            /// <returns></returns>
            public static string GetSelectedComboItemText(ComboBox aComboBox)
            {
                // Unlike the value getters this has no null check, so it throws when nothing is
                // selected.
                return (aComboBox.SelectedItem as ComboBoxItem).Text;
            }
            
            /// <summary>
            /// Fills the combo box.
            /// </summary>
            /// <param name="aComboBox">A combo box.</param>
            /// <param name="aData">The data to fill.</param>
            /// <param name="aSelectedItem"> selected item.</param>
            /// <param name="aSelect"> A select.</param>
            public static void FillComboBox(ComboBox aComboBox, DataTable aData, int aSelectedItem, bool aSelect)
            {
                // Clears first, so the list always mirrors the table; rows need
                // integer-convertible "ID" and a "NAME" column.
                aComboBox.Items.Clear();
                ComboBoxItem item;
                foreach (DataRow row in aData.Rows)
                {
                    item = new ComboBoxItem(Convert.ToInt32(row["ID"]), row["NAME"].ToString());
                    aComboBox.Items.Add(item);
                    // When IDs repeat, the last matching row ends up selected.
                    if (aSelect && item.Value == aSelectedItem)
                    {
                        aComboBox.SelectedItem = item;
                    }
                }
            }
            
            /// <summary>
            /// Fills the combo box from the rows' "ID" and the text column named by valueMember, which the
            /// item's Tag keeps too; an optional empty first row carries emptyComboMemberValue.
            /// </summary>
            public static void FillComboBox(this ComboBox aComboBox, DataTable aData, int emptyComboMemberValue = -1, bool addEmptyRow = false, string valueMember = "NAME")
            {
                aComboBox.Items.Clear();
                if (addEmptyRow)
                    aComboBox.Items.Add(new ComboBoxItem(emptyComboMemberValue, string.Empty) { Tag = string.Empty });
                foreach (DataRow row in aData.Rows)
                    aComboBox.Items.Add(new ComboBoxItem(Convert.ToInt32(row["ID"]), row[valueMember].ToString()) { Tag = row[valueMember].ToString() });
            }

            /// <summary>
            /// Milliseconds since 1970-01-01 UTC.
            /// </summary>
            public static long ToUnixTime(DateTime aDateTime)
            {
                return (long)(aDateTime.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            }

            /// <summary>
            /// Fills the combo box.
            /// </summary>
            /// <typeparam name="TEnum">The type of the enum.</typeparam>
            /// <param name="aComboBox">A combo box.</param>
            /// <param name="aData">The data to fill.</param>
            /// <param name="aSelectedItem"> selected item.</param>
            /// <param name="aSelect"> A select.</param>
            public static void FillComboBox<TEnum>(ComboBox aComboBox, DataTable aData, TEnum aSelectedItem, bool aSelect)
            {
                // Converts the enum to its integer value and passes it to the int overload below,
                // which labels rows with enum names.
                FillComboBox<TEnum>(aComboBox, aData, Convert.ToInt32(aSelectedItem), aSelect);
            }
            
            /// <summary>
            /// Fills the combo box.
            /// </summary>
            /// <typeparam name="TEnum">The type of the enum.</typeparam>
            /// <param name="aComboBox">A combo box.</param>
            /// <param name="aData">The data to fill.</param>
            /// <param name="aSelectedItem"> selected item.</param>
            /// <param name="aSelect"> A select.</param>
            public static void FillComboBox<TEnum>(ComboBox aComboBox, DataTable aData, int aSelectedItem, bool aSelect)
            {
                aComboBox.Items.Clear();
                ComboBoxItem item;
                int tmpRowValue;
                string tmpRowText, tmpEnumName;
                foreach (DataRow row in aData.Rows)
                {
                    tmpRowValue = Convert.ToInt32(row["ID"]);
                    tmpRowText = row["NAME"].ToString();
                    // An ID with no matching enum member prints as the bare number, e.g. "Draft
                    // [7]".
                    tmpEnumName = ((TEnum)Enum.ToObject(typeof(TEnum), tmpRowValue)).ToString();
                    // Shows as "NAME [EnumMember]"; the value stays the raw ID.
                    item = new ComboBoxItem(tmpRowValue, string.Format("{0} [{1}]", tmpRowText, tmpEnumName));
                    aComboBox.Items.Add(item);
                    if (aSelect && item.Value == aSelectedItem)
                    {
                        aComboBox.SelectedItem = item;
                    }
                }
            }
            
            /// <summary>
            /// Selects the combo box item.
            /// </summary>
            /// <param name="aItem">A item.</param>
            /// <param name="aComboBox">A combo box.</param>
            public static void SelectComboBoxItem(Enum aItem, ComboBox aComboBox)
            {
                foreach (object itemObj in aComboBox.Items)
                {
                    // Stops at the first item with a matching value; with no match the current
                    // selection is left unchanged.
                    if ((itemObj as ComboBoxItem).Value == Convert.ToInt32(aItem))
                    {
                        aComboBox.SelectedItem = itemObj;
                        return;
                    }
                }
            }
            
            /// <summary>
            /// Selects the combo box item.
            /// </summary>
            /// <param name="aID">A ID.</param>
            /// <param name="aComboBox">A combo box.</param>
            public static void SelectComboBoxItem(int aID, ComboBox aComboBox)
            {
                foreach (object itemObj in aComboBox.Items)
                {
                    if ((itemObj as ComboBoxItem).Value == aID)
                    {
                        aComboBox.SelectedItem = itemObj;
                        return;
                    }
                }
            }
            
            /// <summary>
            /// Gets the resource string with CR.
            /// </summary>
            /// <param name="aResourceString">A resource string.</param>
            /// <returns></returns>
            public static string GetResourceStringWithCR(this string aResourceString)
            {
                // Turns the two-character literal sequence backslash-n stored in resources into a
                // real line break.
                return aResourceString.Replace(@"\n", "\n");
            }
            
            /// <summary>
            /// Waits the specified miliseconds.
            /// </summary>
            /// <param name="Miliseconds"> miliseconds.</param>
            /// 
            public static void Wait(int Miliseconds)
            {
                // Busy-waits on the tick counter, keeping the thread busy and the UI unresponsive
                // for the whole interval.
                int now = Environment.TickCount;
                // TickCount wraps about every 24.9 days; near the wrap the sum can overflow and
                // the wait may end early or run much longer.
                int stop = now + Miliseconds;
                int now2 = Environment.TickCount;
                while (stop >= now2)
                {
                    now2 = Environment.TickCount;
                }
            }
            
            /// <summary>
            /// Gets the application version date time.
            /// </summary>
            /// <param name="version">The version.</param>
            /// <returns></returns>
            public static DateTime GetApplicationVersionDateTime(Version version)
            {
                // Decodes the default build/revision scheme: Build is days since 1 Jan 2000,
                // Revision is seconds since midnight divided by 2.
                DateTime appBuildDate = new DateTime(2000, 1, 1);
                if (version == null)
                    version = Assembly.GetExecutingAssembly().GetName().Version;
                //For file date and time
                appBuildDate = appBuildDate.AddDays(version.Build).AddSeconds(version.Revision*2);
                // Adds one hour when the computed time falls in daylight saving, so the result
                // reads as local summer time.
                if (TimeZone.IsDaylightSavingTime(appBuildDate, TimeZone.CurrentTimeZone.GetDaylightChanges(appBuildDate.Year)))
                    appBuildDate = appBuildDate.AddHours(1);
                return appBuildDate;
            }
            
            /// <summary>
            /// Gets the IP addresses of local machine.
            /// </summary>
            /// <returns></returns>
            public static string GetIPAddressesOfLocalMachine()
            {
                string returnStr = String.Empty;
                // Lists every address DNS returns for the host name, IPv6 included, in DNS order.
                IPAddress[] addr = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                for (int i = 0; i < addr.Length; i++)
                {
                    // Builds "IP#0=a, IP#1=b, " with a trailing separator; an empty list gives an
                    // empty string.
                    returnStr += String.Format("IP#{0}={1}, ", i, addr[i]);
                }
                return returnStr;
            }
            
            /// <summary>
            /// Gets the first IP address of local machine.
            /// </summary>
            /// <returns></returns>
            public static IPAddress GetFirstIPAddressOfLocalMachine()
            {
                string ipAddressesStr = GetIPAddressesOfLocalMachine();
                // Relies on the exact "IP#n=" prefix format from the method above.
                string[] ipAddresses = ipAddressesStr.Split(',');
                // Skipping 5 characters drops "IP#0="; the fixed offset only fits single-digit
                // indexes, and an empty address list makes the parse throw.
                return IPAddress.Parse(ipAddresses[0].Substring(5, ipAddresses[0].Length - 5));
            }
            
            /// <summary>
            /// Gets the MAC address.
            /// </summary>
            /// <returns></returns>
            public static string GetMACAddress()
            {
                string macAddresses = string.Empty;
                using (ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                {
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            // Keeps the first IP-enabled adapter's MAC but still disposes every
                            // object it enumerates.
                            if (macAddresses == string.Empty)
                            {
                                if ((bool)mo["IPEnabled"] == true)
                                {
                                    macAddresses = mo["MacAddress"].ToString();
                                }
                            }
                            mo.Dispose();
                        }
                    }
                }
                return macAddresses;
            }
            
            /// <summary>
            /// Determines whether [is another instance of application].
            /// </summary>
            /// <param name="aApplicationCaption">The application caption.</param>
            /// <returns>
            /// 	<c>true</c> if [is another instance of application] [the specified application caption]; otherwise, <c>false</c>.
            /// </returns>
            public static bool ExistAnotherInstanceOfApplication(string aApplicationCaption)
            {
                // Looks for any top-level window with this exact caption, so another program using
                // the same title also counts.
                IntPtr windowHandle = Win32.FindWindow(null, aApplicationCaption);
                if (windowHandle == IntPtr.Zero)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            #region Image

            /// <summary>
            /// Resizes the image.
            /// </summary>
            /// <param name="aOriginalImage">A original image.</param>
            /// <param name="aNewSize">New size.</param>
            /// <param name="aCompression">A compression.</param>
            /// <param name="aReturnedImageFormat">A returned image format.</param>
            /// <param name="aSaveFileFullName">Full name of the A save file.</param>
            /// <returns></returns>
            public static Image ResizeImage(Image aOriginalImage, Size aNewSize, int aCompression, ImageFormat aReturnedImageFormat, string aSaveFileFullName)
            {
                // The new bitmap copies the source pixel format; indexed formats cannot give a
                // Graphics object and throw here.
                Bitmap resizedbitMap = new Bitmap(aNewSize.Width, aNewSize.Height, aOriginalImage.PixelFormat);
                Graphics graphic = Graphics.FromImage(resizedbitMap);
                graphic.CompositingQuality = CompositingQuality.HighQuality;
                // Set the SmoothingMode to AntiAlias for smoothed images. 
                graphic.SmoothingMode = SmoothingMode.HighQuality;
                // Set the InterpolationMode to HighQualityBicubic so downsized  
                // images have the best possible appearance. 
                graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Stretches to the exact target size, so the aspect ratio is not kept.
                Rectangle newRectangle = new Rectangle(0, 0, aNewSize.Width, aNewSize.Height);
                // Use DrawImage to paint the original image on the new surface. 
                // This will effectively resize the original image. 
                graphic.DrawImage(aOriginalImage, newRectangle);
                graphic.Dispose();
                //Return the new image
                MemoryStream stream = new MemoryStream();
                // Formats not in the MIME table give an empty MIME type and a null encoder.
                ImageCodecInfo imageEncoder = GetEncoderInfo(GetMimeTypeFromImageFormat(aReturnedImageFormat));
                EncoderParameters encoderParameters = new EncoderParameters(1);
                // For JPEG the quality value is 0 to 100, higher meaning less compression.
                encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, aCompression);
                // Encoded to memory first so the bitmap can be disposed and a fresh, independent
                // image returned.
                resizedbitMap.Save(stream, imageEncoder, encoderParameters);
                if (!string.IsNullOrEmpty(aSaveFileFullName))
                {
                    try
                    {
                        resizedbitMap.Save(aSaveFileFullName, imageEncoder, encoderParameters);
                    }
                    catch
                    {
                        throw;
                    }
                }
                resizedbitMap.Dispose();
                // The stream stays open because the image read from it needs it for its whole
                // life.
                Image returnImage = Image.FromStream(stream);
                return returnImage;
            }

            /// <summary>
            /// Resizes the image.
            /// </summary>
            /// <param name="aOriginalImage">A original image.</param>
            /// <param name="aNewSize">New size.</param>
            /// <param name="aCompression">A compression.</param>
            /// <param name="aReturnedImageFormat">A returned image format.</param>
            /// <returns></returns>
            public static Image ResizeImage(Image aOriginalImage, Size aNewSize, int aCompression, ImageFormat aReturnedImageFormat)
            {
                return ResizeImage(aOriginalImage, aNewSize, aCompression, aReturnedImageFormat, null);
            }

            /// <summary>
            /// Gets the type of the mime.
            /// </summary>
            /// <param name="aImageFormat">A image format.</param>
            /// <returns></returns>
            public static string GetMimeTypeFromImageFormat(ImageFormat aImageFormat)
            {
                // ImageFormat compares by format GUID, so equal formats from different instances
                // match.
                if (aImageFormat == ImageFormat.Jpeg)
                {
                    return MimeTypeJPG;
                }
                else if (aImageFormat == ImageFormat.Bmp)
                {
                    return MimeTypeBMP;
                }
                else if (aImageFormat == ImageFormat.Tiff)
                {
                    return MimeTypeTIFF;
                }
                else if (aImageFormat == ImageFormat.Gif)
                {
                    return MimeTypeGIF;
                }
                else if (aImageFormat == ImageFormat.Png)
                {
                    return MimeTypePNG;
                }
                else if (aImageFormat == ImageFormat.Wmf)
                {
                    return MimeTypeWMF;
                }
                else if (aImageFormat == ImageFormat.Emf)
                {
                    return MimeTypeEMF;
                }
                return string.Empty;
            }
            
            /// <summary>
            /// Gets the encoder info.
            /// </summary>
            /// <param name="aMimeType"> mime type.</param>
            /// <returns></returns>
            private static ImageCodecInfo GetEncoderInfo(String aMimeType)
            {
                int j;
                ImageCodecInfo[] encoders;
                encoders = ImageCodecInfo.GetImageEncoders();
                for (j = 0; j < encoders.Length; ++j)
                {
                    // Returns the first encoder whose MIME type matches exactly; null when none
                    // does.
                    if (encoders[j].MimeType == aMimeType)
                        return encoders[j];
                }
                return null;
            }

			/// <summary>
			/// Create a cursor from a bitmap, 
			/// and specify the active spot for the cursor. 
			/// </summary>
			/// <param name="bmp">bitmap</param>
			/// <param name="xHotSpot">The X position of the cursor's hot 
			/// spot. </param>
			/// <param name="yHotSpot">The Y position of the cursor's hot 
			/// spot. </param>
			/// <returns>Cursor.</returns>
            public static System.Windows.Forms.Cursor CreateCursor(Bitmap bmp, int xHotSpot, int yHotSpot)
            {
                // GetHicon builds a new native icon whose handle is reused only to read its
                // bitmaps.
                IntPtr ptr = bmp.GetHicon();
                Win32.IconInfo tmp = new Win32.IconInfo();
                // Copies the icon's mask and color bitmaps so a new cursor can be built from them
                // with a new hot spot.
                Win32.GetIconInfo(ptr, ref tmp);
                tmp.xHotspot = xHotSpot;
                tmp.yHotspot = yHotSpot;
                // fIcon false makes CreateIconIndirect build a cursor, which is what lets the hot
                // spot take effect.
                tmp.fIcon = false;
                ptr = Win32.CreateIconIndirect(ref tmp);
                return new Cursor(ptr);
            }
            
            /// <summary>
            /// Colors the random.
            /// </summary>
            /// <returns></returns>
            public static Color GetRandomColor()
            {
                // A new Random per call is seeded from the clock, so calls in quick succession can
                // return the same color.
                Random randomGen = new Random();
                // Next(255) returns 0 to 254, so full intensity 255 never occurs.
                int red = randomGen.Next(255);
                int blue = randomGen.Next(255);
                int green = randomGen.Next(255);
                Color randomColor;
                // The second argument of FromArgb is green and the third blue, so the blue and
                // green values swap channels.
                randomColor = Color.FromArgb(red, blue, green);
                return randomColor;
            }
            
            /// <summary>
            /// Gets the new layer legend image.
            /// </summary>
            /// <param name="aBackColor">Color of the A back.</param>
            /// <param name="aSize">Size of the A.</param>
            /// <returns></returns>
            public static Image GetNewLayerLegendImage(Color aBackColor, Size aSize)
            {
                // The back color argument is not used; the image always starts white.
                Bitmap imgLegend = new Bitmap(aSize.Width, aSize.Height);
                Graphics g = Graphics.FromImage(imgLegend);
                g.SmoothingMode = SmoothingMode.None;
                g.Clear(Color.White);
                return imgLegend;
            }
            
            /// <summary>
            /// Creates the line image.
            /// </summary>
            /// <param name="aColor">Color of the a.</param>
            /// <param name="aBackColor">Color of the A back.</param>
            /// <param name="aSize">Size of the A.</param>
            /// <returns></returns>
            public static Image CreateLineImage(Color aColor, Color aBackColor, Size aSize)
            {
                Image imgLegend = GetNewLayerLegendImage(aBackColor, aSize);
                using (Pen p = new Pen(aColor, 2)) {
                    Graphics g = Graphics.FromImage(imgLegend);
                    //Line in middle of image 22px height
                    g.DrawLine(p, new Point(0, 11), new Point(30, 11));
                }
                return imgLegend;
            }
            
             /// <summary>
            /// Creates the point image.
            /// </summary>
            /// <param name="aColor">Color of the a.</param>
            /// <param name="aBackColor">Color of the A back.</param>
            /// <param name="aSize">Size of the A.</param>
            /// <returns></returns>
            public static Image CreatePointImage(Color aColor, Color aBackColor, Size aSize)
            {
                Image imgLegend = GetNewLayerLegendImage(aBackColor, aSize);
                using (Brush b = new SolidBrush(aColor)) {
                    Graphics g = Graphics.FromImage(imgLegend);
                    // Fixed 10 by 9 ellipse placed for a small legend icon; it does not follow the
                    // requested size.
                    g.FillEllipse(b, new Rectangle(9, 6, 10, 9));
                }
                return imgLegend;
            }
      
            /// <summary>
            /// Creates the polygon image.
            /// </summary>
            /// <param name="aColor">Color of the a.</param>
            /// <param name="aBackColor">Color of the A back.</param>
            /// <param name="aSize">Size of the A.</param>
            /// <returns></returns>
            public static Image CreatePolygonImage(Color aColor, Color aBackColor, Size aSize)
            {
                // Width and height are reduced by one so the 1-pixel outline stays inside the
                // bitmap.
                Rectangle r = new Rectangle(0, 0, aSize.Width - 1, aSize.Height - 1);
                Image imgLegend = GetNewLayerLegendImage(aBackColor, aSize);
                Graphics g = Graphics.FromImage(imgLegend);
                g.DrawRectangle(new Pen(aColor), r);
                return imgLegend;
            }

            /// <summary>
            /// Creates the filled polygon image.
            /// </summary>
            /// <param name="aFillColor">Color of the a fill.</param>
            /// <param name="aBorderColor">Color of the a border.</param>
            /// <param name="aBorderWidth">Width of the a border.</param>
            /// <param name="aSize">Size of the A.</param>
            /// <returns></returns>
            public static Image CreateFilledPolygonImage(Color aFillColor, Color aBorderColor, int aBorderWidth, Size aSize)
            {
                // Insets by half the border width so the centred pen stroke stays inside the
                // image; e.g. width 4 on 20x20 gives (2,2,16,16).
                Rectangle r = new Rectangle(aBorderWidth / 2, aBorderWidth / 2, aSize.Width - aBorderWidth, aSize.Height - aBorderWidth);
                Image imgLegend = GetNewLayerLegendImage(aFillColor, aSize);

                using (Brush b = new SolidBrush(aFillColor))
                {
                    Graphics g = Graphics.FromImage(imgLegend);
                    // Fill comes before the border so the border stroke covers the fill edge.
                    g.FillRectangle(b, r);
                }
                Graphics g2 = Graphics.FromImage(imgLegend);
                g2.DrawRectangle(new Pen(aBorderColor, aBorderWidth), r);
                return imgLegend;
            }
            #endregion
            #region ArrayOperations
            /// <summary>
            /// Determines whether [is in array] [the specified arr].
            /// </summary>
            /// <param name="array">The arr.</param>
            /// <param name="str">The STR.</param>
            /// <returns>
            /// 	<c>true</c> if [is in array] [the specified arr]; otherwise, <c>false</c>.
            /// </returns>
            public static bool InArray(Array array, string str)
            {
                // Throws InvalidCastException if any element is not a string; a null str matches a
                // null element.
                foreach (string strVal in array)
                {
                    if (strVal == str)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Determines whether [is in array] [the specified arr].
            /// </summary>
            /// <param name="array">The arr.</param>
            /// <param name="intItem">The int item.</param>
            /// <returns>
            /// 	<c>true</c> if [is in array] [the specified arr]; otherwise, <c>false</c>.
            /// </returns>
            public static bool InArray(Array array, int intItem)
            {
                // Every element must be an int; boxed values of other types throw on the cast.
                foreach (int val in array)
                {
                    if (val == intItem)
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Copies the data.
            /// </summary>
            /// <param name="arrayFrom">The array from.</param>
            /// <param name="startIndex">Start index.</param>
            /// <param name="stopIndex">Index of the stop.</param>
            /// <returns></returns>
            public static object[] CopyData(Array arrayFrom, int startIndex, int stopIndex)
            {
                // stopIndex is exclusive; equal indexes give an empty array and stop below start
                // throws.
                object[] arrayTo = new object[stopIndex - startIndex];
                for (int i = 0; i < (stopIndex - startIndex); i++)
                {
                    arrayTo[i] = arrayFrom.GetValue(startIndex + i);
                }
                return arrayTo;
            }
            
            /// <summary>
            /// Removes the item from array.
            /// </summary>
            /// <param name="aArray">A arr.</param>
            /// <param name="aIndex"> index.</param>
            /// <returns></returns>
            public static TArray[] RemoveItemFromArray<TArray>(TArray[] aArray, int aIndex )
            {
                // Result is one shorter; an empty input throws here, and an out-of-range index
                // overflows the result.
                TArray[] tmpArray = new TArray[aArray.Length - 1];
                int j = 0;
                for (int i = 0; i < aArray.Length; i++)
                {
                    if (i != aIndex)
                    {
                        tmpArray[j] = aArray[i];
                    }
                    else
                    {
                        // Cancels the following increment so the next kept item fills the skipped
                        // slot.
                        j--;
                    }
                    j++;
                }
                return tmpArray;
            }
            
            /// <summary>
            /// Adds the item to array.
            /// </summary>
            /// <param name="aArray">A arr.</param>
            /// <param name="aItem">A item.</param>
            /// <returns></returns>
            public static TArray[] AddItemToArray<TArray>(TArray[] aArray, object aItem)
            {
                // The item is appended last; it must be castable to TArray or the cast throws.
                TArray[] tmpArray = new TArray[aArray.Length + 1];
                for (int i = 0; i < tmpArray.Length; i++)
                {
                    if (i == tmpArray.Length - 1)
                    {
                        tmpArray[i] = (TArray)aItem;
                    }
                    else
                    {
                        tmpArray[i] = aArray[i];
                    }
                }
                return tmpArray;
            }
            #endregion
            #region Send-Mail
            /// <summary>
            /// Sends email.
            /// </summary>
            /// <param name="emailFrom">sender email address</param>
            /// <param name="aliasEmailFrom">sender alias email address</param>
            /// <param name="emailsTo">recipient email address</param>
            /// <param name="subject">subject of the email</param>
            /// <param name="body">email message</param>
            /// <param name="serverSMTP">SMTP server address</param>
            /// <param name="portSMTP">SMTP port</param>
            /// <param name="username">username for SMTP server</param>
            /// <param name="password">password for SMTP server</param>
            /// <remarks>
            /// bool SendMail(string emailFrom,string aliasEmailFrom,string emailsTo, string subject, string body,string serverSMTP,int portSMTP,string username, string password)
            /// </remarks>
            public static bool SendMail(String emailFrom, String aliasEmailFrom, string emailsTo, String subject, String body, String serverSMTP, int portSMTP,String username, String password)
            {
                // Sends with no CC and no attachment.
                return SendMail(emailFrom, aliasEmailFrom, emailsTo, string.Empty, subject, body, serverSMTP, portSMTP, username, password, null);
            }

            /// <summary>
            /// Sends the mail.
            /// </summary>
            /// <param name="emailFrom">sender email address</param>
            /// <param name="aliasEmailFrom">sender alias email address</param>
            /// <param name="emailsTo">recipient email address</param>
            /// <param name="subject">subject of the email</param>
            /// <param name="body">email message</param>
            /// <param name="serverSMTP">SMTP server address</param>
            /// <param name="portSMTP">SMTP port</param>
            /// <param name="username">username for SMTP server</param>
            /// <param name="password">password for SMTP server</param>
            /// <param name="aAtachment">attachment for email</param>
            /// <returns></returns>
            /// <remarks>
            /// bool SendMail(string emailFrom,string aliasEmailFrom,string emailsTo, string subject, string body,string serverSMTP,int portSMTP,string username, string password, Attachment aAtachment)
            /// </remarks>
            public static bool SendMail(String emailFrom, String aliasEmailFrom, string emailsTo, String subject, String body, String serverSMTP, int portSMTP, String username, String password, Attachment aAtachment)
            {
                return SendMail(emailFrom, aliasEmailFrom, emailsTo, string.Empty, subject, body, serverSMTP, portSMTP, username, password, aAtachment);
            }

            /// <summary>
            /// Sends the mail.
            /// </summary>
            /// <param name="emailFrom">sender email address</param>
            /// <param name="aliasEmailFrom">sender alias email address</param>
            /// <param name="emailsTo">recipient email address</param>
            /// <param name="emailsCopy">recipient email address for copy</param>
            /// <param name="subject">subject of the email</param>
            /// <param name="body">email message</param>
            /// <param name="serverSMTP">SMTP server address</param>
            /// <param name="portSMTP">SMTP port</param>
            /// <param name="username">username for SMTP server</param>
            /// <param name="password">password for SMTP server</param>
            /// <param name="aAtachment">attachment for email</param>
            /// <returns></returns>
            public static bool SendMail(String emailFrom, String aliasEmailFrom, string emailsTo, string emailsCopy, String subject, String body, String serverSMTP, int portSMTP, String username, String password, Attachment aAtachment)
            {
                try
                {
                    // Recipients are comma-separated address lists parsed by
                    // MailAddressCollection.
                    MailMessage mail = new MailMessage();
                    if (aAtachment != null)
                    {
                        mail.Attachments.Add(aAtachment);
                    }
                    mail.To.Add(emailsTo);
                    // Only an exactly empty string skips CC; null would throw and be caught below
                    // as a failed send.
                    if (emailsCopy != string.Empty)
                    {
                        mail.CC.Add(emailsCopy);
                    }

                    mail.Subject = subject;
                    mail.From = new MailAddress(emailFrom, aliasEmailFrom);
                    mail.Body = body;

                    SmtpClient smtpClient = new SmtpClient(serverSMTP, portSMTP);
                    // Credentials are always set, even when empty.
                    smtpClient.Credentials = new NetworkCredential(username, password);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.Send(mail);
                }
                catch (Exception ex)
                {
                    // All failures, bad addresses included, are traced and reported as false
                    // instead of thrown.
                    Trace.WriteLine(string.Format("Exception during sending e-mail! Message: {0}", ex.Message));
                    return false;
                }
                return true;
            }
            #endregion

            /// <summary>
            /// Determines whether [is internet connected].
            /// </summary>
            /// <returns>
            /// 	<c>true</c> if [is internet connected]; otherwise, <c>false</c>.
            /// </returns>
            public static bool InternetConnected()
            {
                try
                {
                    // Only a DNS lookup is done, so a cached or local resolver answer can report
                    // connected with no real internet route.
                    return ServerConnected(new Uri("http://www.google.com"));
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// Determines whether [is server connected] [the specified URI].
            /// </summary>
            /// <param name="aServerUri">A server URI.</param>
            /// <returns>
            /// 	<c>true</c> if [is server connected] [the specified URI]; otherwise, <c>false</c>.
            /// </returns>
            public static bool ServerConnected(Uri aServerUri)
            {
                try
                {
                    // Success means the host name resolved; no connection to the server is
                    // attempted.
                    Dns.GetHostEntry(aServerUri.Host);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            
            /// <summary>
            /// Converts the split string to array.
            /// </summary>
            /// <param name="aInputString">A input string.</param>
            /// <returns></returns>
            public static string[] ConvertSplitStringToArray(string aInputString)
            {
                // Commas and semicolons both separate; one space after a separator is dropped.
                string split = aInputString.Replace(",",";");
                // Only one space after each separator is removed, and empty input gives one empty
                // item.
                split = split.Replace("; ",";");
                return split.Split(';');
            }
            
            /// <summary>
            /// Converts the string to byte array.
            /// </summary>
            /// <param name="stringToConvert">A string to convert.</param>
            /// <returns></returns>
            public static byte[] ConvertStringToByteArray(string stringToConvert)
            {
                return (new UTF8Encoding()).GetBytes(stringToConvert);
            }
            
            /// <summary>
            /// Users the mouse wheel.
            /// </summary>
            /// <param name="aPanel">A panel.</param>
            /// <param name="aDelta">A delta.</param>
            /// <param name="aVPos">A V pos.</param>
            /// <param name="aWhellVPos">A wheell V pos.</param>
            /// <param name="aWheelDelta">A wheel delta.</param>
            public static void UserMouseWheel(Panel aPanel, int aDelta, ref int aVPos, ref int aWhellVPos, int aWheelDelta)
            {
                // Scrolling up at the top just pins the panel to position 0.
                if ((aVPos <= 0) && (aDelta > 0))
                {
                    aPanel.VerticalScroll.Value = 0;
                    aPanel.AutoScrollPosition = new Point(0, 0);
                }
                else
                {
                    //if user scroll beyond visible area, vpos is not alowed to bigger than configured area
                    //I must use absolute value because of curious implementation of autoscrollposition
                    //for gettter when scroll is specified, this return negative value.
                    if (aVPos > (Math.Abs(aPanel.AutoScrollPosition.Y) + aPanel.VerticalScroll.SmallChange))
                    {
                        if ((aPanel.AutoScrollPosition.Y < 0) && (aDelta < 0))
                        {
                            // Once the tracked position passes the real one, further scrolling
                            // down jumps to the end.
                            aPanel.VerticalScroll.Value = aPanel.VerticalScroll.Maximum;
                            return;
                        }
                    }
                    // Wheel movement accumulates; each full aWheelDelta moves one SmallChange,
                    // leftovers carry to the next call.
                    aWhellVPos += aDelta;
                    while (aWhellVPos >= aWheelDelta)
                    {
                        // Positive wheel delta scrolls up, so the position decreases.
                        aVPos += -aPanel.VerticalScroll.SmallChange;

                        ScrollLine(aPanel.VerticalScroll, aVPos);
                        aWhellVPos -= aWheelDelta;
                    }
                    while (aWhellVPos <= -aWheelDelta)
                    {
                        aVPos += aPanel.VerticalScroll.SmallChange;
                        ScrollLine(aPanel.VerticalScroll, aVPos);
                        aWhellVPos += aWheelDelta;
                    }
                    aPanel.Refresh();
                }
            }

            private static void ScrollLine(VScrollProperties vScrollBar, int aVPosition)
            {
                // Clamps to the scroll range, since setting Value outside Minimum..Maximum throws.
                if (aVPosition >= vScrollBar.Maximum)
                {
                    vScrollBar.Value = vScrollBar.Maximum;
                    return;
                }
                else if (aVPosition <= vScrollBar.Minimum)
                {
                    // Below the minimum it is set to 0, the same as Minimum in the default range.
                    vScrollBar.Value = 0;
                    return;
                }
                else
                {
                    vScrollBar.Value = aVPosition;
                    return;
                }
            }
        #endregion
    }
}
