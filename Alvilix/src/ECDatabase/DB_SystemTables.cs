/*
 * Wraps five stored procedures as typed command classes. Each class names its procedure in
 * InitializeParameters and registers its parameters with a name, a DBDataType, a size and a
 * direction. It then exposes setters for the input values and typed getters for the output values,
 * all through the string indexer inherited from DBECCommand. The three lookup commands
 * (categories, cities, fuels) take one integer filter and set dbReturnsMultipleRows, so each
 * yields an ID and NAME pair per row. The company and vehicle commands leave that flag unset and
 * return a single wide record of output parameters.
 */
using System;
using System.Data;
using Alvilix.Data;
using MivaLia.SelraLin;

namespace Alvilix.ECDatabase
{
  /// <summary>
  /// Lookup command for GETCATEGORIESBYKIND: KIND goes in, and ID and NAME come back as output
  /// columns, one pair per returned row.
  /// </summary>
  internal sealed class DbGETCATEGORIESBYKIND : DBECCommand
  {
    /// <summary>
    /// Both constructors only forward to DBECCommand: one takes connection parameters, the other an
    /// existing transaction context. Every class in this file repeats this pair unchanged.
    /// </summary>
    public DbGETCATEGORIESBYKIND(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters) { }
    public DbGETCATEGORIESBYKIND(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext) { }

    /// <summary>
    /// The parameters registered here are the only names the indexer-based properties below can
    /// read or write, so each key string in a property must match the name given here letter for
    /// letter.
    /// </summary>
    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETCATEGORIESBYKIND";
       // Size 0 is passed for every non-string parameter in this file; only String parameters
       // carry a nonzero length.
       dbCommand.Parameters.Add("KIND", DBDataType.Int32, 0, ParameterDirection.Input);
       dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
       // NAME is registered as a String of length 100, so any longer value from the procedure has
       // no room beyond that declared size.
       dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
      // Marks the command as row-returning, so ID and NAME describe the current row rather than a
      // single output value.
      dbReturnsMultipleRows = true;
    }

     /// <summary>
     /// Input parameters get only a setter and outputs only a getter, so a caller cannot read back
     /// the filter it set.
     /// </summary>
     public Int32 KIND {set{this["KIND"] = value;}}

