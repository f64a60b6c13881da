/*
 * Abstract base holding every attribute the vehicle types share: identification, catalogue objects
 * such as State, Kind, Manufacture, Model, Color, Fuel and Body, condition flags, dates and sizes.
 * Field initializers give each new vehicle usable defaults before any subclass constructor runs:
 * fresh objects instead of nulls, empty strings, and null for optional numbers and dates. Each
 * shown subclass then replaces Kind with its own code. Equipment is marked XmlIgnore, so XML
 * serialization leaves it out.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using MivaLia.SelraLin.Advertisements;

namespace MivaLia.SelraLin.MotoStructures
{
	/// <summary>
	/// Abstraktní základna pro Car a Truck
	/// </summary>
	[Serializable]
	public abstract class Vehicle 
	{ 
		#region private members

		private bool mFirstOwner;
		private bool mHasServiceBook;
		private bool mCrashed;
		private bool mIsActive;
		private bool mMetalicColor;
		private bool mSport;

		private string mVIN = string.Empty;

		private State mState = new State();
		/// <summary>
		/// Placeholder Kind; each shown subclass constructor overwrites it, since field
		/// initializers run before the constructor body.
		/// </summary>
		private Advertisements.Kind mKind = new Advertisements.Kind();
		/// <summary>
		/// Manufacture and Model start as entries with id -1 and a fixed text rather than null, so
		/// code reading them on a new vehicle gets an object.
		/// </summary>
		private Manufacturer mManufacture = new Manufacturer(-1, "Nezadáno");
		private Model mModel = new Model(-1, "Nezadáno");
		private Color mColor = new Color();
		private string mSpecialColor = string.Empty;
		private Country mCountryOfFirstBuy = new Country(); 
		private Fuel mFuel = new Fuel();
		private Tachometer mTachometer = new Tachometer();

		/// <summary>
		/// Not nullable and preset to 2000, so a vehicle whose year was never set cannot be told
		/// apart from one made in 2000.
		/// </summary>
		private uint mYearOfMade = 2000;
		/// <summary>
		/// Null means no date given; the same holds for Start.
		/// </summary>
		private DateTime? mSTKLimitation = null;
		private uint? mSweptVolume = null;
		private string mNote = string.Empty;
		
		private PowerEngine mPowerEngine = new PowerEngine();
		private string mModelSpecific = string.Empty;
		/// <summary>
		/// Starts empty. Because Equipment is XmlIgnore, a vehicle read back by XmlSerializer has
		/// only this empty collection.
		/// </summary>
		private EquipmentCollection mEquipment = new EquipmentCollection();
		private uint? mCountOfSeats = null;
		private string mEvidenceID = string.Empty; 
		private Advertisements.Body mBody = new Body();
		private Category mCategory = new Category();

		private DateTime? mStart = null;
		private string mModelUserDefined =  string.Empty;
		private string mManufacturerUserDefined = string.Empty;
		#endregion



		/// <summary>
		/// All setup is in the field initializers; subclasses call this constructor and then set
		/// Kind.
		/// </summary>
		public Vehicle()
		{		
		}



		#region Public Properties

		public string VIN
		{
			get { return mVIN; }
			set { mVIN = value; }
		}

		public State State
		{
			get { return mState; }
			set { mState = value; }
		}

		/// <summary>
		/// The setter takes any value, null included; subclass constructors use it to fix the
		/// vehicle's kind.
		/// </summary>
		public Advertisements.Kind Kind
		{
			get { return mKind; }
			set { mKind = value; }
		}

		public Manufacturer Manufacture
		{
			get { return mManufacture; }
			set { mManufacture = value; }
		}

		public Model Model
		{
			get { return mModel; }
			set { mModel = value; }
		}

		public Color Color
		{
			get { return mColor; }
			set { mColor = value; }
		}

		public string SpecialColor
		{
			get { return mSpecialColor; }
			set { mSpecialColor = value; }
		}

		public Country CountryOfFirstBuy
		{
			get { return mCountryOfFirstBuy; }
			set { mCountryOfFirstBuy = value; }
		}

		public Fuel Fuel
		{
			get { return mFuel; }
			set { mFuel = value; }
		}

		public Tachometer Tachometer
		{
			get { return mTachometer; }
			set { mTachometer = value; }
		}

		public uint YearOfMade
		{
			get { return mYearOfMade; }
			set { mYearOfMade = value; }
		}

		public DateTime? STKLimitation
		{
			get { return mSTKLimitation; }
			set { mSTKLimitation = value; }
		}

		public uint? SweptVolume
		{
			get { return mSweptVolume; }
			set { mSweptVolume = value; }
		}

		public bool FirstOwner
		{
			get { return mFirstOwner; }
			set { mFirstOwner = value; }
		}

		public bool HasServiceBook
		{
			get { return mHasServiceBook; }
			set { mHasServiceBook = value; }
		}

		/// <summary>
		/// Note - Longer texts area
		/// </summary>
		public string Note
		{
			get { return mNote; }
			set { mNote = value; }
		}

		public PowerEngine PowerEngine
		{
			get { return mPowerEngine; }
			set { mPowerEngine = value; }
		}

		public string ModelSpecific
		{
			get { return mModelSpecific; }
			set { mModelSpecific = value; }
		}

		public bool Crashed 
		{
			get {return mCrashed;}
			set {mCrashed = value;}
		}
		/// <summary>
		/// Výbava auta
		/// </summary>
		[DefaultValue(null), XmlIgnore()]
		public EquipmentCollection Equipment
		{
			get { return mEquipment; }
			set 
			{ 
				mEquipment = value; 
			}
		}

		/// <summary>
		/// Počet míst na sezení
		/// </summary>
		public uint? CountOfSeats
		{
			get { return mCountOfSeats; }
			set 
			{
				if (value < 0)
					throw new MivaLiaLogicException("Počet míst musí být celé kladné číslo!");
				
				mCountOfSeats = value; 
			}
		}

		public string EvidenceID
		{
			get { return mEvidenceID; }
			set { mEvidenceID = value; }
		}

		public Advertisements.Body Body
		{
			get { return mBody; }
			set { mBody = value; }
		}

		public bool IsActive
		{
			get { return mIsActive; }
			set { mIsActive = value; }
		}

		public bool MetalicColor
		{
			get { return mMetalicColor; }
			set { mMetalicColor = value; }
		}

		public Category Category
		{
			get { return mCategory; }
			set { mCategory = value; }
		}

		public DateTime? Start
		{
			get { return mStart; }
			set { mStart = value; }
		}

		/// <summary>
		/// Kept beside Model and Manufacture; nothing in this class keeps these strings in step
		/// with those objects.
		/// </summary>
		public string ModelUserDefined
		{
			get { return mModelUserDefined; }
			set { mModelUserDefined = value; }
		}

		public string ManufacturerUserDefined
		{
			get { return mManufacturerUserDefined; }
			set { mManufacturerUserDefined = value; }
		}

		public bool Sport
		{
			get { return mSport; }
			set { mSport = value; }
		}


		#endregion Public Properties
	}

}
