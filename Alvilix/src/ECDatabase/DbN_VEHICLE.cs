/*
 * Wraps the "N_VEHICLE" database command, which inserts one vehicle record and returns its new
 * identifier. InitializeParameters registers the input parameters plus one output parameter, ID,
 * each under a fixed name. The write-only properties then store caller values under those same
 * names through the inherited indexer. Enum values are converted to their integer codes, and most
 * other values are stored unchanged. After the command has run, the ID getter reads the output
 * value back, so callers set the inputs, execute the command, and only then read ID.
 */
using System;

using MivaLia.SelraLin;
using Alvilix.Data;
using System.Data;
using System.Windows.Forms;


namespace Alvilix.ECDatabase
{
    #region DbN_VEHICLE class
    /// <summary>
    /// Sealed, and reachable only inside the assembly. Execution, connection handling and the
    /// string indexer all come from DBECCommand. This class only names the command, declares its
    /// parameters and exposes typed setters and getters over them.
    /// </summary>
    sealed internal class DbN_VEHICLE: DBECCommand
    {
        /// <summary>
        /// Builds the command on its own connection parameters and hands them straight to the base
        /// class without adding anything here.
        /// </summary>
        public DbN_VEHICLE(DBDataConnectionParameters aConnectionParameters)
            : base(aConnectionParameters)
        {
        }
        /// <summary>
        /// Builds the command inside an existing transaction context, so the insert can share that
        /// transaction with the other commands that use it.
        /// </summary>
        public DbN_VEHICLE(IDBDataSimpleCommandTransactionContext aTransactionContext)
            : base(aTransactionContext)
        {
        }
        // ancestor overrides