     /// <summary>
     /// Convert.ToInt32 has no null result, so a DBNull in ID throws InvalidCastException instead
     /// of yielding a default. Convert.ToString, by contrast, turns DBNull into an empty string.
     /// </summary>
     public Int32 ID {get{return Convert.ToInt32(this["ID"]);}}
     public String NAME {get{return Convert.ToString(this["NAME"]);}}
  }

  /// <summary>
  /// Same shape as the category lookup, filtered by REGION instead of KIND and calling
  /// GETCITIESBYREGION.
  /// </summary>
  internal sealed class DbGETCITIESBYREGION : DBECCommand
  {
    public DbGETCITIESBYREGION(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters) { }
    public DbGETCITIESBYREGION(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext) { }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETCITIESBYREGION";
       dbCommand.Parameters.Add("REGION", DBDataType.Int32, 0, ParameterDirection.Input);
       dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
      // Without this flag the command would be treated like the single-record commands below; with
      // it, callers read ID and NAME once per city row.
      dbReturnsMultipleRows = true;
    }

     /// <summary>
     /// The REGION filter is an Int32 key; an Int32 key named REGION is also among the outputs of
     /// DbGETCOMPANY.
     /// </summary>
     public Int32 REGION {set{this["REGION"] = value;}}

     public Int32 ID {get{return Convert.ToInt32(this["ID"]);}}
     public String NAME {get{return Convert.ToString(this["NAME"]);}}
  }

  /// <summary>
  /// Reads one company record from GETCOMPANY. It registers no input parameter, so the procedure
  /// receives no arguments, and dbReturnsMultipleRows stays unset.
  /// </summary>
  internal sealed class DbGETCOMPANY : DBECCommand
  {
    public DbGETCOMPANY(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters) { }
    public DbGETCOMPANY(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext) { }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETCOMPANY";
       // ID is read back as Int32? via DBDataConvert, unlike the lookup commands, where ID goes
       // through Convert.ToInt32.
       dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("ZLORNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("OWNNAME", DBDataType.String, 100, ParameterDirection.Output);
       // IC is the only Int64 here besides ACTIVITIES, so its getter uses Convert.ToInt64;
       // narrowing it to Int32 would overflow on values above 2147483647.
       dbCommand.Parameters.Add("IC", DBDataType.Int64, 0, ParameterDirection.Output);
       // String lengths differ per field (15, 64, 10, 500 and so on), and each length is fixed at
       // registration.
       dbCommand.Parameters.Add("USERNAME", DBDataType.String, 15, ParameterDirection.Output);
       dbCommand.Parameters.Add("PWD", DBDataType.String, 64, ParameterDirection.Output);
       dbCommand.Parameters.Add("STREET", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("CP", DBDataType.String, 10, ParameterDirection.Output);
       dbCommand.Parameters.Add("CO", DBDataType.String, 10, ParameterDirection.Output);
       // REGION, CITY and TOWN are integer keys; their display texts arrive separately in
       // REGIONNAME, CITYNAME and TOWNNAME at the end of the list.
       dbCommand.Parameters.Add("REGION", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("CITY", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("TOWN", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("PSC", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("WEB", DBDataType.String, 500, ParameterDirection.Output);
       dbCommand.Parameters.Add("CONTACTPERSON", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("CONTACTPERSONFUNC", DBDataType.String, 50, ParameterDirection.Output);
       dbCommand.Parameters.Add("OTHER", DBDataType.String, 500, ParameterDirection.Output);
       dbCommand.Parameters.Add("PERIODICALCONTACTS", DBDataType.String, 500, ParameterDirection.Output);
       // REGISTRATIONDATE and LASTCHANGE share DBDataType.DateTime but are read differently below:
       // the first as DateTime?, the second through Convert.ToDateTime.
       dbCommand.Parameters.Add("REGISTRATIONDATE", DBDataType.DateTime, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("LASTCHANGE", DBDataType.DateTime, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("ACTIVITIES", DBDataType.Int64, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("IDONSERVER", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("REGIONNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("CITYNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("TOWNNAME", DBDataType.String, 100, ParameterDirection.Output);
    }

     /// <summary>
     /// ID and IDONSERVER are the only Int32 outputs of this class read with a nullable return
     /// type; REGION, CITY, TOWN and PSC go through Convert.ToInt32, which throws
     /// InvalidCastException on DBNull.
     /// </summary>
     public Int32? ID {get{return DBDataConvert.ToInt32Nullable(this["ID"]);}}
     public String ZLORNAME {get{return Convert.ToString(this["ZLORNAME"]);}}
     public String OWNNAME {get{return Convert.ToString(this["OWNNAME"]);}}
     /// <summary>
     /// Convert.ToInt64 matches the Int64 registration; a DBNull here throws InvalidCastException
     /// rather than returning 0.
     /// </summary>
     public Int64 IC {get{return Convert.ToInt64(this["IC"]);}}
     public String USERNAME {get{return Convert.ToString(this["USERNAME"]);}}
     public String PWD {get{return Convert.ToString(this["PWD"]);}}
     public String STREET {get{return Convert.ToString(this["STREET"]);}}
     public String CP {get{return Convert.ToString(this["CP"]);}}
     public String CO {get{return Convert.ToString(this["CO"]);}}
     public Int32 REGION {get{return Convert.ToInt32(this["REGION"]);}}
     public Int32 CITY {get{return Convert.ToInt32(this["CITY"]);}}
     public Int32 TOWN {get{return Convert.ToInt32(this["TOWN"]);}}
     public Int32 PSC {get{return Convert.ToInt32(this["PSC"]);}}
     public String WEB {get{return Convert.ToString(this["WEB"]);}}
     public String CONTACTPERSON {get{return Convert.ToString(this["CONTACTPERSON"]);}}
     public String CONTACTPERSONFUNC {get{return Convert.ToString(this["CONTACTPERSONFUNC"]);}}
     public String OTHER {get{return Convert.ToString(this["OTHER"]);}}
     public String PERIODICALCONTACTS {get{return Convert.ToString(this["PERIODICALCONTACTS"]);}}
     /// <summary>
     /// Nullable result, so a caller can tell a missing registration date apart from a real date.
     /// </summary>
     public DateTime? REGISTRATIONDATE {get{return DBDataConvert.ToDateTimeNullable(this["REGISTRATIONDATE"]);}}
     /// <summary>
     /// LASTCHANGE has no nullable path, so Convert.ToDateTime throws InvalidCastException if the
     /// procedure leaves it DBNull.
     /// </summary>
     public DateTime LASTCHANGE {get{return Convert.ToDateTime(this["LASTCHANGE"]);}}
     /// <summary>
     /// ACTIVITIES is read as a plain Int64 through Convert.ToInt64, with no nullable handling.
     /// </summary>
     public Int64 ACTIVITIES {get{return Convert.ToInt64(this["ACTIVITIES"]);}}
     public Int32? IDONSERVER {get{return DBDataConvert.ToInt32Nullable(this["IDONSERVER"]);}}
     public String REGIONNAME {get{return Convert.ToString(this["REGIONNAME"]);}}
     public String CITYNAME {get{return Convert.ToString(this["CITYNAME"]);}}
     public String TOWNNAME {get{return Convert.ToString(this["TOWNNAME"]);}}
  }

  /// <summary>
  /// Lookup for GETFUELSBYKIND with the same KIND input and ID and NAME row outputs as
  /// DbGETCATEGORIESBYKIND.
  /// </summary>
  internal sealed class DbGETFUELSBYKIND : DBECCommand
  {
    public DbGETFUELSBYKIND(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters) { }
    public DbGETFUELSBYKIND(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext) { }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETFUELSBYKIND";
       dbCommand.Parameters.Add("KIND", DBDataType.Int32, 0, ParameterDirection.Input);
       dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("NAME", DBDataType.String, 100, ParameterDirection.Output);
      // Row-returning like the other two lookups; DbGETVEHICLE's FUEL output is also an Int32
      // code.
      dbReturnsMultipleRows = true;
    }

     /// <summary>
     /// KIND here is a plain Int32, whereas DbGETVEHICLE exposes its own KIND output as the
     /// KindCode enum.
     /// </summary>
     public Int32 KIND {set{this["KIND"] = value;}}

     public Int32 ID {get{return Convert.ToInt32(this["ID"]);}}
     public String NAME {get{return Convert.ToString(this["NAME"]);}}
  }

  /// <summary>
  /// Reads one vehicle record from GETVEHICLE by IDVEHICLE, returning coded fields, their display
  /// names, prices and flags as output parameters of a single call.
  /// </summary>
  internal sealed class DbGETVEHICLE : DBECCommand
  {
    public DbGETVEHICLE(DBDataConnectionParameters aConnectionParameters) : base(aConnectionParameters) { }
    public DbGETVEHICLE(IDBDataSimpleCommandTransactionContext aTransactionContext) : base(aTransactionContext) { }

    protected override void InitializeParameters()
    {
      dbCommand.CommandText = "GETVEHICLE";
       // IDVEHICLE is the only input. The identifier the procedure hands back is a separate
       // output, ID, so the two are read and written under different names.
       dbCommand.Parameters.Add("IDVEHICLE", DBDataType.Int32, 0, ParameterDirection.Input);
       dbCommand.Parameters.Add("ID", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("STATUS", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("KIND", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("BODY", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("STATE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("MODEL", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("COLOR", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("COUNTRYOFFIRSTBUY", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("FUEL", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("RECORDDATE", DBDataType.DateTime, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("TACHOMETER", DBDataType.Int32, 0, ParameterDirection.Output);
       // The registered name DISTANECEUNIT is the key that the DISTANECEUNIT getter reads, while
       // its text comes back under the differently spelled DISTANCEUNITNAME.
       dbCommand.Parameters.Add("DISTANECEUNIT", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("FIRSTOWNER", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("SERVICEBOOK", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("CRASHED", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("YEAROFMADE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("COUNTOFSEATS", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("COUNTOFDOORS", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("EXPORTDATE", DBDataType.DateTime, 0, ParameterDirection.Output);
       // VIN is capped at 17 characters by its registration.
       dbCommand.Parameters.Add("VIN", DBDataType.String, 17, ParameterDirection.Output);
       // STK and DATEOFSTART use DBDataType.Date, while RECORDDATE and EXPORTDATE use
       // DBDataType.DateTime; all four surface as .NET DateTime values.
       dbCommand.Parameters.Add("STK", DBDataType.Date, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("SWEPTVOLUME", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("NOTE", DBDataType.String, 500, ParameterDirection.Output);
       dbCommand.Parameters.Add("ENGINEPOWERKW", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("ENGINEPOWERPS", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("MODELSPECIFIC", DBDataType.String, 50, ParameterDirection.Output);
       dbCommand.Parameters.Add("EVIDENCEID", DBDataType.String, 20, ParameterDirection.Output);
       dbCommand.Parameters.Add("TONAGE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("TOTALWEIGHT", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("CURRENTPRICEWITHDPH", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("CURRENTPRICEWITHOUTDPH", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("ORIGINALPRICE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("DEALERSPRICE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("PRICECURRENCY", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("DPH", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("FINANCING", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("LEASINGVALUE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("LEASINGCOUNT", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("GOODPRICE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("SPECIALCOLOR", DBDataType.String, 30, ParameterDirection.Output);
       dbCommand.Parameters.Add("MANUFACTURE", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("LEASINGACONTATION", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("METALIC", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("CATEGORY", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("DATEOFSTART", DBDataType.Date, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("VALID", DBDataType.Int32, 0, ParameterDirection.Output);
       // The …NAME outputs pair with the integer code fields above, for example BODY with BODYNAME
       // and FUEL with FUELNAME, so callers get both the code and its text from one call.
       dbCommand.Parameters.Add("PRICECURRENCYNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("FINANCINGNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("BODYNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("CATEGORYNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("COLORNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("COUNTRYOFFIRSTBUYNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("FUELNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("KINDNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("STATENAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("DISTANCEUNITNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("MANUFACTURENAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("MODELNAME", DBDataType.String, 100, ParameterDirection.Output);
       dbCommand.Parameters.Add("CONSUMERLENDING", DBDataType.Int32, 0, ParameterDirection.Output);
       // FINANCINGNOTE has the largest declared length in the file, 1000 characters.
       dbCommand.Parameters.Add("FINANCINGNOTE", DBDataType.String, 1000, ParameterDirection.Output);
       dbCommand.Parameters.Add("MODELUSERDEFINED", DBDataType.String, 50, ParameterDirection.Output);
       dbCommand.Parameters.Add("SPORT", DBDataType.Int32, 0, ParameterDirection.Output);
       dbCommand.Parameters.Add("MANUFACTURERUSERDEFINED", DBDataType.String, 50, ParameterDirection.Output);
       dbCommand.Parameters.Add("PREFERREDPRICEWITHOUTDPH", DBDataType.Int32, 0, ParameterDirection.Output);
    }

     /// <summary>
     /// Must be set before the command runs; it is the only value the procedure receives.
     /// </summary>
     public Int32 IDVEHICLE {set{this["IDVEHICLE"] = value;}}

     /// <summary>
     /// ID uses Convert.ToInt32 and so throws InvalidCastException on DBNull, unlike the nullable
     /// getters further down.
     /// </summary>
     public Int32 ID {get{return Convert.ToInt32(this["ID"]);}}
     /// <summary>
     /// Enum getters cast the converted integer directly. C# accepts any Int32 in such a cast, so
     /// an unlisted value such as 99 yields (Status)99 without an error.
     /// </summary>
     public Status STATUS {get{return (Status)Convert.ToInt32(this["STATUS"]);}}
     public KindCode KIND {get{return (KindCode)Convert.ToInt32(this["KIND"]);}}
     public BodyCode BODY {get{return (BodyCode)Convert.ToInt32(this["BODY"]);}}
     public StateCode STATE {get{return (StateCode)Convert.ToInt32(this["STATE"]);}}
     public Int32 MODEL {get{return Convert.ToInt32(this["MODEL"]);}}
     public ColorCode COLOR {get{return (ColorCode)Convert.ToInt32(this["COLOR"]);}}
     public CountryCode COUNTRYOFFIRSTBUY {get{return (CountryCode)Convert.ToInt32(this["COUNTRYOFFIRSTBUY"]);}}
     public FuelCode FUEL {get{return (FuelCode)Convert.ToInt32(this["FUEL"]);}}
     public DateTime RECORDDATE {get{return Convert.ToDateTime(this["RECORDDATE"]);}}
     /// <summary>
     /// Counters, sizes and prices go through DBDataConvert into UInt32?, so their return type lets
     /// a caller see a missing value as null.
     /// </summary>
     public UInt32? TACHOMETER {get{return DBDataConvert.ToUInt32Nullable(this["TACHOMETER"]);}}
     public DistanceUnitCode DISTANECEUNIT {get{return (DistanceUnitCode)Convert.ToInt32(this["DISTANECEUNIT"]);}}
     /// <summary>
     /// Flags are stored as Int32 and mapped with Convert.ToBoolean: 0 gives false and any other
     /// number gives true, so 1 and 2 both read as true.
     /// </summary>
     public Boolean FIRSTOWNER {get{return Convert.ToBoolean(this["FIRSTOWNER"]);}}
     public Boolean SERVICEBOOK {get{return Convert.ToBoolean(this["SERVICEBOOK"]);}}
     public Boolean CRASHED {get{return Convert.ToBoolean(this["CRASHED"]);}}
     /// <summary>
     /// YEAROFMADE has no nullable path: Convert.ToUInt32 throws InvalidCastException on DBNull and
     /// OverflowException on a negative Int32 such as -1.
     /// </summary>
     public UInt32 YEAROFMADE {get{return Convert.ToUInt32(this["YEAROFMADE"]);}}
     public UInt32? COUNTOFSEATS {get{return DBDataConvert.ToUInt32Nullable(this["COUNTOFSEATS"]);}}
     public UInt32? COUNTOFDOORS {get{return DBDataConvert.ToUInt32Nullable(this["COUNTOFDOORS"]);}}
     /// <summary>
     /// EXPORTDATE is non-nullable, like RECORDDATE, so an empty value throws InvalidCastException
     /// instead of returning a default date.
     /// </summary>
     public DateTime EXPORTDATE {get{return Convert.ToDateTime(this["EXPORTDATE"]);}}
     public String VIN {get{return Convert.ToString(this["VIN"]);}}
     /// <summary>
     /// STK is the only date among the first four read with a nullable return type; DATEOFSTART
     /// below is read the same way.
     /// </summary>
     public DateTime? STK {get{return DBDataConvert.ToDateTimeNullable(this["STK"]);}}
     public UInt32? SWEPTVOLUME {get{return DBDataConvert.ToUInt32Nullable(this["SWEPTVOLUME"]);}}
     public String NOTE {get{return Convert.ToString(this["NOTE"]);}}
     public UInt32? ENGINEPOWERKW {get{return DBDataConvert.ToUInt32Nullable(this["ENGINEPOWERKW"]);}}
     public UInt32? ENGINEPOWERPS {get{return DBDataConvert.ToUInt32Nullable(this["ENGINEPOWERPS"]);}}
     public String MODELSPECIFIC {get{return Convert.ToString(this["MODELSPECIFIC"]);}}
     public String EVIDENCEID {get{return Convert.ToString(this["EVIDENCEID"]);}}
     public UInt32? TONAGE {get{return DBDataConvert.ToUInt32Nullable(this["TONAGE"]);}}
     public UInt32? TOTALWEIGHT {get{return DBDataConvert.ToUInt32Nullable(this["TOTALWEIGHT"]);}}
     public UInt32? CURRENTPRICEWITHDPH {get{return DBDataConvert.ToUInt32Nullable(this["CURRENTPRICEWITHDPH"]);}}
     public UInt32? CURRENTPRICEWITHOUTDPH {get{return DBDataConvert.ToUInt32Nullable(this["CURRENTPRICEWITHOUTDPH"]);}}
     public UInt32? ORIGINALPRICE {get{return DBDataConvert.ToUInt32Nullable(this["ORIGINALPRICE"]);}}
     public UInt32? DEALERSPRICE {get{return DBDataConvert.ToUInt32Nullable(this["DEALERSPRICE"]);}}
     /// <summary>
     /// PRICECURRENCY is an enum code, and its text arrives separately in PRICECURRENCYNAME.
     /// </summary>
     public CurrencyCode PRICECURRENCY {get{return (CurrencyCode)Convert.ToInt32(this["PRICECURRENCY"]);}}
     /// <summary>
     /// DPH is an Int32 parameter read as a Boolean by the same 0/nonzero rule as the other flags.
     /// </summary>
     public Boolean DPH {get{return Convert.ToBoolean(this["DPH"]);}}
     public FinancingPossibilityCode FINANCING {get{return (FinancingPossibilityCode)Convert.ToInt32(this["FINANCING"]);}}
     public UInt32? LEASINGVALUE {get{return DBDataConvert.ToUInt32Nullable(this["LEASINGVALUE"]);}}
     public UInt32? LEASINGCOUNT {get{return DBDataConvert.ToUInt32Nullable(this["LEASINGCOUNT"]);}}
     public Boolean GOODPRICE {get{return Convert.ToBoolean(this["GOODPRICE"]);}}
     public String SPECIALCOLOR {get{return Convert.ToString(this["SPECIALCOLOR"]);}}
     /// <summary>
     /// MANUFACTURE and MODEL stay plain Int32 rather than enum casts; their texts come from
     /// MANUFACTURENAME and MODELNAME.
     /// </summary>
     public Int32 MANUFACTURE {get{return Convert.ToInt32(this["MANUFACTURE"]);}}
     public UInt32? LEASINGACONTATION {get{return DBDataConvert.ToUInt32Nullable(this["LEASINGACONTATION"]);}}
     public Boolean METALIC {get{return Convert.ToBoolean(this["METALIC"]);}}
     /// <summary>
     /// CATEGORY is cast to CategoryCode, while the category lookup at the top of the file returns
     /// raw Int32 IDs.
     /// </summary>
     public CategoryCode CATEGORY {get{return (CategoryCode)Convert.ToInt32(this["CATEGORY"]);}}
     public DateTime? DATEOFSTART {get{return DBDataConvert.ToDateTimeNullable(this["DATEOFSTART"]);}}
     public Boolean VALID {get{return Convert.ToBoolean(this["VALID"]);}}
     /// <summary>
     /// Every name getter uses Convert.ToString, so a DBNull text becomes an empty string rather
     /// than null, and callers cannot tell a missing name from a blank one.
     /// </summary>
     public String PRICECURRENCYNAME {get{return Convert.ToString(this["PRICECURRENCYNAME"]);}}
     public String FINANCINGNAME {get{return Convert.ToString(this["FINANCINGNAME"]);}}
     public String BODYNAME {get{return Convert.ToString(this["BODYNAME"]);}}
     public String CATEGORYNAME {get{return Convert.ToString(this["CATEGORYNAME"]);}}
     public String COLORNAME {get{return Convert.ToString(this["COLORNAME"]);}}
     public String COUNTRYOFFIRSTBUYNAME {get{return Convert.ToString(this["COUNTRYOFFIRSTBUYNAME"]);}}
     public String FUELNAME {get{return Convert.ToString(this["FUELNAME"]);}}
     public String KINDNAME {get{return Convert.ToString(this["KINDNAME"]);}}
     public String STATENAME {get{return Convert.ToString(this["STATENAME"]);}}
     public String DISTANCEUNITNAME {get{return Convert.ToString(this["DISTANCEUNITNAME"]);}}
     public String MANUFACTURENAME {get{return Convert.ToString(this["MANUFACTURENAME"]);}}
     public String MODELNAME {get{return Convert.ToString(this["MODELNAME"]);}}
     /// <summary>
     /// CONSUMERLENDING and SPORT are Int32 parameters read as Booleans by the same 0/nonzero rule.
     /// </summary>
     public Boolean CONSUMERLENDING {get{return Convert.ToBoolean(this["CONSUMERLENDING"]);}}
     public String FINANCINGNOTE {get{return Convert.ToString(this["FINANCINGNOTE"]);}}
     public String MODELUSERDEFINED {get{return Convert.ToString(this["MODELUSERDEFINED"]);}}
     public Boolean SPORT {get{return Convert.ToBoolean(this["SPORT"]);}}
     public String MANUFACTURERUSERDEFINED {get{return Convert.ToString(this["MANUFACTURERUSERDEFINED"]);}}
     /// <summary>
     /// The last output follows the same flag rule: it is true for any nonzero Int32 the procedure
     /// returns.
     /// </summary>
     public Boolean PREFERREDPRICEWITHOUTDPH {get{return Convert.ToBoolean(this["PREFERREDPRICEWITHOUTDPH"]);}}
  }

}
