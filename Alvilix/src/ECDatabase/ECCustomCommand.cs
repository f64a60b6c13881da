/*
 * Wraps three database commands as typed classes over DBECCommand. The first sends an ID, a new
 * order and a comment to U_PHOTO. The second sends a language code to SP_U_SETACTIVECULTURE and
 * reads two output values back. The third sends the full set of vehicle fields to U_VEHICLE. Each
 * class keeps its command text and parameter names as constants, and its InitializeParameters puts
 * the text on dbCommand and adds every parameter with its type, size and direction. The properties
 * then write or read those parameters through the inherited indexer, keyed by the same constants,
 * so inputs are set before the command runs and outputs are read only afterwards.
 */
using System;
using System.Data;
using System.Data.Common;

using Alvilix.Common;
using Alvilix.Data;

using SelraLin = MivaLia.SelraLin;

namespace Alvilix.ECDatabase {
	#region Update Photo Order Command
	/// <summary>Posunutí pozice poadí fotky v DB.</summary>
	internal sealed class DbU_PHOTO : DBECCommand {
		#region Constants

		/// <summary>
		/// Placed on dbCommand.CommandText by InitializeParameters; nothing in this class checks
		/// that the database has a command of this name.
		/// </summary>
		const String COMMAND_TEXT   = "U_PHOTO";

		/// <summary>
		/// Each name is used twice: InitializeParameters adds a parameter under it and the matching
		/// setter finds it again through the indexer. Changing a constant changes both sides
		/// together, while the string itself is what the database command receives as the parameter
		/// name.
		/// </summary>
		const String PARAM_ID          = "ID";
		const String PARAM_ORDER       = "NEWORD";
		const String PARAM_NEW_COMMENT = "NEWCOMMENT";
		#endregion

		#region Constructors
		/// <summary>
		/// One constructor runs the command from its own connection parameters and the other joins
		/// an existing transaction context; both only hand their argument to DBECCommand.
		/// </summary>
		public DbU_PHOTO(DBDataConnectionParameters aConnectionParameters)
			: base(aConnectionParameters)
			{
			}
		public DbU_PHOTO(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base(aTransactionContext) {
			}
		#endregion

		#region Initializing
		/// <summary>
		/// ID and NEWORD use the short Add overload, while NEWCOMMENT gives a size of 255 and an
		/// explicit Input direction. The setter below passes longer comments on without shortening
		/// them.
		/// </summary>
		protected override void InitializeParameters() {
			dbCommand.CommandText = DbU_PHOTO.COMMAND_TEXT;

			dbCommand.Parameters.Add(DbU_PHOTO.PARAM_ID,          DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_PHOTO.PARAM_ORDER,       DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_PHOTO.PARAM_NEW_COMMENT, DBDataType.String, 255, ParameterDirection.Input);
			}
		#endregion

		#region Interface
		/// <summary>
		/// Setters only: values written here cannot be read back through this class, so a caller
		/// needing them later has to keep its own copy.
		/// </summary>
		public Int32 ID {
			set {
				this[DbU_PHOTO.PARAM_ID] = value;
				}
			}
		public Int32 NEWORD {
			set {
				this[DbU_PHOTO.PARAM_ORDER] = value;
				}
			}
		public String NEWCOMMENT {
			set {
				this[DbU_PHOTO.PARAM_NEW_COMMENT] = value;
				}
			}
		#endregion
		}
	#endregion
	#region Set Active Culture Command
	/// <summary>Nastavení aktivní kultury v správci exportu.</summary>
	internal sealed class DbSP_U_SETACTIVECULTURE : DBECCommand {
		#region Constants

		const String COMMAND_TEXT   = "SP_U_SETACTIVECULTURE";

		/// <summary>
		/// P_LANGUAGECODE is the only input; the other two names are filled by the database and
		/// read through the getters below.
		/// </summary>
		const String PARAM_LANGUAGECODE       = "P_LANGUAGECODE";
		const String PARAM_OUT_ID_CULTURE     = "P_IDCULTURE";
		const String PARAM_OUT_NOT_EXISTS     = "P_CULTURENOTEXISTS";

