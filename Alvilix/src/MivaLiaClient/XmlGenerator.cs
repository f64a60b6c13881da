/*
 * Builds one XML export file that describes a company and its vehicle advertisements, then saves
 * it to disk. The constructor keeps the advertisement array and puts an XML declaration into a
 * private XmlDocument. AdvertisementsToXML then appends the MivaLia root with header fields, the
 * company block and a Language element that holds every advertisement, and saves the document.
 * Each Generate method returns a detached element built through CreateElement, and the caller
 * appends it, so the nesting of the output follows the call tree. The server folder properties are
 * read while elements are generated, so they must be set before AdvertisementsToXML runs. Photo
 * and video entries also depend on which local files exist at that moment.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using Alvilix.Data;
using Alvilix.MivaLiaClient.Configuration;
using Alvilix.MivaLiaClient.ECWS;
using System.Xml;
using System.Xml.Schema;

namespace Alvilix.MivaLiaClient
{
   public class XmlGenerator
    {
        /// <summary>
        /// Stored by reference in the constructor and read only when AdvertisementsToXML runs, so
        /// changes to the array's items made before that call appear in the output.
        /// </summary>
        private ECWS.Advertisement[] mAdvertisements;
        /// <summary>
        /// Every element is created from this one document, because nodes owned by another
        /// XmlDocument cannot be appended to it.
        /// </summary>
        private XmlDocument mDoc = new XmlDocument();
        /// <summary>
        /// Every element made by CreateElement gets this namespace. On save the declaration
        /// therefore appears once on the root, and all descendants inherit it.
        /// </summary>
        private string mNamespaceURI = "http://wwww.w3.org/2001/XMLSchema";
        private string mCompanyPhotosFolderOnServer = string.Empty;
        private string mCompanyVideosFolderOnServer = string.Empty;
        private string mCompanyLogoFolderOnServer = string.Empty;
        private string mRowLogosFolderOnServer = string.Empty;

        /// <summary>
        /// Only prepares the document; nothing is generated or written until AdvertisementsToXML is
        /// called.
        /// </summary>
        public XmlGenerator(ECWS.Advertisement[] aAdvertisements)
        {
            this.mAdvertisements = aAdvertisements;

            // XmlDocument.Save(string) writes the file in the encoding named by this declaration,
            // so the output is windows-1250 rather than UTF-8. The declaration must be the first
            // child, which is why it is added here, before any root element exists.
            XmlDeclaration xmldecl = mDoc.CreateXmlDeclaration("1.0", "windows-1250", string.Empty);
            mDoc.AppendChild(xmldecl);
        }

        /// <summary>
        /// Funkce pro generovani XML souboru s inzeraty
        /// </summary>
        public void AdvertisementsToXML(Company aCompany)
        {
            // The document allows only one root element, so this method may run only once per
            // XmlGenerator instance. A second call would try to add a second "MivaLia" root.
            XmlElement xRoot = CreateElement("MivaLia");
            mDoc.AppendChild(xRoot);

            // The root's children keep this fixed order: Version, GeneratingDate, GeneratingTime,
            // Test, Company, and then Language with the advertisements.
            xRoot.AppendChild(CreateElement("Version", "1.1"));
            // The date is written as day.month.four-digit year, so day 5 of month 3 starts
            // "05.03.". The time on the next line uses the 24-hour HH:mm:ss form. Both come from
            // separate reads of the local clock.
            xRoot.AppendChild(CreateElement("GeneratingDate", DateTime.Now.ToString("dd.MM.yyyy")));
            xRoot.AppendChild(CreateElement("GeneratingTime", DateTime.Now.ToString("HH:mm:ss")));
            // Convert.ToInt16 turns the testing flag into a number, so a set flag is written as 1
            // and an unset one as 0.
            xRoot.AppendChild(CreateElement("Test", Convert.ToInt16(Program.Settings.TestingData).ToString()));
            xRoot.AppendChild(GenerateCompany(aCompany));

            // The Language element carries the export country as an ID/Name pair, and the whole
            // Advertisements list is nested inside it rather than directly under the root.
            XmlElement xLanguage = CreateCodeElement("Language", Config.ExportCountryID, Config.SectionParameterSettings.Client.ExportCountry);
            xLanguage.AppendChild(GenerateAdvertisements(mAdvertisements));
            xRoot.AppendChild(xLanguage);


            // Save writes to the file name that CommonMethods builds for this company, and it
            // replaces any file already at that path.
            mDoc.Save(CommonMethods.GetXmlToExportFileFullName(aCompany));
        }

        #region XML Generovani

        /// <summary>
        /// Shorthand for an element with no text, used for containers that only receive child
        /// elements.
        /// </summary>
        private XmlElement CreateElement(string aName)
        {
            return CreateElement(aName, string.Empty);
        }

        /// <summary>
        /// Central factory for every element in the output, so the namespace and the long tag form
        /// are applied in one place.
        /// </summary>
        private XmlElement CreateElement(string aName, string aValue)
        {
            XmlElement element = mDoc.CreateElement(aName, mNamespaceURI);
            // New elements default to the short form <Name/>. Setting IsEmpty to false makes an
            // element without content save as <Name></Name>.
            element.IsEmpty = false;

            // A null or empty value adds no text node, so both cases save as an empty pair of tags
            // rather than failing.
            if (!string.IsNullOrEmpty(aValue))
            { element.InnerText = aValue; }
            return element;
        }

        /// <summary>
        /// Writes a code-list pair. For example, Region with ID 3 and name "North" becomes
        /// &lt;Region&gt;&lt;ID&gt;3&lt;/ID&gt;&lt;Name&gt;North&lt;/Name&gt;&lt;/Region&gt;. An
        /// empty name still yields an empty Name element.
        /// </summary>
        private XmlElement CreateCodeElement(string aElementName, int aCodeID, string aCodeName)
        {
            XmlElement element = CreateElement(aElementName);
            element.AppendChild(CreateElement("ID", aCodeID.ToString()));
            element.AppendChild(CreateElement("Name", aCodeName));
            return element;
        }

        /// <summary>
        /// Emits the company's scalar fields first, then the nested address, phone, fax, e-mail,
        /// activity, other-information and periodical-contact blocks, and ends with the logo
        /// download path.
        /// </summary>
        private XmlElement GenerateCompany(Company aCompany)
        {
            XmlElement element = CreateElement("Company");
            element.AppendChild(CreateElement("ID", aCompany.IDOnServer.ToString()));
            element.AppendChild(CreateElement("OfficialName", aCompany.ZLORName));
            element.AppendChild(CreateElement("OwnName", aCompany.OwnName));
            element.AppendChild(CreateElement("IC", aCompany.IC.ToString()));
            // Convert.ToDateTime returns DateTime.MinValue for a null object or string. A missing
            // registration date would therefore be written as 01.01.0001 instead of being left
            // empty.
            element.AppendChild(CreateElement("RegistrationDate", Convert.ToDateTime(aCompany.RegistrationDate).ToString("dd.MM.yyyy")));
            element.AppendChild(CreateElement("WWW", aCompany.WWW));
            element.AppendChild(CreateElement("ContactPerson", aCompany.ContactPerson));
            element.AppendChild(CreateElement("ContactPersonFunction", aCompany.ContactPersonFunc));
            element.AppendChild(GenerateAddress(aCompany.Address));
            element.AppendChild(GeneratePhones(aCompany.Phones));
            element.AppendChild(GenerateFaxes(aCompany.Faxes));
            element.AppendChild(GenerateEmails(aCompany.Emails));
            element.AppendChild(GenerateActivities(aCompany.Activities));
            element.AppendChild(GenerateOtherInformations(aCompany.OtherInformations));
            element.AppendChild(GeneratePeriodicalContacts(aCompany.PeriodicalContacts));

            // The logo path is resolved locally first; a server path is written only when that
            // local file really exists.
            string logoPath = CommonMethods.GetCompanyLogoFileFullName();
            string pathLogo = string.Empty;
            if (!string.IsNullOrEmpty(logoPath))
            {
                FileInfo logo = new FileInfo(logoPath);
                // Only the file name of the local logo is kept and is joined to the server folder
                // with a backslash. A local file logo.png and a folder "logos" give
                // "logos\logo.png". If the file is absent, or no local path is returned,
                // PathToDownloadLogo is written empty.
                pathLogo = (File.Exists(logo.FullName) ? string.Format("{0}\\{1}", CompanyLogoFolderOnServer, logo.Name) : string.Empty);
            }
            element.AppendChild(CreateElement("PathToDownloadLogo", pathLogo));            

            return element;
        }

        /// <summary>
        /// Writes one Row child per array item, in array order. An empty array gives an empty
        /// OtherInformations element, but the array itself must not be null or the foreach throws.
        /// </summary>
        private XmlElement GenerateOtherInformations(string[] aOtherInformations)
        {
            XmlElement element = CreateElement("OtherInformations");
            foreach (string info in aOtherInformations)
            {
                element.AppendChild(CreateElement("Row", info));
            }
            return element;
        }

        /// <summary>
        /// Writes one Contact child per item, in order. The array has the same non-null requirement
        /// as GenerateOtherInformations.
        /// </summary>
        private XmlElement GeneratePeriodicalContacts(string[] aPeriodicalContacts)
        {
            XmlElement element = CreateElement("PeriodicalContacts");
            foreach (string contact in aPeriodicalContacts)
            {
                element.AppendChild(CreateElement("Contact", contact));
            }
            return element;
        }

        /// <summary>
        /// Phones arrive as one string and are turned into an array by ASUtils, with one Phone
        /// child per resulting item. Faxes and e-mails below follow the same pattern.
        /// </summary>
        private XmlElement GeneratePhones(string aPhones)
        {
            XmlElement element = CreateElement("Phones");
            foreach (string phone in Common.ASUtils.ConvertSplitStringToArray(aPhones))
            {
                element.AppendChild(CreateElement("Phone", phone));
            }
            return element;
        }

        private XmlElement GenerateEmails(string aEmails)
        {
            XmlElement element = CreateElement("Emails");
            foreach (string email in Common.ASUtils.ConvertSplitStringToArray(aEmails))
            {
                element.AppendChild(CreateElement("Email", email));
            }
            return element;
        }

        private XmlElement GenerateFaxes(string aFaxes)
        {
            XmlElement element = CreateElement("Faxes");
            foreach (string fax in Common.ASUtils.ConvertSplitStringToArray(aFaxes))
            {
                element.AppendChild(CreateElement("Fax", fax));
            }
            return element;
        }

        /// <summary>
        /// Turns a flags value into zero or more Activity code elements. Activity.None returns an
        /// Activities element with no children.
        /// </summary>
        private XmlElement GenerateActivities(ECWS.Activity aActivities)
        {
            XmlElement element = CreateElement("Activities");
            if (aActivities == Activity.None) { return element; }

            string actElementName = "Activity";
            // Each flag is tested on its own, so a value with several bits set produces several
            // Activity children in the fixed order of these checks. For example, Autobazar
            // together with Servis produces Autobazar first and Servis second, whatever order the
            // bits were set in.
            if ((aActivities & Activity.Agrobazar) == Activity.Agrobazar)
            {
                // The ID and the display text are both taken from the MivaLia.SelraLin.Activity
                // code list; the ECWS enum numbers its members differently.
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Agrobazar), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Agrobazar)));
            }

            if ((aActivities & Activity.Autobazar) == Activity.Autobazar)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Autobazar), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Autobazar)));
            }

            if ((aActivities & Activity.Autopujcovna) == Activity.Autopujcovna)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Autopujcovna), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Autopujcovna)));
            }

            if ((aActivities & Activity.Autosalon) == Activity.Autosalon)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Autosalon), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Autosalon)));
            }

            if ((aActivities & Activity.LeasingCompany) == Activity.LeasingCompany)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.LeasingCompany), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.LeasingCompany)));
            }

            if ((aActivities & Activity.Motobazar) == Activity.Motobazar)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Motobazar), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Motobazar)));
            }

            if ((aActivities & Activity.Motosalon) == Activity.Motosalon)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Motosalon), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Motosalon)));
            }

            if ((aActivities & Activity.Servis) == Activity.Servis)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Servis), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Servis)));
            }

            if ((aActivities & Activity.Truckbazar) == Activity.Truckbazar)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Truckbazar), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Truckbazar)));
            }

            if ((aActivities & Activity.Trucksalon) == Activity.Trucksalon)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Trucksalon), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Trucksalon)));
            }

            if ((aActivities & Activity.Vrakoviste) == Activity.Vrakoviste)
            {
                element.AppendChild(CreateCodeElement(actElementName, Convert.ToInt16(MivaLia.SelraLin.Activity.Vrakoviste), Program.CodeListToText<MivaLia.SelraLin.Activity>(MivaLia.SelraLin.Activity.Vrakoviste)));
            }

            return element;
        }

        /// <summary>
        /// The region, city and town are each written as an ID/Name pair, and the house numbers,
        /// postal code and street follow as plain text. The postal code goes through ToString, so
        /// it is written as a number without any formatting.
        /// </summary>
        private XmlElement GenerateAddress(Address aAdrress)
        {
            XmlElement element = CreateElement("Address");
            element.AppendChild(CreateCodeElement("Region", aAdrress.Region.ID, aAdrress.Region.Name));
            element.AppendChild(CreateCodeElement("City", aAdrress.City.ID, aAdrress.City.Name));
            element.AppendChild(CreateCodeElement("Town", aAdrress.Town.ID, aAdrress.Town.Name));
            element.AppendChild(CreateElement("DescriptionNumber", aAdrress.DescriptionNumber));
            element.AppendChild(CreateElement("OrientationNumber", aAdrress.OrientationNumber));
            element.AppendChild(CreateElement("PostalCode", aAdrress.PostalCode.ToString()));
            element.AppendChild(CreateElement("Street", aAdrress.Street));
            return element;
        }

        /// <summary>
        /// Advertisements are written in array order, each as a complete Advertisement subtree.
        /// </summary>
        private XmlElement GenerateAdvertisements(Advertisement[] aAdvertisements)
        {
            XmlElement element = CreateElement("Advertisements");
            foreach (Advertisement adv in aAdvertisements)
            {
                element.AppendChild(GenerateAdvertisement(adv));
            }
            return element;
        }

        /// <summary>
        /// Per advertisement the order is ID, Date, Vehicle, Price, Photos, Videos and RowLogos.
        /// ExportDate uses the same dd.MM.yyyy form as the header.
        /// </summary>
        private XmlElement GenerateAdvertisement(Advertisement aAdvertisement)
        {
            XmlElement element = CreateElement("Advertisement");
            element.AppendChild(CreateElement("ID", aAdvertisement.ID.ToString()));
            element.AppendChild(CreateElement("Date", aAdvertisement.ExportDate.ToString("dd.MM.yyyy")));

            //Vehicle
            element.AppendChild(GenerateVehicle(aAdvertisement.Vehicle));
            element.AppendChild(GeneratePrice(aAdvertisement.Price));
            element.AppendChild(GeneratePhotos(aAdvertisement.Photos));
            element.AppendChild(GenerateVideos(aAdvertisement.Videos));
            // The array passed here has no items, so every advertisement gets an empty RowLogos
            // element.
            element.AppendChild(GenerateRowLogos(new int[] {}));
            
            return element;
        }

        /// <summary>
        /// Photos are listed only if their file is present under Program.ExportPhotosPath. The
        /// Order element lists the IDs of the written photos in array order, separated by
        /// semicolons.
        /// </summary>
        private XmlElement GeneratePhotos(Photo[] aPhotos)
        {
            XmlElement element = CreateElement("Photos");
            // Order is appended before any Photo, so it stays the first child even though its text
            // is filled in during the loop.
            XmlElement xPhotoOrder = CreateElement("Order");
            element.AppendChild(xPhotoOrder);

            foreach (Photo photo in aPhotos)
            {
                FileInfo file = new FileInfo(string.Format("{0}\\{1}", Program.ExportPhotosPath, photo.FileName));
                // A photo whose local file is missing is skipped entirely: its ID is not put into
                // Order and no Photo element is written for it.
                if (File.Exists(file.FullName))
                {
                    xPhotoOrder.InnerText += string.Format("{0};", photo.ID);
                    element.AppendChild(GeneratePhoto(photo, file.Length));
                }
            }

            // Removes the separator left after the last ID. Photos 5, 7 and 9 with file 7 missing
            // build "5;9;", which becomes "5;9". When no files exist, Order stays empty.
            if (!string.IsNullOrEmpty(xPhotoOrder.InnerText)) xPhotoOrder.InnerText = xPhotoOrder.InnerText.TrimEnd(new char[] { ';' });

            return element;
        }

        private XmlElement GeneratePhoto(Photo aPhoto, long aSize)
        {
            XmlElement element = CreateElement("Photo");
            element.AppendChild(CreateElement("ID", aPhoto.ID.ToString()));
            // The size is the local file's length in bytes, as read by FileInfo when the loop
            // checked the file.
            element.AppendChild(CreateElement("Size", Convert.ToString(aSize)));
            element.AppendChild(CreateElement("FileName", aPhoto.FileName));
            // The download path joins the server photo folder and the photo's file name with a
            // backslash, so CompanyPhotosFolderOnServer must already be set.
            element.AppendChild(CreateElement("PathToDownload", string.Format("{0}\\{1}", CompanyPhotosFolderOnServer, aPhoto.FileName)));
            element.AppendChild(CreateElement("Comment", aPhoto.Comment));

            return element;
        }

        /// <summary>
        /// Same scheme as GeneratePhotos, using Program.ExportVideosPath for the existence check
        /// and for the file sizes.
        /// </summary>
        private XmlElement GenerateVideos(Video[] aVideos)
        {
            XmlElement element = CreateElement("Videos");
            XmlElement xVideoOrder = CreateElement("Order");
            element.AppendChild(xVideoOrder);

            foreach (Video video in aVideos)
            {
                FileInfo file = new FileInfo(string.Format("{0}\\{1}", Program.ExportVideosPath, video.FileName));
                if (File.Exists(file.FullName))
                {
                    xVideoOrder.InnerText += string.Format("{0};", video.ID);
                    element.AppendChild(GenerateVideo(video, file.Length));
                }
            }

            // Drops the trailing semicolon exactly as for photos. Order stays empty when no video
            // file was found.
            if (!string.IsNullOrEmpty(xVideoOrder.InnerText)) xVideoOrder.InnerText = xVideoOrder.InnerText.TrimEnd(new char[] { ';' });

            return element;
        }

        private XmlElement GenerateVideo(Video aVideo, long aSize)
        {
            XmlElement element = CreateElement("Video");
            element.AppendChild(CreateElement("ID", aVideo.ID.ToString()));
            element.AppendChild(CreateElement("Size", Convert.ToString(aSize)));
            element.AppendChild(CreateElement("FileName", aVideo.FileName));
            // The path is built from CompanyVideosFolderOnServer and the video's file name, so
            // that property must be set before generation.
            element.AppendChild(CreateElement("PathToDownload", string.Format("{0}\\{1}", CompanyVideosFolderOnServer, aVideo.FileName)));
            element.AppendChild(CreateElement("Comment", aVideo.Comment));

            return element;
        }

        /// <summary>
        /// Writes one ID child per logo number in the given order; an empty array gives an empty
        /// RowLogos element.
        /// </summary>
        private XmlElement GenerateRowLogos(int[] aLogos)
        {
            XmlElement element = CreateElement("RowLogos");
            foreach (int logo in aLogos)
            {
                element.AppendChild(CreateElement("ID", logo.ToString()));
            }
            return element;
        }

        /// <summary>
        /// The currency pair comes first, then the amounts, the flags, the financing code pair, the
        /// Leasing block, and finally the consumer-lending flag and the note.
        /// </summary>
        private XmlElement GeneratePrice(Price aPrice)
        {
            XmlElement element = CreateElement("Price");
            element.AppendChild(CreateCodeElement("Currency", aPrice.Currency.ID, aPrice.Currency.Name));

            
            // ToUInt32Nullable supplies the text of the element. When that text is empty,
            // CreateElement leaves the element without content instead of dropping it.
            element.AppendChild(CreateElement("CurrentWithVAT", aPrice.CurrentWithVAT.ToUInt32Nullable()));
            element.AppendChild(CreateElement("CurrentWithoutVAT", aPrice.CurrentWithoutVAT.ToUInt32Nullable()));
            element.AppendChild(CreateElement("Original", aPrice.Original.ToUInt32Nullable()));
            // Each flag is written through Convert.ToInt16, so it appears as 1 or 0 rather than
            // True or False.
            element.AppendChild(CreateElement("VATAllowance", Convert.ToInt16(aPrice.VAT).ToString()));
            element.AppendChild(CreateElement("IsPreferredCurrentWithoutVAT", Convert.ToInt16(aPrice.IsPreferredWithoutVAT).ToString()));
            element.AppendChild(CreateElement("IsGood", Convert.ToInt16(aPrice.IsGood).ToString()));

            // FinancingPossibility is written under the element name LeasingPossibilities. Element
            // names in this file follow the output format, not the property names.
            element.AppendChild(CreateCodeElement("LeasingPossibilities", aPrice.FinancingPossibility.ID, aPrice.FinancingPossibility.Name));
            element.AppendChild(GenerateLeasing(aPrice.Leasing));

            element.AppendChild(CreateElement("ConsumerLending", Convert.ToInt16(aPrice.ConsumerLending).ToString()));
            element.AppendChild(CreateElement("FinancingNote", aPrice.FinancingNote));
            return element;
        }

        /// <summary>
        /// The three leasing amounts go through ToUInt32Nullable in the same way as the price
        /// amounts, so an amount with no value becomes an empty element.
        /// </summary>
        private XmlElement GenerateLeasing(Leasing aLeasing)
        {
            XmlElement element = CreateElement("Leasing");
            element.AppendChild(CreateElement("Instalment", aLeasing.Payment.ToUInt32Nullable()));
            element.AppendChild(CreateElement("NumberOfInstalments", aLeasing.NumberOfPayments.ToUInt32Nullable()));
            element.AppendChild(CreateElement("AdvancePayment", aLeasing.Acontation.ToUInt32Nullable()));
            return element;
        }

        /// <summary>
        /// Builds the vehicle subtree. Most fields are written for every kind, while doors, tonnage
        /// and total weight depend on Kind.Code.
        /// </summary>
        private XmlElement GenerateVehicle(Vehicle aVehicle)
        {
            XmlElement element = CreateElement("Vehicle");
            element.AppendChild(CreateElement("VIN", aVehicle.VIN));
            element.AppendChild(CreateElement("EvidenceID", aVehicle.EvidenceID));
            element.AppendChild(CreateCodeElement("Kind", aVehicle.Kind.ID, aVehicle.Kind.Name));
            element.AppendChild(CreateCodeElement("Category", aVehicle.Category.ID, aVehicle.Category.Name));
            element.AppendChild(CreateCodeElement("State", aVehicle.State.ID, aVehicle.State.Name));
            element.AppendChild(CreateCodeElement("Body", aVehicle.Body.ID, aVehicle.Body.Name));
            // CountryOfFirstBuy is written as CountryOfOrigin, and Manufacture as Manufacturer on
            // the next lines.
            element.AppendChild(CreateCodeElement("CountryOfOrigin", aVehicle.CountryOfFirstBuy.ID, aVehicle.CountryOfFirstBuy.Name));
            element.AppendChild(CreateCodeElement("Fuel", aVehicle.Fuel.ID, aVehicle.Fuel.Name));
            element.AppendChild(CreateCodeElement("Manufacturer", aVehicle.Manufacture.ID, aVehicle.Manufacture.Name));
            // A manufacturer ID of 0 makes the free-text manufacturer name be written as well. Any
            // other ID leaves the ManufacturerUserDefined element out, rather than writing it
            // empty.
            if (aVehicle.Manufacture.ID == 0) { element.AppendChild(CreateElement("ManufacturerUserDefined", aVehicle.ManufacturerUserDefined)); }
            element.AppendChild(CreateCodeElement("Model", aVehicle.Model.ID, aVehicle.Model.Name));
            // The same rule applies to the model: the ModelUserDefined element is present only
            // when the model ID is 0.
            if (aVehicle.Model.ID == 0) { element.AppendChild(CreateElement("ModelUserDefined", aVehicle.ModelUserDefined)); }
            element.AppendChild(CreateElement("ModelSpecific", aVehicle.ModelSpecific));
            element.AppendChild(CreateCodeElement("Color", aVehicle.Color.ID, aVehicle.Color.Name));
            element.AppendChild(CreateElement("ColorUserDefined", aVehicle.SpecialColor));
            element.AppendChild(CreateElement("IsMetallicPaint", Convert.ToInt16(aVehicle.MetalicColor).ToString()));
            element.AppendChild(CreateElement("IsCrashed", Convert.ToInt16(aVehicle.Crashed).ToString()));
            element.AppendChild(CreateElement("IsFirstOwner", Convert.ToInt16(aVehicle.FirstOwner).ToString()));
            element.AppendChild(CreateElement("IsServiceBook", Convert.ToInt16(aVehicle.HasServiceBook).ToString()));
            element.AppendChild(CreateElement("IsSportVersion", Convert.ToInt16(aVehicle.Sport).ToString()));
            element.AppendChild(CreateElement("NumberOfSeats", aVehicle.CountOfSeats.ToUInt32Nullable()));
            element.AppendChild(CreateElement("Cubature", aVehicle.SweptVolume.ToUInt32Nullable()));

            // All three values start as null, so any field not filled in by the switch is still
            // written below, as an empty element.
            uint? countOfDoors = null, tonnage = null, totalWeight = null;

            // The `as` casts rely on Kind.Code matching the object's runtime type. If they
            // disagree, the cast yields null and reading its property throws a
            // NullReferenceException.
            switch (aVehicle.Kind.Code)
            {
                case KindCode.Bus: countOfDoors = (aVehicle as Bus).CountOfDoors; break;
                case KindCode.Car: countOfDoors = (aVehicle as Car).CountOfDoors; break;
                case KindCode.Caravan: countOfDoors = (aVehicle as Caravan).CountOfDoors; break;
                // Trailer kinds set tonnage and total weight but no door count. A Car, by
                // contrast, sets only countOfDoors.
                case KindCode.CarTrailer: tonnage = (aVehicle as CarTrailer).Tonnage; totalWeight = (aVehicle as CarTrailer).TotalWeight; break;
                case KindCode.TruckTrailer: tonnage = (aVehicle as TruckTrailer).Tonnage; totalWeight = (aVehicle as TruckTrailer).TotalWeight; break;
                case KindCode.SemiTrailer: tonnage = (aVehicle as SemiTrailer).Tonnage; totalWeight = (aVehicle as SemiTrailer).TotalWeight; break;
                case KindCode.HouseCar: countOfDoors = (aVehicle as HouseCar).CountOfDoors; break;
                case KindCode.LandRover: countOfDoors = (aVehicle as LandRover).CountOfDoors; break;
                case KindCode.Machine: countOfDoors = (aVehicle as Machine).CountOfDoors; break;
                case KindCode.UsefulCar: countOfDoors = (aVehicle as UsefulCar).CountOfDoors; break;
                // A Truck sets only tonnage, so its TotalWeight and NumberOfDoors stay empty. Any
                // kind not listed here leaves all three empty.
                case KindCode.Truck: tonnage = (aVehicle as Truck).Tonnage; break;
                default: break;
            }

            element.AppendChild(CreateElement("NumberOfDoors", countOfDoors.ToUInt32Nullable()));
            // The element name Tonage is the text written to the file, so changing its spelling
            // changes the output format.
            element.AppendChild(CreateElement("Tonage", tonnage.ToUInt32Nullable()));
            element.AppendChild(CreateElement("TotalWeight", totalWeight.ToUInt32Nullable()));            
            element.AppendChild(CreateElement("YearOfMade", aVehicle.YearOfMade.ToString()));
            // A Start date with no value gives an empty FunctioningSince element, and otherwise a
            // dd.MM.yyyy date. ExpirationOfSTK below follows the same rule.
            string functioningSince = (aVehicle.Start != null ? aVehicle.Start.Value.ToString("dd.MM.yyyy") : string.Empty);
            element.AppendChild(CreateElement("FunctioningSince", functioningSince));
            string expirationOfSTK = (aVehicle.STKLimitation != null ? aVehicle.STKLimitation.Value.ToString("dd.MM.yyyy") : string.Empty);
            element.AppendChild(CreateElement("ExpirationOfSTK", expirationOfSTK));
            element.AppendChild(GenerateTachometer(aVehicle.Tachometer));
            element.AppendChild(GeneratePowerEngine(aVehicle.PowerEngine));
            element.AppendChild(GenerateEquipments(aVehicle.Equipment));
            element.AppendChild(CreateElement("Note", aVehicle.Note));

            return element;
        }

        /// <summary>
        /// The reading and its unit are kept together, with the unit written as a code pair.
        /// </summary>
        private XmlElement GenerateTachometer(Tachometer aTachometer)
        {
            XmlElement element = CreateElement("Tachometer");
            element.AppendChild(CreateElement("Value", aTachometer.Value.ToUInt32Nullable()));
            element.AppendChild(CreateCodeElement("Unit", aTachometer.Unit.ID, aTachometer.Unit.Name));
            return element;
        }

        /// <summary>
        /// The power values are written inside an element named EnginePower; the kW value comes
        /// first and the PS value second.
        /// </summary>
        private XmlElement GeneratePowerEngine(PowerEngine aPowerEngine)
        {
            XmlElement element = CreateElement("EnginePower");
            element.AppendChild(CreateElement("ValueKw", aPowerEngine.ValueKw.ToUInt32Nullable()));
            element.AppendChild(CreateElement("ValuePs", aPowerEngine.ValuePs.ToUInt32Nullable()));
            return element;
        }

        /// <summary>
        /// Writes one Equipment code pair per item, in array order. An empty array gives an empty
        /// Equipments element.
        /// </summary>
        private XmlElement GenerateEquipments(Equipment[] aEquipments)
        {
            XmlElement element = CreateElement("Equipments");
            foreach (Equipment equipment in aEquipments)
            {
                element.AppendChild(CreateCodeElement("Equipment", equipment.ID, equipment.Name));
            }
            return element;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The server folder properties are plain storage. They are read only while elements are
        /// being generated, so assign them before AdvertisementsToXML; an unset folder leaves the
        /// initial empty string in front of the backslash in the paths.
        /// </summary>
        public string CompanyPhotosFolderOnServer
        {
            get { return mCompanyPhotosFolderOnServer; }
            set { mCompanyPhotosFolderOnServer = value; }
        }

        public string CompanyVideosFolderOnServer
        {
            get { return mCompanyVideosFolderOnServer; }
            set { mCompanyVideosFolderOnServer = value; }
        }

        public string CompanyLogoFolderOnServer
        {
            get { return mCompanyLogoFolderOnServer; }
            set { mCompanyLogoFolderOnServer = value; }
        }

        public string RowLogosFolderOnServer
        {
            get { return mRowLogosFolderOnServer; }
            set { mRowLogosFolderOnServer = value; }
        }
        #endregion

    }
}
