/*
 * Reads an XML file of vehicle listings and turns each Advertisement element into an Advertisement
 * with a typed Vehicle and a Price, then hands each one to the main form's vehicle card to be
 * saved. The constructor loads the whole document. Parse drives ParseAdvertisements, which calls
 * ParseAdvertisement per element, which in turn calls ParseVehicle and ParsePrice. Those read
 * child elements through GetNodeValue, map code strings to enum-backed types with Enum.Parse, and
 * match manufacturer, model and equipment names against rows returned by database procedures for
 * the vehicle kind. A missing element or unknown code raises ParserECInvalidVersionException,
 * which drops only that listing; any other exception leaves Parse.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;
using System.Runtime.Serialization.Formatters.Soap;
using FirebirdSql.Data.FirebirdClient;
using Alvilix.Data;
using Alvilix.ECDatabase;
using Alvilix.MivaLiaClient.Resources;
using MivaLia.SelraLin.MotoStructures;
using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin;
using Alvilix.Common;

namespace Alvilix.MivaLiaClient
{
    class ParserEC
    {
        /// <summary>
        /// Holds the loaded document for the object's lifetime; every parse method queries it or
        /// nodes taken from it.
        /// </summary>
        XmlDocument xml = new XmlDocument();

        public ParserEC(string aFileFullName)
        {
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            this.xml.XmlResolver = null;
            // Load reads the file at once, so a missing or malformed file throws here, from the
            // constructor, before Parse can be called.
            this.xml.Load(aFileFullName);
        }

        /// <summary>
        /// Each parsed listing is stored through the vehicle card's insert, as a vehicle added by
        /// hand, so it shows in the vehicle list.
        /// </summary>
        public void Parse()
        {
            // ParseAdvertisements runs to the end before this loop starts, so an exception that
            // escapes it means no listing from the file is saved at all.
            foreach (Advertisement ad in ParseAdvertisements())
            {
                // The advertisement is made the active one first and the card's save is called
                // after, one listing at a time, in document order.
                Program.FormMain.FormVehicles.ActiveAdvertisement = ad;
                Program.FormMain.FormVehicleCard.SaveNewRecord();
            }
        }

        /// <summary>
        /// A listing that fails its checks returns null and is skipped, so one bad listing does not
        /// stop the others.
        /// </summary>
        private List<Advertisement> ParseAdvertisements()
        {
            List<Advertisement> advertisements = new List<Advertisement>();
            WriteParserLog(String.Format("{0}...", Resource.ImportStarted));
            Advertisement ad;
            // The // prefix finds Advertisement elements at any depth, not only under the root,
            // and keeps document order.
            foreach (XmlNode xmlAd in this.xml.SelectNodes(String.Format("//{0}", c_ADVERTISEMENT_NODE_NAME)))
            {
                ad = ParseAdvertisement(xmlAd);
                if (ad != null)
                {
                    advertisements.Add(ad);
                }
            }
            return advertisements;
        }

        private Advertisement ParseAdvertisement(XmlNode aNode)
        {
            try
            {
                // Initializer members are evaluated in order, so vehicle elements are read and
                // checked before the Price element; Date is the import time, not a value from the
                // file.
                return new Advertisement()
                {
                    Date = DateTime.Now,
                    Status = Status.New,
                    Vehicle = this.ParseVehicle(aNode),
                    Price = this.ParsePrice(aNode.SelectSingleNode(c_PRICE_NODE_NAME))
                };
            }
            catch (ParserECInvalidVersionException)
            {
                // Only the version exception is caught here; ParseBoolean's Exception,
                // FormatException or OverflowException from Convert.ToUInt16, a short color code
                // and errors from the database calls all pass up through Parse.
                this.WriteParserLog(ASUtils.GetResourceStringWithCR(Resource.ErrorMessage_ImportInterruptedForErrors));
                // Null tells ParseAdvertisements to leave this listing out of the result.
                return null;
            }
        }

        #region Pomocne metody

        /// <summary>
        /// Looks up aNodePath relative to aNode with XPath and returns the element's InnerText, the
        /// joined text of all its descendants. A null aNode counts as a missing element, which is
        /// how a missing Tachometer, EnginePower or Price parent fails on its first child lookup.
        /// Every call in this class passes aIsExpected as true, so a missing element always logs
        /// and throws the version exception, and the empty-string return is not reached from here.
        /// </summary>
        private string GetNodeValue(XmlNode aNode, string aNodePath, bool aIsExpected)
        {
            XmlNode node = aNode == null ? null : aNode.SelectSingleNode(aNodePath);
            if (node == null)
            {
                this.WriteParserLog(String.Format(Resource.ErrorMessage_ElementNotFound, aNodePath));
                if (aIsExpected) { throw new ParserECInvalidVersionException(); }
                return String.Empty;
            }
            // Each found value is logged at Detail level, so a detailed trace of an import shows
            // every element read and its text.
            WriteApplicationLog(String.Format("Element {0} = {1}", aNodePath, node.InnerText));
            return node.InnerText;
        }

        private void WriteApplicationLog(String aMessage)
        {
            // Every message of this class goes out at the Detail level, including the error
            // messages written through WriteParserLog.
            Program.LogMessage(aMessage, Alvilix.Common.LogTraceListener.DetailLevels.Detail);
        }

        /// <summary>
        /// Parser messages are written exactly like application messages, to the same log and
        /// level.
        /// </summary>
        private void WriteParserLog(String aMessage)
        {
            WriteApplicationLog(aMessage);
        }

        /// <summary>
        /// Accepts only the exact strings "1" and "0"; anything else, such as "true", an empty
        /// element or padded text like " 1", throws a plain Exception, which is not the version
        /// exception and so stops the whole import.
        /// </summary>
        private bool ParseBoolean(string aBoolCode)
        {
            switch (aBoolCode)
            {
                case "1":
                    return true;
                case "0":
                    return false;
                default:
                    break;
            }
            throw new Exception("Unrecognized boolean");
        }

        #endregion

        #region Constants
        /// <summary>
        /// Element names and XPath steps as they appear in the import file; most code-valued
        /// elements are read through their Name child, e.g. Kind/Name.
        /// </summary>
        private const string c_ADVERTISEMENT_NODE_NAME = "Advertisement";
        private const string c_PRICE_NODE_NAME = "Price";
        private const string c_NAME_NODE_NAME = "Name";
        private const string c_KIND_NODE_NAME = "Kind";
        private const string c_VIN_NODE_NAME = "VIN";
        private const string c_BODY_NODE_NAME = "Body";
        private const string c_CATEGORY_NODE_NAME = "Category";
        private const string c_COLOR_NODE_NAME = "Color";
        private const string c_IS_METALLIC_PAINT_NODE_NAME = "IsMetallicPaint";
        private const string c_COUNTRY_OF_ORIGIN_NODE_NAME = "CountryOfOrigin";
        private const string c_FUEL_NODE_NAME = "Fuel";
        private const string c_TACHOMETER_NODE_NAME = "Tachometer";
        private const string c_ENGINE_POWER_NODE_NAME = "EnginePower";
        private const string c_STATE_NODE_NAME = "State";
        private const string c_EXPIRATION_OF_STK_NODE_NAME = "ExpirationOfSTK";
        private const string c_YEAR_OF_MADE_NODE_NAME = "YearOfMade";
        private const string c_CUBATURE_NODE_NAME = "Cubature";
        private const string c_IS_FIRST_OWNER_NODE_NAME = "IsFirstOwner";
        private const string c_IS_SERVICE_BOOK_NODE_NAME = "IsServiceBook";
        private const string c_NOTE_NODE_NAME = "Note";
        private const string c_IS_CRASHED_NODE_NAME = "IsCrashed";
        private const string c_NUMBER_OF_DOORS_NODE_NAME = "NumberOfDoors";
        private const string c_NUMBER_OF_SEATS_NODE_NAME = "NumberOfSeats";
        private const string c_TONNAGE_NODE_NAME = "Tonage";
        private const string c_EVIDENCE_ID_NODE_NAME = "EvidenceID";
        private const string c_EQUIPMENTS_NODE_NAME = "Equipments";
        private const string c_EQUIPMENT_NODE_NAME = "Equipment";
        private const string c_MANUFACTURER_NODE_NAME = "Manufacturer";
        private const string c_MODEL_NODE_NAME = "Model";
        private const string c_MODEL_SPECIFIC_NODE_NAME = "ModelSpecific";
        private const string c_UNIT_NODE_NAME = "Unit";
        private const string c_VALUE_NODE_NAME = "Value";
        private const string c_VALUE_KW_NODE_NAME = "ValueKw";
        private const string c_VALUE_PS_NODE_NAME = "ValuePs";
        private const string c_CURRENCY_NODE_NAME = "Currency";
        private const string c_LEASING_POSSIBILITIES_NODE_NAME = "LeasingPossibilities";
        private const string c_CONSUMER_LENDING_NODE_NAME = "ConsumerLending";
        private const string c_IS_PREFERRED_CURRENT_WITHOUT_VAT_NODE_NAME = "IsPreferredCurrentWithoutVAT";
        private const string c_CURRENT_WITH_VAT_NODE_NAME = "CurrentWithVAT";
        private const string c_CURRENT_WITHOUT_VAT_NODE_NAME = "CurrentWithoutVAT";
        private const string c_FOR_DEALERS_NODE_NAME = "Dealers";
        private const string c_ORIGINAL_NODE_NAME = "Original";
        private const string c_IS_GOOD_NODE_NAME = "IsGood";
        private const string c_INSTALMENT_NODE_NAME = "Instalment";
        private const string c_NUMBER_OF_INSTALMENTS_NODE_NAME = "NumberOfInstalments";

        private class ParserECException : ApplicationException
        {
            public ParserECException() : base() { }
            public ParserECException(string aMessage) : base(aMessage) { }
        }

        /// <summary>
        /// Marks a missing element or an unrecognized code; ParseAdvertisement catches it to skip
        /// just the current listing.
        /// </summary>
        private class ParserECInvalidVersionException : ApplicationException
        {
            public ParserECInvalidVersionException() : base() { }
            public ParserECInvalidVersionException(string aMessage) : base(aMessage) { }
        }
        #endregion


        /// <summary>
        /// Builds the concrete vehicle type from Kind/Name, then fills the shared fields in a fixed
        /// order; the first missing element or unknown code ends the listing with the version
        /// exception.
        /// </summary>
        private Vehicle ParseVehicle(XmlNode aNode)
        {
            Vehicle v = null;
            Kind kind = ParseKind(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_KIND_NODE_NAME, c_NAME_NODE_NAME), true));
            // Each KindCode gets its own subclass, so that kind-specific members such as doors or
            // tonnage can be set further down.
            switch (kind.Code)
            {
                case KindCode.Car:
                    v = new Car();
                    break;
                case KindCode.Bus:
                    v = new Bus();
                    break;
                case KindCode.Caravan:
                    v = new Caravan();
                    break;
                case KindCode.CarTrailer:
                    v = new CarTrailer();
                    break;
                case KindCode.HouseCar:
                    v = new HouseCar();
                    break;
                case KindCode.LandRover:
                    v = new LandRover();
                    break;
                case KindCode.Machine:
                    v = new Machine();
                    break;
                case KindCode.Motorbike:
                    v = new Motorbike();
                    break;
                case KindCode.SemiTrailer:
                    v = new SemiTrailer();
                    break;
                case KindCode.Truck:
                    v = new Truck();
                    break;
                case KindCode.TruckTrailer:
                    v = new TruckTrailer();
                    break;
                case KindCode.UsefulCar:
                    v = new UsefulCar();
                    break;
            }

            v.VIN = this.GetNodeValue(aNode, c_VIN_NODE_NAME, true);
            v.Body = this.ParseBody(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_BODY_NODE_NAME, c_NAME_NODE_NAME), true));
            v.Category = this.ParseCategory(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_CATEGORY_NODE_NAME, c_NAME_NODE_NAME), true));
            // Only the first two characters of this code are parsed, e.g. a code "ABX" is read as
            // "AB"; a code shorter than two characters makes Substring throw
            // ArgumentOutOfRangeException.
            string colCode = this.GetNodeValue(aNode, String.Format("{0}/{1}", c_COLOR_NODE_NAME, c_NAME_NODE_NAME), true);
            //XML protokol ma definovan analog pro vsechny barvy "Messing", co neni v Lexikonu => "IN" hodnota se ignoruje
            v.Color = this.ParseColor(colCode.Substring(0, 2));
            v.MetalicColor = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_METALLIC_PAINT_NODE_NAME, true));
            v.CountryOfFirstBuy = this.ParseCountry(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_COUNTRY_OF_ORIGIN_NODE_NAME, c_NAME_NODE_NAME), true));
            v.Fuel = this.ParseFuel(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_FUEL_NODE_NAME, c_NAME_NODE_NAME), true));
            // The Tachometer node itself is passed rather than a value; if it is missing, the null
            // node makes the first lookup inside ParseTachometer throw the version exception.
            v.Tachometer = this.ParseTachometer(aNode.SelectSingleNode(c_TACHOMETER_NODE_NAME));
            v.PowerEngine = this.ParsePowerEngine(aNode.SelectSingleNode(c_ENGINE_POWER_NODE_NAME));
            v.State = this.ParseState(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_STATE_NODE_NAME, c_NAME_NODE_NAME), true));
            DateTime dt;
            // Text that DateTime.TryParse cannot read under the current culture, including an
            // empty element, leaves dt as DateTime.MinValue, and that value is what gets passed
            // on.
            DateTime.TryParse(this.GetNodeValue(aNode, c_EXPIRATION_OF_STK_NODE_NAME, true), out dt);
            v.STKLimitation = DBDataConvert.ToDateTimeNullable(dt);
            // Convert.ToUInt16 needs a whole number from 0 to 65535; "2005" gives 2005, while
            // empty or non-numeric text throws FormatException and a value above 65535 throws
            // OverflowException.
            v.YearOfMade = Convert.ToUInt16(this.GetNodeValue(aNode, c_YEAR_OF_MADE_NODE_NAME, true));

            uint? cubature = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_CUBATURE_NODE_NAME, true), out cubature);
            v.SweptVolume = cubature;

            v.FirstOwner = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_FIRST_OWNER_NODE_NAME, true));
            v.HasServiceBook = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_SERVICE_BOOK_NODE_NAME, true));
            v.Note = this.GetNodeValue(aNode, c_NOTE_NODE_NAME, true);
            v.Crashed = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_CRASHED_NODE_NAME, true));

            // Tyto hodnoty se nemusi nastavit, jsou ignorovany
            uint? doors = null;
            // Doors, seats and tonnage are read for every kind, so all three elements must exist
            // even for a vehicle that keeps none of them.
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_NUMBER_OF_DOORS_NODE_NAME, true), out doors);
            uint? seats = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_NUMBER_OF_SEATS_NODE_NAME, true), out seats);
            v.CountOfSeats = seats;

            uint? tonnage = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_TONNAGE_NODE_NAME, true), out tonnage);

            //Nutna definice, jinak nelze volat prictiny atribut
            if (v is Bus) { (v as Bus).CountOfDoors = doors; }
            // A vehicle of none of these types, such as a Motorbike, keeps its doors unset.
            if (v is Car) { (v as Car).CountOfDoors = doors; }
            if (v is Caravan) { (v as Caravan).CountOfDoors = doors; }
            if (v is HouseCar) { (v as HouseCar).CountOfDoors = doors; }
            if (v is LandRover) { (v as LandRover).CountOfDoors = doors; }
            if (v is Machine) { (v as Machine).CountOfDoors = doors; }
            if (v is UsefulCar) { (v as UsefulCar).CountOfDoors = doors; }

            // Tonnage goes only to the truck and trailer types; Caravan takes doors, not tonnage.
            if (v is Truck) { (v as Truck).Tonnage = tonnage; }
            if (v is CarTrailer) { (v as CarTrailer).Tonnage = tonnage; }
            if (v is SemiTrailer) { (v as SemiTrailer).Tonnage = tonnage; }
            if (v is TruckTrailer) { (v as TruckTrailer).Tonnage = tonnage; }
            //****************************************************************

            v.EvidenceID = this.GetNodeValue(aNode, c_EVIDENCE_ID_NODE_NAME, true);
            // Sport is not read from the file and is always false for imported vehicles.
            v.Sport = false;
            // Equipment, manufacturer and model are looked up by v.Kind.Code, read from the new
            // vehicle object rather than from the local kind.
            v.Equipment = this.ParseEquipment(aNode.SelectSingleNode(c_EQUIPMENTS_NODE_NAME), v.Kind.Code);
            v.Manufacture = this.ParseManufacturer(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_MANUFACTURER_NODE_NAME, c_NAME_NODE_NAME), true), v.Kind.Code);
            // Manufacture must be set before this call, because ParseModel filters the models by
            // its ID.
            v.Model = this.ParseModel(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_MODEL_NODE_NAME, c_NAME_NODE_NAME), true), v.Manufacture, v.Kind.Code);
            v.ModelSpecific = this.GetNodeValue(aNode, c_MODEL_SPECIFIC_NODE_NAME, true);
            return v;
        }

        /// <summary>
        /// Fetches every manufacturer for the kind and returns the first whose name equals
        /// aManufacturer, ignoring case under the invariant culture, e.g. "abc" matches a row named
        /// "ABC". With no match it returns a Manufacturer from the parameterless constructor
        /// instead of null, so ParseModel still gets an object to read the ID from.
        /// </summary>
        private Manufacturer ParseManufacturer(string aManufacturer, KindCode aKind)
        {
            Manufacturer item;
            // The using block disposes the procedure object even when the loop returns early on a
            // match.
            using (DbGETMANUFACTURESBYKIND spGetManufacturesByKind = new DbGETMANUFACTURESBYKIND(Program.DBConnectionParameters))
            {
                // The kind is passed as the 16-bit integer of its enum value.
                spGetManufacturesByKind.KIND = Convert.ToInt16(aKind);
                foreach (DataRow row in spGetManufacturesByKind.ExecuteDataTable().Rows)
                {
                    item = new Manufacturer(Convert.ToInt16(row["ID"]), row["NAME"].ToString());
                    if (string.Equals(aManufacturer, item.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return item;
                    }
                }
            }
            return new Manufacturer();
        }

        /// <summary>
        /// Matches like ParseManufacturer, but over the models of the given manufacturer and kind;
        /// with no match it returns null, so the vehicle's Model stays null while the listing is
        /// still accepted.
        /// </summary>
        private Model ParseModel(string aModel, Manufacturer aManufacturer, KindCode aKind)
        {
            Model item;
            using (DbGETMODELSBYMANUFACTURE spGetModelsByManufacture = new DbGETMODELSBYMANUFACTURE(Program.DBConnectionParameters))
            {
                spGetModelsByManufacture.MANUFACTURE = aManufacturer.ID;
                // Here KIND takes the enum itself, where the other procedures get
                // Convert.ToInt16(aKind).
                spGetModelsByManufacture.KIND = aKind;
                foreach (DataRow row in spGetModelsByManufacture.ExecuteDataTable().Rows)
                {
                    item = new Model(Convert.ToInt16(row["ID"]), row["NAME"].ToString());
                    if (string.Equals(aModel, item.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Turns the Equipment/Name entries under the Equipments node into the matching equipment
        /// records known for the vehicle kind.
        /// </summary>
        private EquipmentCollection ParseEquipment(XmlNode aNode, KindCode aKind)
        {
            // Checked here because this method walks the node with SelectNodes instead of going
            // through GetNodeValue, which would catch a null node itself.
            if (aNode == null)
            {
                this.WriteParserLog(String.Format(Resource.ErrorMessage_ElementNotFound, c_EQUIPMENTS_NODE_NAME));
                throw new ParserECInvalidVersionException();
            }
            EquipmentCollection eqColl = new EquipmentCollection();
            List<Equipment> eqAll = new List<Equipment>();
            // All equipment for the kind is loaded once, so each XML entry is matched in memory
            // rather than with one query per entry.
            using (DbGETEQUIPMENTBYKIND spGetEquipmentByKind = new DbGETEQUIPMENTBYKIND(Program.DBConnectionParameters))
            {
                spGetEquipmentByKind.KIND = Convert.ToInt16(aKind);
                foreach (DataRow row in spGetEquipmentByKind.ExecuteDataTable().Rows)
                {
                    eqAll.Add(new Equipment(Convert.ToInt16(row["ID"]), row["NAME"].ToString()));
                }
            }

            // Each name is compared with the loaded names, ignoring case; the break makes at most
            // one Add per XML entry, and a name with no match is dropped with no log line or
            // error. Two entries with the same name each call Add with that match.
            foreach (XmlNode node in aNode.SelectNodes(String.Format("{0}/{1}", c_EQUIPMENT_NODE_NAME, c_NAME_NODE_NAME)))
            {
                foreach (Equipment item in eqAll)
                {
                    if (string.Equals(node.InnerText, item.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        eqColl.Add(item);
                        break;
                    }
                }
            }

            return eqColl;
        }

        /// <summary>
        /// Enum.Parse matches member names case-sensitively and also accepts a numeric string, e.g.
        /// "3" gives (KindCode)3 whether or not such a member is defined. An empty or unknown name
        /// throws ArgumentException, which is logged and turned into the version exception; the
        /// other code parsers below work the same way.
        /// </summary>
        private Kind ParseKind(string aKindCode)
        {
            try
            {
                KindCode code = (KindCode)Enum.Parse(typeof(KindCode), aKindCode);
                return new Kind(code);
            }
            catch (ArgumentException)
            {
                this.WriteApplicationLog(String.Format("Unrecognized KindCode ({0})", aKindCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private Fuel ParseFuel(string aFuelCode)
        {
            try
            {
                FuelCode code = (FuelCode)Enum.Parse(typeof(FuelCode), aFuelCode);
                return new Fuel(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized FuelCode ({0})", aFuelCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private State ParseState(string aStateCode)
        {
            try
            {
                StateCode code = (StateCode)Enum.Parse(typeof(StateCode), aStateCode);
                return new State(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized StateCode ({0})", aStateCode));
                throw new ParserECInvalidVersionException();
            }
        }

        /// <summary>
        /// ParseVehicle passes only a two-character prefix, so only enum names of at most two
        /// characters, or numeric strings, can match here.
        /// </summary>
        private Color ParseColor(string aColorCode)
        {
            try
            {
                ColorCode code = (ColorCode)Enum.Parse(typeof(ColorCode), aColorCode);
                return new Color(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized ColorCode ({0})", aColorCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private Country ParseCountry(string aCountryCode)
        {
            try
            {
                CountryCode code = (CountryCode)Enum.Parse(typeof(CountryCode), aCountryCode);
                return new Country(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized CountryCode ({0})", aCountryCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private Category ParseCategory(string aCategoryCode)
        {
            try
            {
                CategoryCode code = (CategoryCode)Enum.Parse(typeof(CategoryCode), aCategoryCode);
                return new Category(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized CategoryCode ({0})", aCategoryCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private Body ParseBody(string aBodyCode)
        {
            try
            {
                BodyCode code = (BodyCode)Enum.Parse(typeof(BodyCode), aBodyCode);
                return new Body(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized BodyCode ({0})", aBodyCode));
                throw new ParserECInvalidVersionException();
            }
        }

        /// <summary>
        /// Reads Unit/Name and then Value under the Tachometer node; the unit is parsed first, so a
        /// bad unit fails before the value is read.
        /// </summary>
        private Tachometer ParseTachometer(XmlNode aNode)
        {
            Tachometer tach = new Tachometer();
            tach.Unit = this.ParseDistanceUnit(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_UNIT_NODE_NAME, c_NAME_NODE_NAME), true));

            uint? val = null;
            // The Value element must exist; its text ends up as a nullable uint through
            // DBDataConvert.
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_VALUE_NODE_NAME, true), out val);
            tach.Value = val;

            return tach;
        }

        private DistanceUnit ParseDistanceUnit(string aDistanceUnitCode)
        {
            try
            {
                DistanceUnitCode code = (DistanceUnitCode)Enum.Parse(typeof(DistanceUnitCode), aDistanceUnitCode);
                return new DistanceUnit(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized DistanceUnitCode ({0})", aDistanceUnitCode));
                throw new ParserECInvalidVersionException();
            }
        }

        /// <summary>
        /// Both ValueKw and ValuePs must be present; each is stored as read, with no conversion
        /// from one to the other.
        /// </summary>
        private PowerEngine ParsePowerEngine(XmlNode aNode)
        {
            PowerEngine power = new PowerEngine();

            uint? kw = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_VALUE_KW_NODE_NAME, true), out kw);

            uint? ps = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_VALUE_PS_NODE_NAME, true), out ps);

            power.ValueKw = kw;
            power.ValuePs = ps;

            return power;
        }

        private PowerEngineUnit ParsePowerEngineUnit(string aPowerEngineUnitCode)
        {
            try
            {
                PowerEngineUnitCode code = (PowerEngineUnitCode)Enum.Parse(typeof(PowerEngineUnitCode), aPowerEngineUnitCode);
                return new PowerEngineUnit(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized PowerEngineUnitCode ({0})", aPowerEngineUnitCode));
                throw new ParserECInvalidVersionException();
            }
        }

        /// <summary>
        /// A missing Price node arrives here as null, so the first lookup, Currency/Name, throws
        /// the version exception.
        /// </summary>
        private Price ParsePrice(XmlNode aNode)
        {
            Price price = new Price();
            price.Currency = this.ParseCurrency(this.GetNodeValue(aNode, String.Format("{0}/{1}", c_CURRENCY_NODE_NAME, c_NAME_NODE_NAME), true));

            // The financing code is read here but parsed only after ConsumerLending, so a missing
            // ConsumerLending element is reported before an unknown financing code.
            string financingPossibility = this.GetNodeValue(aNode, String.Format("{0}/{1}", c_LEASING_POSSIBILITIES_NODE_NAME, c_NAME_NODE_NAME), true);

            price.ConsumerLending = this.ParseBoolean(this.GetNodeValue(aNode, c_CONSUMER_LENDING_NODE_NAME, true));

            price.FinancingPossibility = this.ParseFinancingPossibility(financingPossibility);

            price.IsPreferredWithoutVAT = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_PREFERRED_CURRENT_WITHOUT_VAT_NODE_NAME, true));

            uint? priceWithVat = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_CURRENT_WITH_VAT_NODE_NAME, true), out priceWithVat);

            uint? priceWithoutVat = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_CURRENT_WITHOUT_VAT_NODE_NAME, true), out priceWithoutVat);

            uint? forDealers = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_FOR_DEALERS_NODE_NAME, true), out forDealers);

            uint? original = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_ORIGINAL_NODE_NAME, true), out original);

            price.CurrentWithVAT = priceWithVat;
            price.ForDealers = forDealers;
            price.Original = original;
            price.CurrentWithoutVAT = priceWithoutVat;
            price.IsGood = this.ParseBoolean(this.GetNodeValue(aNode, c_IS_GOOD_NODE_NAME, true));

            uint? instalment = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_INSTALMENT_NODE_NAME, true), out instalment);

            uint? numberOfInstalments = null;
            DBDataConvert.UInt32TryParse(this.GetNodeValue(aNode, c_NUMBER_OF_INSTALMENTS_NODE_NAME, true), out numberOfInstalments);

            // A Leasing object is created for every price, whatever the instalment values read
            // above.
            price.Leasing = new Leasing();

            price.Leasing.Payment = instalment;
            price.Leasing.NumberOfPayments = numberOfInstalments;

            return price;
        }

        private FinancingPossibility ParseFinancingPossibility(string aFinancingPossibilityCode)
        {
            try
            {
                FinancingPossibilityCode code = (FinancingPossibilityCode)Enum.Parse(typeof(FinancingPossibilityCode), aFinancingPossibilityCode);
                return new FinancingPossibility(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized FinancingPossibilityCode ({0})", aFinancingPossibilityCode));
                throw new ParserECInvalidVersionException();
            }
        }

        private Currency ParseCurrency(string aCurrencyCode)
        {
            try
            {
                CurrencyCode code = (CurrencyCode)Enum.Parse(typeof(CurrencyCode), aCurrencyCode);
                return new Currency(code);
            }
            catch (ArgumentException)
            {
                WriteApplicationLog(String.Format("Unrecognized CurrencyCode ({0})", aCurrencyCode));
                throw new ParserECInvalidVersionException();
            }
        }
    }
}
