/*
 * Wraps a set of stored procedures as typed command classes that all derive from DBECCommand and
 * follow the same pattern. Each class's InitializeParameters names the procedure in CommandText
 * and registers every parameter with its direction, type and size. Write-only properties store
 * inputs through the inherited this[name] indexer, and read-only properties pull outputs back
 * through the same indexer, converting them with Convert or DBDataConvert. The list-style
 * procedures also set dbReturnsMultipleRows to true, while the count, version and last-export
 * commands leave it unset. A caller therefore assigns inputs first and reads outputs afterwards.
 */
using System;
using Alvilix.Data;
using MivaLia.SelraLin;

namespace Alvilix.ECDatabase
{
  /// <summary>
  /// Command for the GETVEHICLES procedure: four Int32 inputs select the rows, and about fifty
  /// output parameters carry each vehicle's fields, each read through a typed getter below.
  /// </summary>
  internal sealed class DbGETVEHICLES : DBECCommand
  {
    /// <summary>
    /// Both constructors only forward to the base class, one with connection parameters and the
    /// other with a transaction context; neither does any work of its own.
    /// </summary>
    public DbGETVEHICLES(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETVEHICLES(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    /// <summary>
    /// Parameter names registered here are the same strings the properties pass to this[...], so a
    /// rename must be made in both places to keep a property bound to its parameter. The size
    /// argument is 0 for Int32 and DateTime and a maximum length for String.
    /// </summary>
    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETVEHICLES";
			// All four inputs are Int32; the three flag inputs receive 0 or 1 from the bool
			// setters below rather than a boolean type.
			dbCommand.Parameters.Add("IDKINDIN", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("TOEXPORTSUMMARY", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("SHOWSOLDOUT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("TOEXPORT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			// Outputs start here. Several numeric-looking values, such as TACHOMETER, the prices
			// and the leasing amounts, are declared as String but read back as numbers by their
			// getters.
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("STATUS", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("KIND", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("BODY", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("STATE", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("MODEL", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COLOR", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COUNTRYOFFIRSTBUY", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("FUEL", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("RECORDDATE", Alvilix.Data.DBDataType.DateTime, 0, System.Data.ParameterDirection.Output);
			// Declared as a 10-character string, yet the TACHOMETER getter parses it with
			// Convert.ToInt32.
			dbCommand.Parameters.Add("TACHOMETER", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("FIRSTOWNER", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("SERVICEBOOK", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("CRASHED", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("YEAROFMADE", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			// Seat and door counts are strings of at most 10 characters; their getters turn them
			// into unsigned numbers, and the seat count is the nullable one.
			dbCommand.Parameters.Add("COUNTOFSEATS", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COUNTOFDOORS", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("EXPORTDATE", Alvilix.Data.DBDataType.DateTime, 0, System.Data.ParameterDirection.Output);
			// Length 17 bounds the VIN text returned by the procedure.
			dbCommand.Parameters.Add("VIN", Alvilix.Data.DBDataType.String, 17, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("STK", Alvilix.Data.DBDataType.String, 20, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("SWEPTVOLUME", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("NOTE", Alvilix.Data.DBDataType.String, 500, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("ENGINEPOWERKW", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("MODELSPECIFIC", Alvilix.Data.DBDataType.String, 50, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("EVIDENCEID", Alvilix.Data.DBDataType.String, 20, System.Data.ParameterDirection.Output);
      dbCommand.Parameters.Add("TONAGE", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
      dbCommand.Parameters.Add("TOTALWEIGHT", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
      dbCommand.Parameters.Add("CURRENTPRICEWITHDPH", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("CURRENTPRICEWITHOUTDPH", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("ORIGINALPRICE", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("DEALERSPRICE", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			// DPH comes back as an Int32 and is exposed as a bool by its getter.
			dbCommand.Parameters.Add("DPH", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("FINANCING", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("LEASINGVALUE", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("LEASINGCOUNT", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("GOODPRICE", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("SPECIALCOLOR", Alvilix.Data.DBDataType.String, 30, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("MANUFACTURER", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("LEASINGACONTATION", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("IDSTATUS", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("METALIC", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("CATEGORY", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			// DATEOFSTART is a 20-character string and stays a string in its getter, unlike
			// RECORDDATE and EXPORTDATE, which are DateTime.
			dbCommand.Parameters.Add("DATEOFSTART", Alvilix.Data.DBDataType.String, 20, System.Data.ParameterDirection.Output);
      dbCommand.Parameters.Add("VALID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
      dbCommand.Parameters.Add("CURR", Alvilix.Data.DBDataType.String, 50, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("ENGINEPOWERPS", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("DISTANCEUNIT", Alvilix.Data.DBDataType.String, 50, System.Data.ParameterDirection.Output);
			// IDKINDOUT is the kind of each returned row, separate from the IDKINDIN filter input,
			// and its getter casts it to KindCode.
			dbCommand.Parameters.Add("IDKINDOUT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COMPLETEVEHICLENAME", Alvilix.Data.DBDataType.String, 500, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("CONSUMERLENDING", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("FINANCINGNOTE", Alvilix.Data.DBDataType.String, 1000, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("SPORT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("PREFERREDPRICEWITHOUTDPH", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);

      // Marks this procedure as one that yields a row set rather than a single set of output
      // values.
      dbReturnsMultipleRows = true;
    }

		/// <summary>
		/// Write-only; the int goes into the IDKINDIN parameter unchanged.
		/// </summary>
		public int IDKINDIN
		{
			set { this["IDKINDIN"] = value; }
		}
		/// <summary>
		/// Convert.ToInt32 on a bool gives 1 for true and 0 for false, matching the Int32 parameter
		/// type. TOEXPORT and SHOWSOLDOUT below use the same mapping.
		/// </summary>
		public bool TOEXPORTSUMMARY
		{
			set { this["TOEXPORTSUMMARY"] = Convert.ToInt32(value); }
		}
		public bool SHOWSOLDOUT
		{
			set { this["SHOWSOLDOUT"] = Convert.ToInt32(value); }
		}
		public bool TOEXPORT
		{
			set { this["TOEXPORT"] = Convert.ToInt32(value); }
		}
		/// <summary>
		/// Convert.ToInt32 throws InvalidCastException if the stored value is DBNull, which holds
		/// for every Int32 getter here that uses Convert rather than DBDataConvert.
		/// </summary>
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		/// <summary>
		/// Convert.ToString yields an empty string for both null and DBNull, so string getters like
		/// this one never return null.
		/// </summary>
		public string STATUS
		{
		  get { return Convert.ToString(this["STATUS"]); }
		}
		public string KIND
		{
		  get { return Convert.ToString(this["KIND"]); }
		}
		public string BODY
		{
		  get { return Convert.ToString(this["BODY"]); }
		}
		public string STATE
		{
		  get { return Convert.ToString(this["STATE"]); }
		}
		public string MODEL
		{
		  get { return Convert.ToString(this["MODEL"]); }
		}
		public string COLOR
		{
		  get { return Convert.ToString(this["COLOR"]); }
		}
		public string COUNTRYOFFIRSTBUY
		{
		  get { return Convert.ToString(this["COUNTRYOFFIRSTBUY"]); }
		}
		public string FUEL
		{
		  get { return Convert.ToString(this["FUEL"]); }
		}
		/// <summary>
		/// Convert.ToDateTime passes a DateTime straight through but throws InvalidCastException
		/// for DBNull; EXPORTDATE below behaves the same way.
		/// </summary>
		public DateTime RECORDDATE
		{
		  get { return Convert.ToDateTime(this["RECORDDATE"]); }
		}
		/// <summary>
		/// The value is a string, so Convert.ToInt32 parses it with the current culture. For
		/// example, "125000" gives 125000, while "125 000" or "" throws FormatException.
		/// </summary>
		public int TACHOMETER
		{
		  get { return Convert.ToInt32(this["TACHOMETER"]); }
		}
		/// <summary>
		/// Convert.ToBoolean on the Int32 output treats any nonzero value as true: 0 gives false,
		/// and 1 or 2 give true. The other bool getters in this class follow the same rule.
		/// </summary>
		public bool FIRSTOWNER
		{
		  get { return Convert.ToBoolean(this["FIRSTOWNER"]); }
		}
		public bool SERVICEBOOK
		{
		  get { return Convert.ToBoolean(this["SERVICEBOOK"]); }
		}
		public bool CRASHED
		{
		  get { return Convert.ToBoolean(this["CRASHED"]); }
		}
		public int YEAROFMADE
		{
		  get { return Convert.ToInt32(this["YEAROFMADE"]); }
		}
		/// <summary>
		/// DBDataConvert.ToUInt32Nullable returns uint?, so callers must check HasValue here,
		/// whereas COUNTOFDOORS returns a plain uint.
		/// </summary>
		public uint? COUNTOFSEATS
		{
		  get { return DBDataConvert.ToUInt32Nullable(this["COUNTOFSEATS"]); }
		}
		/// <summary>
		/// Parsing the string output as unsigned means "5" gives 5, but "-1" throws
		/// OverflowException and non-numeric text throws FormatException.
		/// </summary>
		public uint COUNTOFDOORS
		{
		  get { return Convert.ToUInt32(this["COUNTOFDOORS"]); }
		}
		public DateTime EXPORTDATE
		{
		  get { return Convert.ToDateTime(this["EXPORTDATE"]); }
		}
		public string VIN
		{
		  get { return Convert.ToString(this["VIN"]); }
		}
		public string STK
		{
		  get { return Convert.ToString(this["STK"]); }
		}
		/// <summary>
		/// SWEPTVOLUME is parsed from its 10-character string; "1598" gives 1598, and a decimal
		/// form such as "1.6" throws FormatException.
		/// </summary>
		public int SWEPTVOLUME
		{
		  get { return Convert.ToInt32(this["SWEPTVOLUME"]); }
		}
		public string NOTE
		{
		  get { return Convert.ToString(this["NOTE"]); }
		}
		public int ENGINEPOWERKW
		{
		  get { return Convert.ToInt32(this["ENGINEPOWERKW"]); }
		}
		public string MODELSPECIFIC
		{
		  get { return Convert.ToString(this["MODELSPECIFIC"]); }
		}
		public string EVIDENCEID
		{
		  get { return Convert.ToString(this["EVIDENCEID"]); }
		}
		public int TONAGE
		{
			get { return Convert.ToInt32(this["TONAGE"]); }
		}
		public int TOTALWEIGHT
		{
			get { return Convert.ToInt32(this["TOTALWEIGHT"]); }
		}
		
    /// <summary>
    /// The price getters parse String outputs into int. A value like "259900" works, but any
    /// fractional or separated text fails the parse, and anything above Int32.MaxValue throws
    /// OverflowException.
    /// </summary>
    public int CURRENTPRICEWITHDPH
		{
		  get { return Convert.ToInt32(this["CURRENTPRICEWITHDPH"]); }
		}
		public int CURRENTPRICEWITHOUTDPH
		{
		  get { return Convert.ToInt32(this["CURRENTPRICEWITHOUTDPH"]); }
		}
		public int ORIGINALPRICE
		{
		  get { return Convert.ToInt32(this["ORIGINALPRICE"]); }
		}
		public int DEALERSPRICE
		{
		  get { return Convert.ToInt32(this["DEALERSPRICE"]); }
		}
		/// <summary>
		/// The Int32 DPH output becomes a bool under the nonzero-is-true rule.
		/// </summary>
		public bool DPH
		{
		  get { return Convert.ToBoolean(this["DPH"]); }
		}
		public string FINANCING
		{
		  get { return Convert.ToString(this["FINANCING"]); }
		}
		/// <summary>
		/// The leasing value and count are 10-character strings parsed to int, under the same
		/// parsing rules as the prices.
		/// </summary>
		public int LEASINGVALUE
		{
		  get { return Convert.ToInt32(this["LEASINGVALUE"]); }
		}
		public int LEASINGCOUNT
		{
		  get { return Convert.ToInt32(this["LEASINGCOUNT"]); }
		}
		public bool GOODPRICE
		{
		  get { return Convert.ToBoolean(this["GOODPRICE"]); }
		}
		public string SPECIALCOLOR
		{
		  get { return Convert.ToString(this["SPECIALCOLOR"]); }
		}
		public string MANUFACTURER
		{
		  get { return Convert.ToString(this["MANUFACTURER"]); }
		}
		public int LEASINGACONTATION
		{
		  get { return Convert.ToInt32(this["LEASINGACONTATION"]); }
		}
		public int IDSTATUS
		{
		  get { return Convert.ToInt32(this["IDSTATUS"]); }
		}
		public bool METALIC
		{
		  get { return Convert.ToBoolean(this["METALIC"]); }
		}
		public string CATEGORY
		{
		  get { return Convert.ToString(this["CATEGORY"]); }
		}
		/// <summary>
		/// Returned as raw text; no date parsing happens here.
		/// </summary>
		public string DATEOFSTART
		{
		  get { return Convert.ToString(this["DATEOFSTART"]); }
		}
		public bool VALID
		{
		  get { return Convert.ToBoolean(this["VALID"]); }
		}
		public string CURR
		{
		  get { return Convert.ToString(this["CURR"]); }
		}
		public int ENGINEPOWERPS
		{
		  get { return Convert.ToInt32(this["ENGINEPOWERPS"]); }
		}
		public string DISTANCEUNIT
		{
		  get { return Convert.ToString(this["DISTANCEUNIT"]); }
		}
		/// <summary>
		/// Convert.ToInt16 narrows the Int32 output, so a value outside -32768..32767 throws
		/// OverflowException. The cast to KindCode succeeds for any short, even one that matches no
		/// named member.
		/// </summary>
		public KindCode IDKINDOUT
		{
		  get { return (KindCode)Convert.ToInt16(this["IDKINDOUT"]); }
		}
		public string COMPLETEVEHICLENAME
		{
		  get { return Convert.ToString(this["COMPLETEVEHICLENAME"]); }
		}
		public bool CONSUMERLENDING
		{
		  get { return Convert.ToBoolean(this["CONSUMERLENDING"]); }
		}
		public string FINANCINGNOTE
		{
		  get { return Convert.ToString(this["FINANCINGNOTE"]); }
		}
		public bool SPORT
		{
		  get { return Convert.ToBoolean(this["SPORT"]); }
		}
		/// <summary>
		/// Although the name mentions a price, this output is Int32 and is read as a flag: 0 gives
		/// false, and any other value gives true.
		/// </summary>
		public bool PREFERREDPRICEWITHOUTDPH
		{
		  get { return Convert.ToBoolean(this["PREFERREDPRICEWITHOUTDPH"]); }
		}
  }

  /// <summary>
  /// Command for GETVEHICLESCOUNT: it takes no inputs, returns three Int32 totals as single output
  /// values and does not set dbReturnsMultipleRows.
  /// </summary>
  internal sealed class DbGETVEHICLESCOUNT : DBECCommand
  {
    public DbGETVEHICLESCOUNT(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETVEHICLESCOUNT(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETVEHICLESCOUNT";
			dbCommand.Parameters.Add("COUNTOFALLVEHICLES", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COUNTOFSOLDOUTEDVEHICLES", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COUNTOFVEHICLESTOEXPORT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
    }

		/// <summary>
		/// Each count getter throws InvalidCastException on DBNull, because it uses Convert.ToInt32
		/// rather than a nullable helper.
		/// </summary>
		public int COUNTOFALLVEHICLES
		{
		  get { return Convert.ToInt32(this["COUNTOFALLVEHICLES"]); }
		}
		public int COUNTOFSOLDOUTEDVEHICLES
		{
		  get { return Convert.ToInt32(this["COUNTOFSOLDOUTEDVEHICLES"]); }
		}
		public int COUNTOFVEHICLESTOEXPORT
		{
		  get { return Convert.ToInt32(this["COUNTOFVEHICLESTOEXPORT"]); }
		}
  }
  /// <summary>
  /// Command for GETVIDEOSBYVEHICLE: it takes a vehicle key and an export flag and returns one row
  /// per video, holding ID, file name, comment and an exported flag.
  /// </summary>
  internal sealed class DbGETVIDEOSBYVEHICLE : DBECCommand
  {
    public DbGETVIDEOSBYVEHICLE(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETVIDEOSBYVEHICLE(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETVIDEOSBYVEHICLE";
			// The vehicle key is Int64 here, while the ID outputs of the vehicle command are
			// Int32; the long setter passes the value without narrowing.
			dbCommand.Parameters.Add("VEHICLE", Alvilix.Data.DBDataType.Int64, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("TOEXPORT", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("FILENAME", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COMMENT", Alvilix.Data.DBDataType.String, 255, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("EXPORTED", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public long VEHICLE
		{
			set { this["VEHICLE"] = value; }
		}
		/// <summary>
		/// true becomes 1 and false becomes 0 for the Int32 TOEXPORT parameter.
		/// </summary>
		public bool TOEXPORT
		{
			set { this["TOEXPORT"] = Convert.ToInt32(value); }
		}
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		public string FILENAME
		{
		  get { return Convert.ToString(this["FILENAME"]); }
		}
		public string COMMENT
		{
		  get { return Convert.ToString(this["COMMENT"]); }
		}
		/// <summary>
		/// The Int32 EXPORTED output maps to true for any nonzero value.
		/// </summary>
		public bool EXPORTED
		{
		  get { return Convert.ToBoolean(this["EXPORTED"]); }
		}
  }
  /// <summary>
  /// Command for GETDBVERSION: it returns a version string of up to 10 characters and an update
  /// timestamp, both as single output values.
  /// </summary>
  internal sealed class DbGETDBVERSION : DBECCommand
  {
    public DbGETDBVERSION(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETDBVERSION(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETDBVERSION";
			dbCommand.Parameters.Add("VERSION", Alvilix.Data.DBDataType.String, 10, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("UPDATED", Alvilix.Data.DBDataType.DateTime, 0, System.Data.ParameterDirection.Output);
    }

		public string VERSION
		{
			// DBDataConvert.ToStringDefault is given null as its default, unlike the
			// Convert.ToString getters elsewhere, which never yield null.
			get { return DBDataConvert.ToStringDefault(this["VERSION"], null); }
		}
		/// <summary>
		/// DateTime? lets a missing update time reach the caller as a nullable value instead of
		/// going through Convert.ToDateTime.
		/// </summary>
		public DateTime? UPDATED
		{
			get { return DBDataConvert.ToDateTimeNullable(this["UPDATED"]); }
		}
  }
  /// <summary>
  /// Command for GETEMAILS: it takes a company id and returns one row per address, each up to 100
  /// characters.
  /// </summary>
  internal sealed class DbGETEMAILS : DBECCommand
  {
    public DbGETEMAILS(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETEMAILS(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETEMAILS";
			dbCommand.Parameters.Add("IDCOMPANY", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("EMAIL", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		/// <summary>
		/// Write-only; the company id goes into the Int32 parameter as given. GETFAXES and
		/// GETPHONES use the same input shape.
		/// </summary>
		public int IDCOMPANY
		{
			set { this["IDCOMPANY"] = value; }
		}
		public string EMAIL
		{
			get { return Convert.ToString(this["EMAIL"]); }
		}
  }
  /// <summary>
  /// Command for GETEQUIPMENTBYVEHICLE: it takes an Int64 vehicle key and returns rows of Int32 ID
  /// and a name of up to 100 characters.
  /// </summary>
  internal sealed class DbGETEQUIPMENTBYVEHICLE : DBECCommand
  {
    public DbGETEQUIPMENTBYVEHICLE(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETEQUIPMENTBYVEHICLE(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETEQUIPMENTBYVEHICLE";
			dbCommand.Parameters.Add("VEHICLE", Alvilix.Data.DBDataType.Int64, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("NAME", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public long VEHICLE
		{
			set { this["VEHICLE"] = value; }
		}
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		public string NAME
		{
			get { return Convert.ToString(this["NAME"]); }
		}
  }
  /// <summary>
  /// Command for GETFAXES: it takes a company id and returns one row per fax number, each up to 20
  /// characters.
  /// </summary>
  internal sealed class DbGETFAXES : DBECCommand
  {
    public DbGETFAXES(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETFAXES(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETFAXES";
			dbCommand.Parameters.Add("IDCOMPANY", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("FAX", Alvilix.Data.DBDataType.String, 20, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public int IDCOMPANY
		{
			set { this["IDCOMPANY"] = value; }
		}
		public string FAX
		{
			get { return Convert.ToString(this["FAX"]); }
		}
  }
  /// <summary>
  /// Command for GETEQUIPMENTBYKIND: it takes a kind as a plain int, not KindCode, and returns rows
  /// of ID and name.
  /// </summary>
  internal sealed class DbGETEQUIPMENTBYKIND : DBECCommand
  {
    public DbGETEQUIPMENTBYKIND(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETEQUIPMENTBYKIND(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETEQUIPMENTBYKIND";
			dbCommand.Parameters.Add("KIND", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("NAME", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public int KIND
		{
			set { this["KIND"] = value; }
		}
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		public string NAME
		{
			get { return Convert.ToString(this["NAME"]); }
		}
  }
  /// <summary>
  /// Command for GETLASTEXPORT: it returns a timestamp and an advertisement count as single output
  /// values, with no inputs.
  /// </summary>
  internal sealed class DbGETLASTEXPORT : DBECCommand
  {
    public DbGETLASTEXPORT(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETLASTEXPORT(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETLASTEXPORT";
			dbCommand.Parameters.Add("LASTEXPORT", Alvilix.Data.DBDataType.DateTime, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("COUNTOFADVERTISEMENTS", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
    }

		/// <summary>
		/// Both getters use DBDataConvert nullable helpers, so they return DateTime? and int?
		/// instead of throwing the way the Convert-based getters do on DBNull.
		/// </summary>
		public DateTime? LASTEXPORT
		{
			get { return DBDataConvert.ToDateTimeNullable(this["LASTEXPORT"]); }
		}
		public int? COUNTOFADVERTISEMENTS
		{
			get { return DBDataConvert.ToInt32Nullable(this["COUNTOFADVERTISEMENTS"]); }
		}
  }
  /// <summary>
  /// Command for GETMANUFACTURESBYKIND: it takes a kind as an int and returns rows of manufacturer
  /// ID and name.
  /// </summary>
  internal sealed class DbGETMANUFACTURESBYKIND : DBECCommand
  {
    public DbGETMANUFACTURESBYKIND(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETMANUFACTURESBYKIND(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETMANUFACTURESBYKIND";
			dbCommand.Parameters.Add("KIND", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("NAME", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public int KIND
		{
			set { this["KIND"] = value; }
		}
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		public string NAME
		{
			get { return Convert.ToString(this["NAME"]); }
		}
  }
  /// <summary>
  /// Command for GETMODELSBYMANUFACTURE: it takes a manufacturer id and a kind and returns rows of
  /// model ID and name.
  /// </summary>
  internal sealed class DbGETMODELSBYMANUFACTURE : DBECCommand
  {
    public DbGETMODELSBYMANUFACTURE(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETMODELSBYMANUFACTURE(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETMODELSBYMANUFACTURE";
			dbCommand.Parameters.Add("MANUFACTURE", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("KIND", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("ID", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Output);
			dbCommand.Parameters.Add("NAME", Alvilix.Data.DBDataType.String, 100, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public int MANUFACTURE
		{
			set { this["MANUFACTURE"] = value; }
		}
		/// <summary>
		/// This setter takes a KindCode, unlike the int KIND setters in the two equipment and
		/// manufacturer commands. System.Convert.ToInt32 yields the enum's underlying value and
		/// throws OverflowException if that value does not fit an Int32.
		/// </summary>
		public KindCode KIND
		{
			set { this["KIND"] = System.Convert.ToInt32(value); }
		}
		public int ID
		{
			get { return Convert.ToInt32(this["ID"]); }
		}
		public string NAME
		{
			get { return Convert.ToString(this["NAME"]); }
		}
  }

  /// <summary>
  /// Command for GETPHONES: it takes a company id and returns one row per phone number, each up to
  /// 20 characters.
  /// </summary>
  internal sealed class DbGETPHONES : DBECCommand
  {
    public DbGETPHONES(Alvilix.Data.DBDataConnectionParameters aConnectionParameters)
      : base(aConnectionParameters)
    {
    }

    public DbGETPHONES(Alvilix.Data.IDBDataSimpleCommandTransactionContext aTransactionContext)
      : base(aTransactionContext)
    {
    }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETPHONES";
			dbCommand.Parameters.Add("IDCOMPANY", Alvilix.Data.DBDataType.Int32, 0, System.Data.ParameterDirection.Input);
			dbCommand.Parameters.Add("PHONE", Alvilix.Data.DBDataType.String, 20, System.Data.ParameterDirection.Output);

      dbReturnsMultipleRows = true;
    }

		public int IDCOMPANY
		{
			set { this["IDCOMPANY"] = value; }
		}
		/// <summary>
		/// Like the e-mail and fax getters, this uses Convert.ToString, so a null or DBNull number
		/// comes back as an empty string.
		/// </summary>
		public string PHONE
		{
			get { return Convert.ToString(this["PHONE"]); }
		}
  }
}
