/*
 * Reads an XML listing export and turns each inzerat element into an Advertisement that holds a
 * Vehicle and a Price, then saves each one through the main form. The constructor loads the whole
 * document, and Parse drives the chain ParseAdvertisements, ParseAdvertisement, then ParseVehicle
 * and ParsePrice, which read child elements by relative XPath. Single-letter or two-letter code
 * values go through small switch mappers that wrap library code enums. Unknown codes turn into
 * null objects. The loaded document is the only shared state. Every listing is parsed into a list
 * before the first save, so a parse exception in any listing stops the run before anything is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using MivaLia.SelraLin.Advertisements;
using MivaLia.SelraLin.MotoStructures;
using Alvilix.Data;

namespace Alvilix.MivaLiaClient
{
	class ParserTipCars
	{
		/// <summary>
		/// Filled once by the constructor and only read afterwards, so each Parse call walks the
		/// same loaded content.
		/// </summary>
		private XmlDocument xml = new XmlDocument();

		#region Constructors

		/// <summary>
		/// XmlDocument.Load reads the file at once, so a missing file or malformed XML makes the
		/// constructor throw and no parser exists.
		/// </summary>
		public ParserTipCars(string aFileFullName)
		{
			xml.Load(aFileFullName);
		}

		#endregion Constructors

		/// <summary>
		/// Each parsed listing is stored through the vehicle card's insert, as ParserEC does.
		/// </summary>
		public void Parse()
		{
			// Iterates a list that is already complete, so saving starts only after every listing
			// has parsed without an exception.
			foreach (Advertisement advertisement in ParseAdvertisements())
			{
				// The save call on the next line passes no advertisement of its own. This
				// assignment has to come first on every pass of the loop.
				Program.FormMain.FormVehicles.ActiveAdvertisement = advertisement;
				Program.FormMain.FormVehicleCard.SaveNewRecord();
			}
		}

		/// <summary>
		/// Collects advertisements in document order. A file with no inzerat elements gives an
		/// empty list, and Parse then saves nothing.
		/// </summary>
		private List<Advertisement> ParseAdvertisements()
		{
			List<Advertisement> toReturn = new List<Advertisement>();

			// The leading // in "//inzerat" matches inzerat elements at any depth, not only the
			// root's children. Each match is handed to ParseAdvertisement as the context node for
			// its relative paths.
			foreach (XmlNode nodeAdvertisement in xml.SelectNodes("//inzerat"))
			{
				Advertisement advertisement = ParseAdvertisement(nodeAdvertisement);
				if (advertisement != null)
					toReturn.Add(advertisement);
			}

			return toReturn;
		}

		/// <summary>
		/// Builds one advertisement from an inzerat node. The vehicle data comes from the node's
		/// own children, and the price comes from its cenove_udaje child.
		/// </summary>
		private Advertisement ParseAdvertisement(XmlNode aNode)
		{
			Advertisement toReturn = new Advertisement();
			// The date is the moment of parsing, not a value from the file, so importing the same
			// file twice gives different dates.
			toReturn.Date = DateTime.Now;
			toReturn.Status = MivaLia.SelraLin.Status.Active;
			toReturn.Vehicle = ParseVehicle(aNode);
			toReturn.Price = ParsePrice(aNode.SelectSingleNode("cenove_udaje"));

			return toReturn;
		}

		/// <summary>
		/// When nothing matches, SelectSingleNode returns null and reading InnerText throws. Every
		/// path read through here must therefore exist in each listing, even where its value may be
		/// empty.
		/// </summary>
		private string GetNodeValue(XmlNode aNode, string aNodePath)
		{
			return aNode.SelectSingleNode(aNodePath).InnerText;
		}

		/// <summary>
		/// Only "A" (true) and "N" (false) are accepted. The match is case-sensitive, so "a", an
		/// empty string or any other text throws.
		/// </summary>
		private bool ParseBoolean(string aTipCarsBoolCode)
		{
			switch (aTipCarsBoolCode)
			{
				case "A": return true;
				case "N": return false;
			}

			throw new Exception("Unrecognized boolean");
		}

		/// <summary>
		/// Chooses the concrete vehicle class from the kind code, then fills the common fields, and
		/// finally sets the type-specific door count or tonnage.
		/// </summary>
		private Vehicle ParseVehicle(XmlNode aNode)
		{
			Vehicle toReturn = null;

			// For example, a kod of "D" maps to KindCode.Truck, and the switch below then creates
			// a Truck.
			Kind k = ParseKind(GetNodeValue(aNode, "skupina/kod"));
			switch (k.Code)
			{
				case MivaLia.SelraLin.KindCode.Car:
					toReturn = new Car(); break;
				case MivaLia.SelraLin.KindCode.Bus:
					toReturn = new Bus(); break;
				case MivaLia.SelraLin.KindCode.Caravan:
					toReturn = new Caravan(); break;
				case MivaLia.SelraLin.KindCode.CarTrailer:
					toReturn = new CarTrailer(); break;
				case MivaLia.SelraLin.KindCode.HouseCar:
					toReturn = new HouseCar(); break;
				case MivaLia.SelraLin.KindCode.LandRover:
					toReturn = new LandRover(); break;
				case MivaLia.SelraLin.KindCode.Machine:
					toReturn = new Machine(); break;
				case MivaLia.SelraLin.KindCode.Motorbike:
					toReturn = new Motorbike(); break;
				case MivaLia.SelraLin.KindCode.SemiTrailer:
					toReturn = new SemiTrailer(); break;
				case MivaLia.SelraLin.KindCode.Truck:
					toReturn = new Truck(); break;
				case MivaLia.SelraLin.KindCode.TruckTrailer:
					toReturn = new TruckTrailer(); break;
				case MivaLia.SelraLin.KindCode.UsefulCar:
					toReturn = new UsefulCar(); break;
			}

			// From here on, each field is read with GetNodeValue, so every one of these child
			// paths has to be present under the listing node.
			toReturn.VIN = GetNodeValue(aNode, "vin");
			toReturn.Body = ParseBody(GetNodeValue(aNode, "karoserie/kod"));
			toReturn.Category = ParseCategory(GetNodeValue(aNode, "kategorie/kod"));
			// The colour kod carries a two-letter base colour and an optional trailing M. For
			// example, "QBM" gives "QB", which is Blue, with MetalicColor true, while "WB" gives
			// White, not metallic.
			string barva = GetNodeValue(aNode, "barva/kod");
			// Substring(0, 2) throws if the kod has fewer than two characters.
			toReturn.Color = ParseColor(barva.Substring(0, 2));
			toReturn.MetalicColor = barva.EndsWith("M") ? true : false;
			toReturn.CountryOfFirstBuy = ParseCountry(GetNodeValue(aNode, "stat_puvodu/kod"));
			toReturn.Fuel = ParseFuel(GetNodeValue(aNode, "palivo/kod"));
			toReturn.Tachometer = ParseTachometer(aNode.SelectSingleNode("tachometr"));
			toReturn.PowerEngine = ParsePowerEngine(aNode.SelectSingleNode("vykon_motoru"));
			toReturn.State = ParseState(GetNodeValue(aNode, "stav/kod"));
			// If TryParse fails, for example on an empty stk, stk is left at DateTime.MinValue,
			// and that value is what gets passed to ToDateTimeNullable.
			DateTime stk;
			DateTime.TryParse(GetNodeValue(aNode, "stk"), out stk);
			toReturn.STKLimitation = DBDataConvert.ToDateTimeNullable(stk);
			// Only the first four characters are read, so "2005-03" gives 2005. A value shorter
			// than four characters, or a non-numeric one, throws from Substring or
			// Convert.ToUInt16.
			toReturn.YearOfMade = (UInt32)Convert.ToUInt16(GetNodeValue(aNode, "rok_vyroby").Substring(0, 4));
			uint? sweptVolume = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "obsah_motoru"), out sweptVolume);
			toReturn.SweptVolume = sweptVolume;
			// Each of these yes/no fields goes through ParseBoolean, so any value other than "A"
			// or "N" aborts the whole import.
			toReturn.FirstOwner = ParseBoolean(GetNodeValue(aNode, "prvni_majitel"));
			toReturn.HasServiceBook = ParseBoolean(GetNodeValue(aNode, "servisni_knizka"));
			toReturn.Note = GetNodeValue(aNode, "poznamka");
			// The flag is inverted. A nebourane value of "A" gives Crashed = false, and "N" gives
			// Crashed = true.
			toReturn.Crashed = !ParseBoolean(GetNodeValue(aNode, "nebourane"));
			toReturn.ModelSpecific = GetNodeValue(aNode, "provedeni");
			uint? countOfDoors = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "dvere"), out countOfDoors);
			uint? countOfSeats = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "mista"), out countOfSeats);
			toReturn.CountOfSeats = countOfSeats;
			uint? tonnage = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "nosnost"), out tonnage); 
			// The door count is parsed for every listing but stored only on these types. Since is
			// also matches subclasses, a class that derives from one of them receives the value
			// too.
			if (toReturn is Bus)
				(toReturn as Bus).CountOfDoors = countOfDoors;
			if (toReturn is Car)
				(toReturn as Car).CountOfDoors = countOfDoors;
			if (toReturn is Caravan)
				(toReturn as Caravan).CountOfDoors = countOfDoors;
			if (toReturn is HouseCar)
				(toReturn as HouseCar).CountOfDoors = countOfDoors;
			if (toReturn is LandRover)
				(toReturn as LandRover).CountOfDoors = countOfDoors;
			if (toReturn is Machine)
				(toReturn as Machine).CountOfDoors = countOfDoors;
			if (toReturn is UsefulCar)
				(toReturn as UsefulCar).CountOfDoors = countOfDoors;

			// Tonnage follows the same pattern as the door count, for the truck and trailer types.
			if (toReturn is Truck)
				(toReturn as Truck).Tonnage = tonnage;
			if (toReturn is CarTrailer)
				(toReturn as CarTrailer).Tonnage = tonnage;
			if (toReturn is SemiTrailer)
				(toReturn as SemiTrailer).Tonnage = tonnage;
			if (toReturn is TruckTrailer)
				(toReturn as TruckTrailer).Tonnage = tonnage;

			toReturn.EvidenceID = GetNodeValue(aNode, "evidencni_cislo");
			// Sport is fixed to false because no element in the listing is read for it.
			toReturn.Sport = false;

			return toReturn;
		}

		/// <summary>
		/// Maps the kind code to a Kind. An unlisted code, including lowercase letters, returns
		/// null.
		/// </summary>
		private Kind ParseKind(string aTipCarsKindCode)
		{
			switch (aTipCarsKindCode)
			{
				case "A": return new Kind(MivaLia.SelraLin.KindCode.Car);
				case "B": return new Kind(MivaLia.SelraLin.KindCode.LandRover);
				case "C": return new Kind(MivaLia.SelraLin.KindCode.UsefulCar);
				case "D": return new Kind(MivaLia.SelraLin.KindCode.Truck);
				case "E": return new Kind(MivaLia.SelraLin.KindCode.Bus);
				case "F": return new Kind(MivaLia.SelraLin.KindCode.HouseCar);
				case "G": return new Kind(MivaLia.SelraLin.KindCode.CarTrailer);
				case "J": return new Kind(MivaLia.SelraLin.KindCode.Motorbike);
				case "S": return new Kind(MivaLia.SelraLin.KindCode.Machine);
				case "L": return new Kind(MivaLia.SelraLin.KindCode.Caravan);
			}

			return null;
		}

		/// <summary>
		/// Fuel letters map to library fuel codes. An unknown letter returns null, and the Fuel
		/// field is left null.
		/// </summary>
		private Fuel ParseFuel(string aTipCarsFuelCode)
		{
			switch (aTipCarsFuelCode)
			{
				case "A": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineLeaded);
				case "H": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineLead);
				case "D": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineUnleaded);
				case "E": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineHydrobenzene);
				case "F": return new Fuel(MivaLia.SelraLin.FuelCode.Diesel);
				case "C": return new Fuel(MivaLia.SelraLin.FuelCode.Ethanol);
				case "B": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineElectro);
				case "G": return new Fuel(MivaLia.SelraLin.FuelCode.GasolineGas);
			}

			return null;
		}

		/// <summary>
		/// State codes are case-sensitive letters. An unlisted letter returns null.
		/// </summary>
		private State ParseState(string aTipCarsStateCode)
		{
			switch (aTipCarsStateCode)
			{
				case "N": return new State(MivaLia.SelraLin.StateCode.New);
				case "P": return new State(MivaLia.SelraLin.StateCode.NewNotRegistered);
				case "A": return new State(MivaLia.SelraLin.StateCode.ZeroKm);
				case "G": return new State(MivaLia.SelraLin.StateCode.LimouisineUsed);
				// "B" and "Y" share a single result, so both are stored as Used.
				case "B":
				case "Y": return new State(MivaLia.SelraLin.StateCode.Used);
				case "H": return new State(MivaLia.SelraLin.StateCode.UsedCondition);
				case "C": return new State(MivaLia.SelraLin.StateCode.UsedAbroad);
				case "E": return new State(MivaLia.SelraLin.StateCode.UsedToRestore);
				case "F": return new State(MivaLia.SelraLin.StateCode.UsedRestored);
				case "W": return new State(MivaLia.SelraLin.StateCode.UsedDissasembled);
				case "X": return new State(MivaLia.SelraLin.StateCode.OriginalGermanState);
				case "Z": return new State(MivaLia.SelraLin.StateCode.OriginalCzechState);
				case "U": return new State(MivaLia.SelraLin.StateCode.UsedCommercial);
			}

			return null;
		}

		/// <summary>
		/// Receives only the first two characters of the colour kod, since the metallic suffix has
		/// already been stripped by the caller. A pair that isn't listed returns null.
		/// </summary>
		private Color ParseColor(string aTipCarsColorCode)
		{
			switch (aTipCarsColorCode)
			{
				case "WB": return new Color(MivaLia.SelraLin.ColorCode.White);
				case "CB": return new Color(MivaLia.SelraLin.ColorCode.Cinamonic);
				case "RB": return new Color(MivaLia.SelraLin.ColorCode.Red);
				case "FB": return new Color(MivaLia.SelraLin.ColorCode.Pink);
				case "NB": return new Color(MivaLia.SelraLin.ColorCode.Orange);
				case "BB": return new Color(MivaLia.SelraLin.ColorCode.Violet);
				case "OB": return new Color(MivaLia.SelraLin.ColorCode.Silver);
				case "ZB": return new Color(MivaLia.SelraLin.ColorCode.Gold);
				case "RC": return new Color(MivaLia.SelraLin.ColorCode.DarkRed);
				case "NC": return new Color(MivaLia.SelraLin.ColorCode.DarkOrange);
				case "BC": return new Color(MivaLia.SelraLin.ColorCode.DarkViolet);
				case "EC": return new Color(MivaLia.SelraLin.ColorCode.DarkBrown);
				case "GC": return new Color(MivaLia.SelraLin.ColorCode.DarkYellow);
				case "EB": return new Color(MivaLia.SelraLin.ColorCode.Brown);
				case "RD": return new Color(MivaLia.SelraLin.ColorCode.LightRed);
				case "ND": return new Color(MivaLia.SelraLin.ColorCode.LightOrange);
				case "BD": return new Color(MivaLia.SelraLin.ColorCode.LightViolet);
				case "ED": return new Color(MivaLia.SelraLin.ColorCode.LightBrown);
				case "GD": return new Color(MivaLia.SelraLin.ColorCode.LightYellow);
				case "VB": return new Color(MivaLia.SelraLin.ColorCode.Greenn);
				case "GB": return new Color(MivaLia.SelraLin.ColorCode.Grey);
				case "YB": return new Color(MivaLia.SelraLin.ColorCode.Yellow);
				case "QB": return new Color(MivaLia.SelraLin.ColorCode.Blue);
			}

			return null;
		}

		/// <summary>
		/// Country letters map to library country codes. An unlisted letter returns null, which
		/// differs from the explicit NotDefined mapping below.
		/// </summary>
		private Country ParseCountry(string aTipCarsCountryCode)
		{
			switch (aTipCarsCountryCode)
			{
				case "C": return new Country(MivaLia.SelraLin.CountryCode.France);
				case "E": return new Country(MivaLia.SelraLin.CountryCode.Holland);
				case "O": return new Country(MivaLia.SelraLin.CountryCode.Belgium);
				case "F": return new Country(MivaLia.SelraLin.CountryCode.Germany);
				case "A": return new Country(MivaLia.SelraLin.CountryCode.Austria);
				case "D": return new Country(MivaLia.SelraLin.CountryCode.Denmark);
				case "T": return new Country(MivaLia.SelraLin.CountryCode.Italy);
				case "R": return new Country(MivaLia.SelraLin.CountryCode.USA);
				case "G": return new Country(MivaLia.SelraLin.CountryCode.Greece);
				case "H": return new Country(MivaLia.SelraLin.CountryCode.CzechRepublic);
				case "N": return new Country(MivaLia.SelraLin.CountryCode.HongKong);
				case "I": return new Country(MivaLia.SelraLin.CountryCode.Lithuania);
				case "Q": return new Country(MivaLia.SelraLin.CountryCode.Slovakia);
				case "U": return new Country(MivaLia.SelraLin.CountryCode.Switzerland);
				case "P": return new Country(MivaLia.SelraLin.CountryCode.Portugal);
				case "M": return new Country(MivaLia.SelraLin.CountryCode.finland);
				case "L": return new Country(MivaLia.SelraLin.CountryCode.Sweden);
			 	case "S": return new Country(MivaLia.SelraLin.CountryCode.Spain);
				// "B" maps to a real NotDefined value, not to null.
				case "B": return new Country(MivaLia.SelraLin.CountryCode.NotDefined);
				case "K": return new Country(MivaLia.SelraLin.CountryCode.GreatBritain);
				case "J": return new Country(MivaLia.SelraLin.CountryCode.Ireland);
				case "V": return new Country(MivaLia.SelraLin.CountryCode.Poland);
			}

			return null;
		}

		/// <summary>
		/// Only "N", "O" and "V" are recognised. Anything else returns null.
		/// </summary>
		private Category ParseCategory(string aTipCarsCategoryCode)
		{
			switch (aTipCarsCategoryCode)
			{
				case "N": return new Category(MivaLia.SelraLin.CategoryCode.New);
				case "O": return new Category(MivaLia.SelraLin.CategoryCode.Used);
				case "V": return new Category(MivaLia.SelraLin.CategoryCode.Imported);
			}

			return null;
		}

		/// <summary>
		/// Body codes are case-sensitive: "a" gives Convertible while "A" gives ConvertibleSport.
		/// Several codes share a result, for example "V", "y" and "N" all give OpenEntourage.
		/// Unlisted codes return null.
		/// </summary>
		private Body ParseBody(string aTipCarsBodyCode)
		{
			switch (aTipCarsBodyCode)
			{
				case "a": return new Body(MivaLia.SelraLin.BodyCode.Convertible);
				case "w": return new Body(MivaLia.SelraLin.BodyCode.ConvertibleCoupe);
				case "b": return new Body(MivaLia.SelraLin.BodyCode.ConvertibleLuxury);
				case "A": return new Body(MivaLia.SelraLin.BodyCode.ConvertibleSport);
				case "C": return new Body(MivaLia.SelraLin.BodyCode.Combi);
				case "D": return new Body(MivaLia.SelraLin.BodyCode.CombiTipper);
				case "B": return new Body(MivaLia.SelraLin.BodyCode.CombiVan);
				case "G": return new Body(MivaLia.SelraLin.BodyCode.CombiOffroad);
				case "c": return new Body(MivaLia.SelraLin.BodyCode.Coupe);
				case "d":
				case "e": return new Body(MivaLia.SelraLin.BodyCode.ClosedRoofBoxTruck);
				case "E":
				case "f": return new Body(MivaLia.SelraLin.BodyCode.WithClosedBoxVan);
				case "I": return new Body(MivaLia.SelraLin.BodyCode.Plane);
				case "J": return new Body(MivaLia.SelraLin.BodyCode.Motocycle);
				case "V":
				case "y":
				case "N": return new Body(MivaLia.SelraLin.BodyCode.OpenEntourage);
				case "X":
				case "x":
				case "P": return new Body(MivaLia.SelraLin.BodyCode.OpenSuitcaseBoxTruck);
				case "g":
				case "h": return new Body(MivaLia.SelraLin.BodyCode.OpenCar);
				case "t": return new Body(MivaLia.SelraLin.BodyCode.OpenAirplane);
				case "T": return new Body(MivaLia.SelraLin.BodyCode.OpenAirplaneRoll);
				case "F": return new Body(MivaLia.SelraLin.BodyCode.OpenPickUp);
				case "M": return new Body(MivaLia.SelraLin.BodyCode.Mini);
				case "W":
				case "O": return new Body(MivaLia.SelraLin.BodyCode.Van);
				case "Y":
				case "Q": return new Body(MivaLia.SelraLin.BodyCode.LimousineCoupe);
				case "Z":
				case "R": return new Body(MivaLia.SelraLin.BodyCode.LimousineLuxury);
				case "U": return new Body(MivaLia.SelraLin.BodyCode.Limousine);
				case "S": return new Body(MivaLia.SelraLin.BodyCode.BusMini);
				case "H": return new Body(MivaLia.SelraLin.BodyCode.Aluminium);
				case "L": return new Body(MivaLia.SelraLin.BodyCode.TouringLuxury);
				case "K": return new Body(MivaLia.SelraLin.BodyCode.Touring);
				case "1": return new Body(MivaLia.SelraLin.BodyCode.Oval);
				case "0": return new Body(MivaLia.SelraLin.BodyCode.WoodenSides);
				case "2": return new Body(MivaLia.SelraLin.BodyCode.ClosedCoupe);
				case "3": return new Body(MivaLia.SelraLin.BodyCode.HandyBoy);
				case "4": return new Body(MivaLia.SelraLin.BodyCode.Extended);
				case "5": return new Body(MivaLia.SelraLin.BodyCode.Pullman);
				case "6": return new Body(MivaLia.SelraLin.BodyCode.Sleepr);
				case "7": return new Body(MivaLia.SelraLin.BodyCode.Sport);
				case "8": return new Body(MivaLia.SelraLin.BodyCode.Trienieru);
				case "9": return new Body(MivaLia.SelraLin.BodyCode.Luxury);
				case "j": return new Body(MivaLia.SelraLin.BodyCode.Hatchback);
				case "i": return new Body(MivaLia.SelraLin.BodyCode.HatchbackCoupe);
				case "k": return new Body(MivaLia.SelraLin.BodyCode.HatchbackLuxury);
				case "l": return new Body(MivaLia.SelraLin.BodyCode.HatchbackCombi);
				case "m": return new Body(MivaLia.SelraLin.BodyCode.HatchbackMultizone);
				case "n": return new Body(MivaLia.SelraLin.BodyCode.HatchbackMultizoneCoupe);
				case "o": return new Body(MivaLia.SelraLin.BodyCode.HatchbackMultizoneLuxur);
				case "p": return new Body(MivaLia.SelraLin.BodyCode.hatchbackMultizoneCombi);
				case "r": return new Body(MivaLia.SelraLin.BodyCode.HatchbackOffroad);
				case "q": return new Body(MivaLia.SelraLin.BodyCode.HatchbackOffroadCoupe);
				case "s": return new Body(MivaLia.SelraLin.BodyCode.HatchbackOffroadLuxury);
				case "u": return new Body(MivaLia.SelraLin.BodyCode.HatchbackOffroadCombi);
				case "v": return new Body(MivaLia.SelraLin.BodyCode.HatchbackCoupeOffroad);
			}

			return null;
		}

		/// <summary>
		/// Expects the tachometr node. Its kod_jednotky gives the unit and najeto the distance, and
		/// both children must exist.
		/// </summary>
		private Tachometer ParseTachometer(XmlNode aNode)
		{
			Tachometer toReturn = new Tachometer();
			toReturn.Unit = ParseDistanceUnit(GetNodeValue(aNode, "kod_jednotky"));
			uint? value = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "najeto"), out value);
			toReturn.Value = value;

			return toReturn;
		}

		/// <summary>
		/// "A", "B" and "C" give Km, Miles and Hours. Any other value returns null.
		/// </summary>
		private DistanceUnit ParseDistanceUnit(string aTipCarsDistanceUnitCode)
		{
			switch (aTipCarsDistanceUnitCode)
			{
				case "A": return new DistanceUnit(MivaLia.SelraLin.DistanceUnitCode.Km);
				case "B": return new DistanceUnit(MivaLia.SelraLin.DistanceUnitCode.Miles);
				case "C": return new DistanceUnit(MivaLia.SelraLin.DistanceUnitCode.Hours);
			}

			return null;
		}

		/// <summary>
		/// Expects the vykon_motoru node. The single numeric vykon value is routed by its unit code
		/// into either the kW field or the PS field.
		/// </summary>
		private PowerEngine ParsePowerEngine(XmlNode aNode)
		{
			PowerEngine toReturn = new PowerEngine();
			PowerEngineUnit unit = ParsePowerEngineUnit(GetNodeValue(aNode, "kod_jednotky"));
			uint? value = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "vykon"), out value);

			// Only the field that matches the unit receives the value. For example, kod_jednotky
			// "B" with vykon "110" sets ValuePs to 110 and leaves ValueKw unset.
			if (unit.Code == MivaLia.SelraLin.PowerEngineUnitCode.kW)
				toReturn.ValueKw = value;
			if (unit.Code == MivaLia.SelraLin.PowerEngineUnitCode.PS)
				toReturn.ValuePs = value;

			return toReturn;
		}

		/// <summary>
		/// "A" gives kW and "B" gives PS. Any other value returns null.
		/// </summary>
		private PowerEngineUnit ParsePowerEngineUnit(string aTipCarsPowerEngineUnitCode)
		{
			switch (aTipCarsPowerEngineUnitCode)
			{
				case "A": return new PowerEngineUnit(MivaLia.SelraLin.PowerEngineUnitCode.kW);
				case "B": return new PowerEngineUnit(MivaLia.SelraLin.PowerEngineUnitCode.PS);
			}

			return null;
		}

		/// <summary>
		/// Expects the cenove_udaje node. Every child path read below, including the leasing
		/// fields, must be present.
		/// </summary>
		private Price ParsePrice(XmlNode aNode)
		{
			Price toReturn = new Price();

			toReturn.Currency = ParseCurrency(GetNodeValue(aNode, "kod_meny"));
			string tipCarsFinancingPossibility = GetNodeValue(aNode, "moznosti_financovani");
			// The financing text is read as a set of letters. A "C" anywhere turns on
			// ConsumerLending, independent of the A or B check in ParseFinancingPossibility.
			toReturn.ConsumerLending = tipCarsFinancingPossibility.Contains("C") ? true : false;
			toReturn.FinancingPossibility = ParseFinancingPossibility(tipCarsFinancingPossibility);
			toReturn.IsPreferredWithoutVAT = ParseBoolean(GetNodeValue(aNode, "dph"));
			uint? priceCurrent = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "cena"), out priceCurrent);
			uint? priceForDelers = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "dealerska_cena"), out priceForDelers);
			uint? priceOriginal = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "puvodni_cena"), out priceOriginal);

			// With dph = "A", the current price is stored as CurrentWithoutVAT. With "N", it is
			// stored as CurrentWithVAT. The dealer and original prices are kept in both cases.
			if (toReturn.IsPreferredWithoutVAT)
			{
				toReturn.CurrentWithoutVAT = priceCurrent;
			}
			else
			{
				toReturn.CurrentWithVAT=priceCurrent;
			}
			toReturn.ForDealers = priceForDelers;
			toReturn.Original = priceOriginal;
			toReturn.IsGood = ParseBoolean(GetNodeValue(aNode, "dobra_cena"));

			uint? leasingPayment = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "leasing_splatka"), out leasingPayment);
			uint? leasingNumberOfPayments = null;
			DBDataConvert.UInt32TryParse(GetNodeValue(aNode, "leasing_pocet"),out leasingNumberOfPayments);
			toReturn.Leasing = new Leasing();
			toReturn.Leasing.Payment = leasingPayment;
			toReturn.Leasing.NumberOfPayments = leasingNumberOfPayments;

			return toReturn;
		}

		/// <summary>
		/// "A" is checked before "B", so "AB" gives PreferentialLoan and "B" alone gives Leasing. A
		/// value without either letter, such as "C" or an empty string, returns null.
		/// </summary>
		private FinancingPossibility ParseFinancingPossibility(string aTipCarsFinancingPossibilityCode)
		{
			if (aTipCarsFinancingPossibilityCode.Contains("A"))
				return new FinancingPossibility(MivaLia.SelraLin.FinancingPossibilityCode.PreferentialLoan);
			else if (aTipCarsFinancingPossibilityCode.Contains("B"))
				return new FinancingPossibility(MivaLia.SelraLin.FinancingPossibilityCode.Leasing);

			return null;
		}

		/// <summary>
		/// Currency letters map to library currency codes. An unlisted letter returns null.
		/// </summary>
		private Currency ParseCurrency(string aTipCarsCurrencyCode)
		{
			switch (aTipCarsCurrencyCode)
			{
				case "F": return new Currency(MivaLia.SelraLin.CurrencyCode.CFRAccordion);
				case "L": return new Currency(MivaLia.SelraLin.CurrencyCode.CzechCrowns);
				case "K": return new Currency(MivaLia.SelraLin.CurrencyCode.DanishCrowns);
				case "A": return new Currency(MivaLia.SelraLin.CurrencyCode.EuroZone);
				case "O": return new Currency(MivaLia.SelraLin.CurrencyCode.Rumanian);
				case "N": return new Currency(MivaLia.SelraLin.CurrencyCode.NorvegianCrowns);
				case "C": return new Currency(MivaLia.SelraLin.CurrencyCode.Psalms);
				case "M": return new Currency(MivaLia.SelraLin.CurrencyCode.Forints);
				case "D": return new Currency(MivaLia.SelraLin.CurrencyCode.USDollars);
			}

			return null;
		}
	}
}