		#endregion

		#region Constructors
		/// <summary>
		/// Only a connection-parameters constructor exists, so unlike the other two commands this
		/// one cannot be created inside an IDBDataSimpleCommandTransactionContext.
		/// </summary>
		public DbSP_U_SETACTIVECULTURE(DBDataConnectionParameters aConnectionParameters)
			: base(aConnectionParameters)
			{
			}
		#endregion

		#region Initializing
		protected override void InitializeParameters() {
			dbCommand.CommandText = DbSP_U_SETACTIVECULTURE.COMMAND_TEXT;

			// The language code is declared with size 5, and the two results are added as Int32
			// with size 0 and Output direction, so the database supplies their values.
			dbCommand.Parameters.Add(DbSP_U_SETACTIVECULTURE.PARAM_LANGUAGECODE,   DBDataType.String, 5);
			dbCommand.Parameters.Add(DbSP_U_SETACTIVECULTURE.PARAM_OUT_ID_CULTURE, DBDataType.Int32, 0, ParameterDirection.Output);
			dbCommand.Parameters.Add(DbSP_U_SETACTIVECULTURE.PARAM_OUT_NOT_EXISTS, DBDataType.Int32, 0, ParameterDirection.Output);
			}
		#endregion

		#region Interface
		/// <summary>
		/// Set this before the command runs; a code longer than the declared size is passed as
		/// given, not cut here.
		/// </summary>
		public String P_LANGUAGECODE {
			set {
				this[DbSP_U_SETACTIVECULTURE.PARAM_LANGUAGECODE] = value;
				}
			}
		public Int32 P_IDCULTURE {
			get {
				// Meaningful only after the command has run and filled the output. Convert.ToInt32
				// turns a null value into 0 and throws for a value it cannot convert.
				return  Convert.ToInt32(this[DbSP_U_SETACTIVECULTURE.PARAM_OUT_ID_CULTURE]);
				}
			}
		public Boolean P_CULTURENOTEXISTS {
			get {
				// The output is converted to Int16 and then to Boolean: 0 gives false, and any
				// other value, such as 1 or -1, gives true. A value outside the Int16 range, such
				// as 40000, throws OverflowException instead of returning.
				return Convert.ToBoolean(Convert.ToInt16(this[DbSP_U_SETACTIVECULTURE.PARAM_OUT_NOT_EXISTS]));
				}
			}
		#endregion
		}
	#endregion
	#region Update Vehicle Procedure
	/// <summary>Editace parametrů vozu.</summary>
	internal sealed class DbU_VEHICLE : DBECCommand {
		#region Constants

		const String COMMAND_TEXT   = "U_VEHICLE";

