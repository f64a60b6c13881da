/*
 * Holds a fixed set of public string constants in one static class, with nothing to create or set
 * up and no state beyond the constants. Each constant's value is its identifier with the leading
 * "Element" removed, so ElementVIN is "VIN" and ElementOwnName is "OwnName". Because the values
 * are const, every referencing assembly bakes them in at build time, so changing one needs those
 * assemblies rebuilt before they see it.
 */
using System;
using System.Xml.Schema;
using System.Web.Caching;

namespace MivaLia.SelraLin {
    /// <summary>
    /// Static, so callers reach the constants only as ECXml.ElementX. Since all the identifiers
    /// differ and each value is derived from its identifier, no two constants share a value, and a
    /// value can be mapped back to exactly one constant.
    /// </summary>
    public static class ECXml {
        public const string ElementMivaLia = "MivaLia";
        public const string ElementVersion = "Version";
        public const string ElementLanguage = "Language";
        public const string ElementGeneratingDate = "GeneratingDate";
        public const string ElementGeneratingTime = "GeneratingTime";
        public const string ElementTest = "Test";
        /// <summary>
        /// "RowLogosUrl" starts with the full value of ElementRowLogos further down ("RowLogos"),
        /// so matching with StartsWith or Contains instead of whole-string equality would confuse
        /// the two.
        /// </summary>
        public const string ElementRowLogosUrl = "RowLogosUrl";
        public const string ElementLogo = "Logo";
        /// <summary>
        /// The short values "ID", "Name" and "Url" are plain words with no prefix, so a value alone
        /// does not say which surrounding structure it belongs to.
        /// </summary>
        public const string ElementID = "ID";
        public const string ElementName = "Name";
        public const string ElementUrl = "Url";
        public const string ElementCompany = "Company";
        public const string ElementOfficialName = "OfficialName";
        public const string ElementOwnName = "OwnName";
        public const string ElementIC = "IC";
        public const string ElementRegistrationDate = "RegistrationDate";
        public const string ElementWWW = "WWW";
        public const string ElementContactPerson = "ContactPerson";
        public const string ElementContactPersonFunction = "ContactPersonFunction";
        /// <summary>
        /// "PathToDownloadLogo" starts with the value of ElementPathToDownload ("PathToDownload"),
        /// so it can be told apart from that constant only by comparing whole strings.
        /// </summary>
        public const string ElementPathToDownloadLogo = "PathToDownloadLogo";
        public const string ElementOtherInformations = "OtherInformations";
        /// <summary>
        /// "Row" is a prefix of "RowLogos" and "RowLogosUrl", so matching by prefix would also
        /// catch those two values.
        /// </summary>
        public const string ElementRow = "Row";
        public const string ElementPeriodicalContacts = "PeriodicalContacts";
        public const string ElementContact = "Contact";
        public const string ElementPhones = "Phones";
        public const string ElementPhone = "Phone";
        public const string ElementEmails = "Emails";
        public const string ElementEmail = "Email";
        public const string ElementFaxes = "Faxes";
        public const string ElementFax = "Fax";
        public const string ElementActivities = "Activities";
        public const string ElementActivity = "Activity";
        public const string ElementAddress = "Address";
        public const string ElementRegion = "Region";
        public const string ElementCity = "City";
        public const string ElementTown = "Town";
        public const string ElementDescriptionNumber = "DescriptionNumber";
        public const string ElementOrientationNumber = "OrientationNumber";
        public const string ElementPostalCode = "PostalCode";
        public const string ElementStreet = "Street";
        public const string ElementAdvertisements = "Advertisements";
        public const string ElementAdvertisement = "Advertisement";
        /// <summary>
        /// Generic values such as "Date", "Order", "Size" and "Comment" carry no qualifier, so the
        /// same string serves wherever that word is needed.
        /// </summary>
        public const string ElementDate = "Date";
        public const string ElementPhotos = "Photos";
        public const string ElementOrder = "Order";
        public const string ElementPhoto = "Photo";
        public const string ElementSize = "Size";
        public const string ElementFileName = "FileName";
        public const string ElementPathToDownload = "PathToDownload";
        public const string ElementComment = "Comment";
        public const string ElementVideos = "Videos";
        public const string ElementVideo = "Video";
        public const string ElementRowLogos = "RowLogos";
        public const string ElementPrice = "Price";
        public const string ElementCurrency = "Currency";
        /// <summary>
        /// "CurrentWithVAT" and "CurrentWithoutVAT" differ only by the letters "out", and
        /// "IsPreferredCurrentWithoutVAT" ends with the second of them, so a test with
        /// EndsWith("CurrentWithoutVAT") also matches it.
        /// </summary>
        public const string ElementCurrentWithVAT = "CurrentWithVAT";
        public const string ElementCurrentWithoutVAT = "CurrentWithoutVAT";
        public const string ElementOriginal = "Original";
        public const string ElementDealers = "Dealers";
        public const string ElementVATAllowance = "VATAllowance";
        public const string ElementIsPreferredCurrentWithoutVAT = "IsPreferredCurrentWithoutVAT";
        public const string ElementIsGood = "IsGood";
        public const string ElementLeasingPossibilities = "LeasingPossibilities";
        public const string ElementConsumerLending = "ConsumerLending";
        public const string ElementFinancingNote = "FinancingNote";
        public const string ElementLeasing = "Leasing";
        public const string ElementInstalment = "Instalment";
        public const string ElementNumberOfInstalments = "NumberOfInstalments";
        public const string ElementAdvancePayment = "AdvancePayment";
        public const string ElementVehicle = "Vehicle";
        public const string ElementVIN = "VIN";
        public const string ElementEvidenceID = "EvidenceID";
        public const string ElementKind = "Kind";
        public const string ElementCategory = "Category";
        public const string ElementState = "State";
        public const string ElementBody = "Body";
        public const string ElementCountryOfOrigin = "CountryOfOrigin";
        public const string ElementFuel = "Fuel";
        /// <summary>
        /// Each "UserDefined" value extends the value before it: "Manufacturer" becomes
        /// "ManufacturerUserDefined", "Model" becomes "ModelUserDefined" (alongside
        /// "ModelSpecific"), and "Color" becomes "ColorUserDefined", so only an exact comparison
        /// keeps each pair apart.
        /// </summary>
        public const string ElementManufacturer = "Manufacturer";
        public const string ElementManufacturerUserDefined = "ManufacturerUserDefined";
        public const string ElementModel = "Model";
        public const string ElementModelUserDefined = "ModelUserDefined";
        public const string ElementModelSpecific = "ModelSpecific";
        public const string ElementColor = "Color";
        public const string ElementColorUserDefined = "ColorUserDefined";
        public const string ElementIsMetallicPaint = "IsMetallicPaint";
        public const string ElementIsCrashed = "IsCrashed";
        public const string ElementIsFirstOwner = "IsFirstOwner";
        public const string ElementIsServiceBook = "IsServiceBook";
        public const string ElementIsSportVersion = "IsSportVersion";
        public const string ElementNumberOfSeats = "NumberOfSeats";
        public const string ElementCubature = "Cubature";
        public const string ElementNumberOfDoors = "NumberOfDoors";
        public const string ElementTonage = "Tonage";
        public const string ElementTotalWeight = "TotalWeight";
        public const string ElementYearOfMade = "YearOfMade";
        public const string ElementFunctioningSince = "FunctioningSince";
        public const string ElementExpirationOfSTK = "ExpirationOfSTK";
        public const string ElementNote = "Note";
        public const string ElementTachometer = "Tachometer";
        /// <summary>
        /// "Value" and "Unit" are bare words, while "ValueKw" and "ValuePs" below both start with
        /// "Value", which is one more case where only whole-string matching avoids a false hit.
        /// </summary>
        public const string ElementValue = "Value";
        public const string ElementUnit = "Unit";
        public const string ElementEnginePower = "EnginePower";
        public const string ElementValueKw = "ValueKw";
        public const string ElementValuePs = "ValuePs";
        /// <summary>
        /// "Equipments" and "Equipment" differ by one trailing "s", as do "Photos"/"Photo",
        /// "Videos"/"Video" and "Phones"/"Phone" above, so a check like StartsWith("Equipment")
        /// would also match "Equipments".
        /// </summary>
        public const string ElementEquipments = "Equipments";
        public const string ElementEquipment = "Equipment";
    }
}