        protected override void InitializeParameters()
        {
            // The command text is the bare name "N_VEHICLE". The parameter names below must match
            // what that command declares on the database side.
            this.dbCommand.CommandText = "N_VEHICLE";
            // Every parameter up to ID is Input, and numeric ones are declared with size 0. The
            // property setters use these exact strings as keys, so renaming one here without
            // renaming its setter key breaks the match.
            this.dbCommand.Parameters.Add("STATUS", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("KIND", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("BODY", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("STATE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("MODEL", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("COLOR", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("COUNTRYOFFIRSTBUY", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("FUEL", DBDataType.Int32,0, ParameterDirection.Input);
            // RECORDDATE and EXPORTDATE are declared DateTime, while STK and DATEOFSTART further
            // down are declared Date. Keep that distinction in mind when editing any of them.
            this.dbCommand.Parameters.Add("RECORDDATE", DBDataType.DateTime,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("TACHOMETER", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("DISTANECEUNIT", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("FIRSTOWNER", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("SERVICEBOOK", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("CRASHED", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("YEAROFMADE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("COUNTOFSEATS", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("COUNTOFDOORS", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("EXPORTDATE", DBDataType.DateTime,0, ParameterDirection.Input);
            // VIN is declared with size 17, NOTE with 500 and FINANCINGNOTE with 1000. These are
            // the declared string sizes that the setters' values are sent under.
            this.dbCommand.Parameters.Add("VIN", DBDataType.String,17, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("STK", DBDataType.Date,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("SWEPTVOLUME", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("NOTE", DBDataType.String,500, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("ENGINEPOWERKW", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("ENGINEPOWERPS", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("MODELSPECIFIC", DBDataType.String,50, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("EVIDENCEID", DBDataType.String,20, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("TONAGE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("TOTALWEIGHT", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("CURRENTPRICEWITHDPH", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("CURRENTPRICEWITHOUTDPH", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("ORIGINALPRICE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("DEALERSPRICE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("PRICECURRENCY", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("DPH", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("FINANCING", DBDataType.Int32,0, ParameterDirection.Input);
            // LEASINGVALUE is the one Int64 parameter in this command. Its setter accepts a
            // nullable uint.
            this.dbCommand.Parameters.Add("LEASINGVALUE", DBDataType.Int64,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("LEASINGCOUNT", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("GOODPRICE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("SPECIALCOLOR", DBDataType.String,30, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("LEASINGACONTATION", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("METALIC", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("CATEGORY", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("DATEOFSTART", DBDataType.Date,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("VALID", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("CONSUMERLENDING", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("FINANCINGNOTE", DBDataType.String,1000, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("MODELUSERDEFINED", DBDataType.String,50, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("MANUFACTURE", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("SPORT", DBDataType.Int32,0, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("MANUFACTURERUSERDEFINED", DBDataType.String,50, ParameterDirection.Input);
            this.dbCommand.Parameters.Add("PREFERREDPRICEWITHOUTDPH", DBDataType.Int32,0, ParameterDirection.Input);
            // ID is the only Output parameter here. It carries the identifier of the inserted
            // vehicle back to the ID getter.
            this.dbCommand.Parameters.Add("ID", DBDataType.Int32,0, ParameterDirection.Output);
        }

        // }}__AUTO_GENERATED_CODE__
        public Status STATUS { set { this ["STATUS"] = Convert.ToInt32(value); } }
        /// <summary>
        /// Enum-typed setters pass the value through Convert.ToInt32, so the underlying integer is
        /// stored. For example, an enum member whose value is 3 sends 3.
        /// </summary>
        public KindCode KIND { set { this ["KIND"] = Convert.ToInt32(value); } }
        public BodyCode BODY { set { this ["BODY"] = Convert.ToInt32(value); } }
        public StateCode STATE { set { this ["STATE"] = Convert.ToInt32(value); } }
        /// <summary>
        /// MODEL is already an int, so it is stored as given, like MANUFACTURE below.
        /// </summary>
        public int MODEL { set { this ["MODEL"] = value; } }
        public ColorCode COLOR { set { this ["COLOR"] = Convert.ToInt32(value); } }
        public CountryCode COUNTRYOFFIRSTBUY { set { this ["COUNTRYOFFIRSTBUY"] = Convert.ToInt32(value); } }
        public FuelCode FUEL { set { this ["FUEL"] = Convert.ToInt32(value); } }
        public DateTime RECORDDATE { set { this ["RECORDDATE"] = value; } }
        /// <summary>
        /// Nullable uint setters store the boxed value without conversion. A null value is stored
        /// as a null reference, and what the inherited indexer does with that is decided there.
        /// </summary>
        public uint? TACHOMETER { set { this ["TACHOMETER"] = value; } }
        public DistanceUnitCode DISTANECEUNIT { set { this ["DISTANECEUNIT"] = Convert.ToInt32(value); } }
        /// <summary>
        /// Bool setters, unlike the enum setters, store the bool unchanged into a parameter
        /// declared Int32.
        /// </summary>
        public bool FIRSTOWNER { set { this ["FIRSTOWNER"] = value; } }
        public bool SERVICEBOOK { set { this ["SERVICEBOOK"] = value; } }
        public bool CRASHED { set { this ["CRASHED"] = value; } }
        /// <summary>
        /// YEAROFMADE is a non-nullable uint converted with Convert.ToInt32. For example, 2005
        /// becomes 2005, but any value above int.MaxValue throws OverflowException before anything
        /// is stored.
        /// </summary>
        public uint YEAROFMADE { set { this ["YEAROFMADE"] = Convert.ToInt32(value); } }
        public uint? COUNTOFSEATS { set { this ["COUNTOFSEATS"] = value; } }
        public uint? COUNTOFDOORS { set { this ["COUNTOFDOORS"] = value; } }
        public DateTime EXPORTDATE { set { this ["EXPORTDATE"] = value; } }
        public string VIN { set { this ["VIN"] = value; } }
        public DateTime? STK { set { this ["STK"] = value; } }
        public uint? SWEPTVOLUME { set { this ["SWEPTVOLUME"] = value; } }
        public string NOTE { set { this ["NOTE"] = value; } }
        public uint? ENGINEPOWERKW { set { this ["ENGINEPOWERKW"] = value; } }
        public uint? ENGINEPOWERPS { set { this ["ENGINEPOWERPS"] = value; } }
        public string MODELSPECIFIC { set { this ["MODELSPECIFIC"] = value; } }
        public string EVIDENCEID { set { this ["EVIDENCEID"] = value; } }
        public uint? TONAGE { set { this ["TONAGE"] = value; } }
        public uint? TOTALWEIGHT { set { this ["TOTALWEIGHT"] = value; } }
        public uint? CURRENTPRICEWITHDPH { set { this ["CURRENTPRICEWITHDPH"] = value; } }
        public uint? CURRENTPRICEWITHOUTDPH { set { this ["CURRENTPRICEWITHOUTDPH"] = value; } }
        public uint? ORIGINALPRICE { set { this ["ORIGINALPRICE"] = value; } }
        public uint? DEALERSPRICE { set { this ["DEALERSPRICE"] = value; } }
        public CurrencyCode PRICECURRENCY { set { this ["PRICECURRENCY"] = Convert.ToInt32(value); } }
        public bool DPH { set { this ["DPH"] = value; } }
        public FinancingPossibilityCode FINANCING { set { this ["FINANCING"] = Convert.ToInt32(value); } }
        /// <summary>
        /// Accepts a nullable uint for the parameter registered as Int64, and stores it without
        /// conversion.
        /// </summary>
        public uint? LEASINGVALUE { set { this ["LEASINGVALUE"] = value; } }
        public uint? LEASINGCOUNT { set { this ["LEASINGCOUNT"] = value; } }
        public bool GOODPRICE { set { this ["GOODPRICE"] = value; } }
        public string SPECIALCOLOR { set { this ["SPECIALCOLOR"] = value; } }
        public uint? LEASINGACONTATION { set { this ["LEASINGACONTATION"] = value; } }
        public bool METALIC { set { this ["METALIC"] = value; } }
        public CategoryCode CATEGORY { set { this ["CATEGORY"] = Convert.ToInt32(value); } }
        /// <summary>
        /// Reads the ID output parameter through Convert.ToInt32. It is meaningful only after the
        /// command has executed. If the stored value is DBNull, Convert.ToInt32 throws
        /// InvalidCastException.
        /// </summary>
        public int ID { get { return Convert.ToInt32(this["ID"]); } }
		public DateTime? DATEOFSTART { set { this ["DATEOFSTART"] = value; } }
		public bool VALID { set { this ["VALID"] = value; } }
		public bool CONSUMERLENDING { set { this ["CONSUMERLENDING"] = value; } }
		public string FINANCINGNOTE { set { this ["FINANCINGNOTE"] = value; } }
		public string MODELUSERDEFINED { set { this ["MODELUSERDEFINED"] = value; } }

		public string COMPLETEVEHICLENAME { get { return Convert.ToString (this ["COMPLETEVEHICLENAME"]); } }

        /// <summary>
        /// MANUFACTURE and MANUFACTURERUSERDEFINED are set independently. Each one simply fills its
        /// own parameter.
        /// </summary>
        public int MANUFACTURE { set { this ["MANUFACTURE"] = value; } }
        public bool SPORT { set { this ["SPORT"] = value; } }
        public string MANUFACTURERUSERDEFINED { set { this ["MANUFACTURERUSERDEFINED"] = value; } }
        public bool PREFERREDPRICEWITHOUTDPH { set { this["PREFERREDPRICEWITHOUTDPH"] = value; } }
	}
	#endregion
}