		/// <summary>
		/// Several constants differ from the string they hold, such as PARAM_TACHOMETR for
		/// TACHOMETER or PARAM_ADD_DATE for RECORDDATE, so match them to the database by their
		/// string values.
		/// </summary>
		const String PARAM_ID                       = "ID";
		const String PARAM_STATUS                   = "STATUS";
		const String PARAM_KIND                     = "KIND";
		const String PARAM_BODY                     = "BODY";
		const String PARAM_STATE                    = "STATE";
		const String PARAM_MODEL                    = "MODEL";
		const String PARAM_COLOR                    = "COLOR";
		const String PARAM_COUNTRY_OF_FIRST_BUY     = "COUNTRYOFFIRSTBUY";
		const String PARAM_FUEL                     = "FUEL";
		const String PARAM_ADD_DATE                 = "RECORDDATE";
		const String PARAM_TACHOMETR                = "TACHOMETER";
		const String PARAM_DISTANCE_UNIT            = "DISTANECEUNIT";
		const String PARAM_FIRST_OWNER              = "FIRSTOWNER";
		const String PARAM_SERVICE_BOOK             = "SERVICEBOOK";
		const String PARAM_CRASHED                  = "CRASHED";
		const String PARAM_YEAR                     = "YEAROFMADE";
		const String PARAM_SEATS_COUNT              = "COUNTOFSEATS";
		const String PARAM_DOORS_COUNT              = "COUNTOFDOORS";
		const String PARAM_EXPORT_DATE              = "EXPORTDATE";
		const String PARAM_VIN                      = "VIN";
		const String PARAM_STK                      = "STK";
		const String PARAM_SWEPT_VOLUME             = "SWEPTVOLUME";
		const String PARAM_NOTE                     = "NOTE";
		const String PARAM_ENGINE_POWER_KW          = "ENGINEPOWERKW";
		const String PARAM_ENGINE_POWER_PS          = "ENGINEPOWERPS";
		const String PARAM_MODEL_SPECIFIC           = "MODELSPECIFIC";
		const String PARAM_EVIDENCE_ID              = "EVIDENCEID";
		const String PARAM_TONNAGE                  = "TONAGE";
		const String PARAM_TOTAL_WEIGHT             = "TOTALWEIGHT";
		const String PARAM_PRICE                    = "CURRENTPRICEWITHDPH";
		const String PARAM_PRICE_WITHOUT_DPH        = "CURRENTPRICEWITHOUTDPH";
		const String PARAM_PRICE_ORIGINAL           = "ORIGINALPRICE";
		const String PARAM_DEALERS_PRICE            = "DEALERSPRICE";
		const String PARAM_CURRENCY                 = "PRICECURRENCY";
		const String PARAM_DPH                      = "DPH";
		const String PARAM_FINANCING                = "FINANCING";
		const String PARAM_LEASING_VALUE            = "LEASINGVALUE";
		const String PARAM_LEASING_COUNT            = "LEASINGCOUNT";
		const String PARAM_GOODPRICE                = "GOODPRICE";
		const String PARAM_SPECIAL_COLOR            = "SPECIALCOLOR";
		const String PARAM_LEASING_EXPOSURE         = "LEASINGACONTATION";
		const String PARAM_METALIC                  = "METALIC";
		const String PARAM_CATEGORY                 = "CATEGORY";
		const String PARAM_START_DATE               = "DATEOFSTART";
		const String PARAM_VALID                    = "VALID";
		const String PARAM_CONSUMER_LENDING			= "CONSUMERLENDING";
		const String PARAM_FINANCING_NOTE			= "FINANCINGNOTE";
		const String PARAM_MODEL_USER_DEFINED		= "MODELUSERDEFINED";
		const String PARAM_MANUFACTURE				= "MANUFACTURE";
		const String PARAM_SPORT					= "SPORT";
		const String PARAM_MANUFACTURE_USER_DEFINED = "MANUFACTURERUSERDEFINED";
		const String PARAM_PREFERRED_PRICE			= "PREFERREDPRICEWITHOUTDPH";
		


		#endregion

		#region Constructors
		/// <summary>
		/// As with the photo command, one constructor uses its own connection parameters and the
		/// other joins a caller's transaction context.
		/// </summary>
		public DbU_VEHICLE(DBDataConnectionParameters aConnectionParameters)
			: base(aConnectionParameters)
			{
			}
		public DbU_VEHICLE(IDBDataSimpleCommandTransactionContext aTransactionContext)
			: base(aTransactionContext) {
			}
		#endregion

		#region Initializing
		/// <summary>
		/// Adds each parameter constant once. String parameters carry a size (17 for VIN, 500 for
		/// NOTE, up to 1000 for the free-text fields) that the setters never check. Every other
		/// value, prices and flags included, is declared Int32, except the four dates.
		/// </summary>
		protected override void InitializeParameters() {
			dbCommand.CommandText = DbU_VEHICLE.COMMAND_TEXT;

			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_ID,                   DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_STATUS,               DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_KIND,                 DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_BODY,                 DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_STATE,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_MODEL,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_COLOR,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_COUNTRY_OF_FIRST_BUY, DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_FUEL,                 DBDataType.Int32);
			// RECORDDATE and EXPORTDATE are declared DateTime and take a non-nullable value, while
			// STK and DATEOFSTART below are declared Date and accept null.
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_ADD_DATE,             DBDataType.DateTime);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_TACHOMETR,            DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_DISTANCE_UNIT,        DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_FIRST_OWNER,          DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_SERVICE_BOOK,         DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_CRASHED,              DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_YEAR,                 DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_SEATS_COUNT,          DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_DOORS_COUNT,          DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_EXPORT_DATE,          DBDataType.DateTime);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_VIN,                  DBDataType.String,  17, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_STK,                  DBDataType.Date);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_SWEPT_VOLUME,         DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_NOTE,                 DBDataType.String, 500, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_ENGINE_POWER_KW,      DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_ENGINE_POWER_PS,      DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_MODEL_SPECIFIC,       DBDataType.String, 50, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_EVIDENCE_ID,          DBDataType.String, 20, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_TONNAGE,              DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_TOTAL_WEIGHT,         DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_PRICE,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_PRICE_WITHOUT_DPH,    DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_PRICE_ORIGINAL,       DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_DEALERS_PRICE,        DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_CURRENCY,             DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_DPH,                  DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_FINANCING,            DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_LEASING_VALUE,        DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_LEASING_COUNT,        DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_GOODPRICE,            DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_SPECIAL_COLOR,        DBDataType.String, 30, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_LEASING_EXPOSURE,     DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_METALIC,              DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_CATEGORY,             DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_START_DATE,           DBDataType.Date);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_VALID,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_CONSUMER_LENDING,     DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_FINANCING_NOTE,       DBDataType.String, 1000, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_MODEL_USER_DEFINED,   DBDataType.String, 1000, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_MANUFACTURE,          DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_SPORT,                DBDataType.Int32);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_MANUFACTURE_USER_DEFINED, DBDataType.String, 1000, ParameterDirection.Input);
			dbCommand.Parameters.Add(DbU_VEHICLE.PARAM_PREFERRED_PRICE,      DBDataType.Int32);
			}
		#endregion

		#region Interface
		/// <summary>
		/// Like the photo command, every property here is write-only.
		/// </summary>
		public Int32 ID {
			set {
				this[DbU_VEHICLE.PARAM_ID] = value;
				}
			}
		/// <summary>
		/// Enum setters store the enum's integer value. Renumbering a member of an SelraLin enum
		/// therefore changes the meaning of every code already stored.
		/// </summary>
		public SelraLin.Status STATUS {
			// Convert.ToInt32 stores the enum's underlying value, so a member defined as 3 reaches
			// the parameter as 3.
			set {
				this[DbU_VEHICLE.PARAM_STATUS] = Convert.ToInt32(value);
				}
			}
		public SelraLin.KindCode KIND {
			set {
				this[DbU_VEHICLE.PARAM_KIND] = Convert.ToInt32(value);
				}
			}
		public SelraLin.BodyCode BODY {
			set {
				this[DbU_VEHICLE.PARAM_BODY] = Convert.ToInt32(value);
				}
			}
		public SelraLin.StateCode STATE {
			set {
				this[DbU_VEHICLE.PARAM_STATE] = Convert.ToInt32(value);
				}
			}
		/// <summary>
		/// MODEL and MANUFACTURE take a plain Int32 rather than an SelraLin enum, so any identifier
		/// value passes through without a range check here.
		/// </summary>
		public Int32 MODEL {
			set {
				this[DbU_VEHICLE.PARAM_MODEL] = value;
				}
			}
		public SelraLin.ColorCode COLOR {
			set {
				this[DbU_VEHICLE.PARAM_COLOR] = Convert.ToInt32(value);
				}
			}
		public SelraLin.CountryCode COUNTRYOFFIRSTBUY {
			set {
				this[DbU_VEHICLE.PARAM_COUNTRY_OF_FIRST_BUY] = Convert.ToInt32(value);
				}
			}
		public SelraLin.FuelCode FUEL {
			set {
				this[DbU_VEHICLE.PARAM_FUEL] = Convert.ToInt32(value);
				}
			}
		public DateTime RECORDDATE {
			set {
				this[DbU_VEHICLE.PARAM_ADD_DATE] = value;
				}
			}
		/// <summary>
		/// Nullable unsigned setters hand the UInt32? itself to an Int32 parameter. Null is passed
		/// on as null, and any conversion to the declared type is left to the indexer and the
		/// provider.
		/// </summary>
		public UInt32? TACHOMETER {
			set {
				this[DbU_VEHICLE.PARAM_TACHOMETR] = value;
				}
			}
		public SelraLin.DistanceUnitCode DISTANECEUNIT {
			set {
				this[DbU_VEHICLE.PARAM_DISTANCE_UNIT] = Convert.ToInt32(value);
				}
			}
		/// <summary>
		/// Boolean setters likewise pass a bool into a parameter declared Int32; how true and false
		/// become numbers is decided outside this class.
		/// </summary>
		public Boolean FIRSTOWNER {
			set {
				this[DbU_VEHICLE.PARAM_FIRST_OWNER] = value;
				}
			}
		public Boolean SERVICEBOOK {
			set {
				this[DbU_VEHICLE.PARAM_SERVICE_BOOK] = value;
				}
			}
		public Boolean CRASHED {
			set {
				this[DbU_VEHICLE.PARAM_CRASHED] = value;
				}
			}
		public UInt32 YEAROFMADE {
			set {
				// YEAROFMADE is the only unsigned setter converted here: 2015u becomes 2015, and a
				// value above Int32.MaxValue throws OverflowException before the parameter is
				// touched.
				this[DbU_VEHICLE.PARAM_YEAR] = Convert.ToInt32(value);
				}
			}
		public UInt32? COUNTOFSEATS {
			set {
				this[DbU_VEHICLE.PARAM_SEATS_COUNT] = value;
				}
			}
		public UInt32? COUNTOFDOORS {
			set {
				this[DbU_VEHICLE.PARAM_DOORS_COUNT] = value;
				}
			}
		public DateTime EXPORTDATE {
			set {
				this[DbU_VEHICLE.PARAM_EXPORT_DATE] = value;
				}
			}
		public String VIN {
			set {
				// The VIN is passed as given, including null or a string longer than the declared
				// size of 17.
				this[DbU_VEHICLE.PARAM_VIN] = value;
				}
			}
		public DateTime? STK {
			set {
				// One of the two nullable date setters, so a missing date can be passed as null,
				// unlike RECORDDATE and EXPORTDATE.
				this[DbU_VEHICLE.PARAM_STK] = value;
				}
			}
		public UInt32? SWEPTVOLUME {
			set {
				this[DbU_VEHICLE.PARAM_SWEPT_VOLUME] = value;
				}
			}
		public String NOTE {
			set {
				this[DbU_VEHICLE.PARAM_NOTE] = value;
				}
			}
		public UInt32? ENGINEPOWERKW {
			set {
				this[DbU_VEHICLE.PARAM_ENGINE_POWER_KW] = value;
				}
			}
		public UInt32? ENGINEPOWERPS {
			set {
				this[DbU_VEHICLE.PARAM_ENGINE_POWER_PS] = value;
				}
			}
		public String MODELSPECIFIC {
			set {
				this[DbU_VEHICLE.PARAM_MODEL_SPECIFIC] = value;
				}
			}
		public String EVIDENCEID {
			set {
				this[DbU_VEHICLE.PARAM_EVIDENCE_ID] = value;
				}
			}
		public UInt32? TONAGE {
			set {
				this[DbU_VEHICLE.PARAM_TONNAGE] = value;
				}
			}
		public UInt32? TOTALWEIGHT {
			set {
				this[DbU_VEHICLE.PARAM_TOTAL_WEIGHT] = value;
				}
			}
		public UInt32? CURRENTPRICEWITHDPH {
			set {
				this[DbU_VEHICLE.PARAM_PRICE] = value;
				}
			}
		public UInt32? CURRENTPRICEWITHOUTDPH {
			set {
				this[DbU_VEHICLE.PARAM_PRICE_WITHOUT_DPH] = value;
				}
			}
		public UInt32? ORIGINALPRICE {
			set {
				this[DbU_VEHICLE.PARAM_PRICE_ORIGINAL] = value;
				}
			}
		public UInt32? DEALERSPRICE {
			set {
				this[DbU_VEHICLE.PARAM_DEALERS_PRICE] = value;
				}
			}
		public SelraLin.CurrencyCode PRICECURRENCY {
			set {
				// Stored as the enum's integer, like the other SelraLin setters; the DPH flag
				// after it is a bool going into an Int32 parameter.
				this[DbU_VEHICLE.PARAM_CURRENCY] = Convert.ToInt32(value);
				}
			}
		public Boolean DPH {
			set {
				this[DbU_VEHICLE.PARAM_DPH] = value;
				}
			}
		public SelraLin.FinancingPossibilityCode FINANCING {
			set {
				this[DbU_VEHICLE.PARAM_FINANCING] = Convert.ToInt32(value);
				}
			}
		public UInt32? LEASINGVALUE {
			set {
				this[DbU_VEHICLE.PARAM_LEASING_VALUE] = value;
				}
			}
		public UInt32? LEASINGCOUNT {
			set {
				this[DbU_VEHICLE.PARAM_LEASING_COUNT] = value;
				}
			}
		public Boolean GOODPRICE {
			set {
				this[DbU_VEHICLE.PARAM_GOODPRICE] = value;
				}
			}
		public String SPECIALCOLOR {
			set {
				this[DbU_VEHICLE.PARAM_SPECIAL_COLOR] = value;
				}
			}
		public UInt32? LEASINGACONTATION {
			set {
				this[DbU_VEHICLE.PARAM_LEASING_EXPOSURE] = value;
				}
			}
		public Boolean METALIC {
			set {
				this[DbU_VEHICLE.PARAM_METALIC] = value;
				}
			}
		public SelraLin.CategoryCode CATEGORY {
			set {
				this[DbU_VEHICLE.PARAM_CATEGORY] = Convert.ToInt32(value);
				}
			}
		public DateTime? DATEOFSTART {
			set {
				this[DbU_VEHICLE.PARAM_START_DATE] = value;
				}
			}
		public Boolean VALID {
			set {
				this[DbU_VEHICLE.PARAM_VALID] = value;
				}
			}
		public Boolean CONSUMERLENDING {
			set {
				this[DbU_VEHICLE.PARAM_CONSUMER_LENDING] = value;
				}
			}
		public String FINANCINGNOTE {
			set {
				this[DbU_VEHICLE.PARAM_FINANCING_NOTE] = value;
				}
			}
		public String MODELUSERDEFINED {
			set {
				this[DbU_VEHICLE.PARAM_MODEL_USER_DEFINED] = value;
				}
			}
		public Int32 MANUFACTURE {
			set {
				this[DbU_VEHICLE.PARAM_MANUFACTURE] = value;
				}
			}
		public Boolean SPORT {
			set {
				this[DbU_VEHICLE.PARAM_SPORT] = value;
				}
			}
		public String MANUFACTURERUSERDEFINED {
			set {
				this[DbU_VEHICLE.PARAM_MANUFACTURE_USER_DEFINED] = value;
				}
			}
		public Boolean PREFERREDPRICEWITHOUTDPH {
			set {
				// PREFERREDPRICEWITHOUTDPH is a Boolean flag, not an amount, unlike
				// CURRENTPRICEWITHOUTDPH, which carries a UInt32? value.
				this[DbU_VEHICLE.PARAM_PREFERRED_PRICE] = value;
				}
			}
		#endregion
		}
	#endregion
	}
