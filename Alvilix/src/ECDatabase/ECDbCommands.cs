/*
 * Wraps a set of named database commands as small typed classes, each deriving from
 * DBDataSimpleCommand through the shared DBECCommand base. Every class overrides
 * InitializeParameters to put a fixed name into the command text and register its parameters by
 * name, type, size and direction. Two commands take only input values and expose write-only
 * properties that store into the inherited indexer. The rest declare output columns, set
 * dbReturnsMultipleRows, and expose read-only properties that convert whatever the indexer holds
 * under the same name. DbGETBODIESBYKIND combines both: one input filter with three outputs.
 */
using System;
using Alvilix.Data;
namespace Alvilix.ECDatabase {
	/*
	 * DBECCommand
	 */

	#region base class

	internal abstract class DBECCommand: DBDataSimpleCommand {
		/// <summary>
		/// A command can be built either from connection parameters or from a transaction context,
		/// and both constructors only forward to DBDataSimpleCommand. The class adds no members of
		/// its own, so it serves as the common parent type for every command in this file.
		/// </summary>
		public DBECCommand( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DBECCommand( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
	}

	#endregion base class

	#region DbCHANGESTATUS

	/// <summary>
	/// Sends a vehicle identifier and a new status value. It declares no outputs and never sets
	/// dbReturnsMultipleRows, so, like DbCONFIRMEXPORT, it only supplies values and reads nothing
	/// back.
	/// </summary>
	internal sealed class DbCHANGESTATUS : DBECCommand {
		public DbCHANGESTATUS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbCHANGESTATUS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			// The command text holds only a name, with no statement text around it.
			dbCommand.CommandText = "CHANGESTATUS";
			// Integer parameters are registered with size 0, since only the string parameters here
			// are given a length. The name "IDVEHICLE" is repeated in the property below, so the
			// two strings must change together.
			dbCommand.Parameters.Add( "IDVEHICLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Input );
			// NEWSTATUS is registered as Int32 rather than as the enum type, which is why its
			// property converts the value before storing it.
			dbCommand.Parameters.Add( "NEWSTATUS", DBDataType.Int32, 0, System.Data.ParameterDirection.Input );
		}
		/// <summary>
		/// This property is write-only: the caller assigns the vehicle id and cannot read it back
		/// through this class.
		/// </summary>
		public int IDVEHICLE { set { this[ "IDVEHICLE" ] = value; } }
		/// <summary>
		/// Convert.ToInt32 takes the boxed enum and yields its underlying numeric value, so a
		/// member declared as 3 is stored as 3. If the underlying type is wider and the value falls
		/// outside the Int32 range, OverflowException is thrown here in the setter.
		/// </summary>
		public global::MivaLia.SelraLin.Status NEWSTATUS { set { this[ "NEWSTATUS" ] = Convert.ToInt32( value ); } }
	}

	#endregion DbCHANGESTATUS

	#region DbCONFIRMEXPORT

	/// <summary>
	/// Has the same input-only shape as DbCHANGESTATUS, pairing the vehicle id with a date instead
	/// of a status.
	/// </summary>
	internal sealed class DbCONFIRMEXPORT : DBECCommand {
		public DbCONFIRMEXPORT( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbCONFIRMEXPORT( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "CONFIRMEXPORT";
			dbCommand.Parameters.Add( "IDVEHICLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Input );
			// The date parameter uses DBDataType.Date with size 0, and the setter below does
			// nothing to strip a time-of-day part from the DateTime it receives.
			dbCommand.Parameters.Add( "EXPORTDATE", DBDataType.Date, 0, System.Data.ParameterDirection.Input );
		}
		public int IDVEHICLE { set { this[ "IDVEHICLE" ] = value; } }
		/// <summary>
		/// The DateTime is stored as it is, with no Convert call, unlike NEWSTATUS. Any trimming to
		/// a plain date has to happen before assignment.
		/// </summary>
		public global::System.DateTime EXPORTDATE { set { this[ "EXPORTDATE" ] = value; } }
	}

	#endregion DbCONFIRMEXPORT

	#region DbGETALLBODIES

	/// <summary>
	/// This is the first of the plain lookups: no inputs, two output columns, and
	/// dbReturnsMultipleRows set. The lookups for categories, cities, colors, countries, distance
	/// units, equipments, financings, fuels, kinds, manufactures, months, power engine units,
	/// regions, states, statuses and towns repeat this exact layout, changing only the command
	/// name.
	/// </summary>
	internal sealed class DbGETALLBODIES : DBECCommand {
		public DbGETALLBODIES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLBODIES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLBODIES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			// NAME is declared with size 100, the length given for this output string. Its value
			// is read back through Convert.ToString.
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			// The two input-only commands never set this inherited flag; every command with output
			// columns sets it last in its setup.
			dbReturnsMultipleRows = true;
		}
		/// <summary>
		/// Reads the value currently stored under "ID" and converts it with Convert.ToInt32. If a
		/// database null arrives as DBNull, this throws InvalidCastException instead of returning
		/// 0.
		/// </summary>
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		/// <summary>
		/// Convert.ToString accepts any stored object, so a number or other value under "NAME" is
		/// turned into text rather than failing on a type mismatch.
		/// </summary>
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLBODIES

	#region DbGETALLCATEGORIES

	/// <summary>
	/// Identical to DbGETALLBODIES apart from the command name, so any change to the id/name layout
	/// has to be made in each of these classes separately.
	/// </summary>
	internal sealed class DbGETALLCATEGORIES : DBECCommand {
		public DbGETALLCATEGORIES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCATEGORIES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCATEGORIES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLCATEGORIES

	#region DbGETALLCITIES

	/// <summary>
	/// Same id/name layout again. No input parameter narrows the result, so the command name alone
	/// selects what comes back.
	/// </summary>
	internal sealed class DbGETALLCITIES : DBECCommand {
		public DbGETALLCITIES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCITIES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCITIES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLCITIES

	#region DbGETALLCOLORS

	/// <summary>
	/// Same id/name layout. The properties are getters only, so nothing here can pass a filter to
	/// the command.
	/// </summary>
	internal sealed class DbGETALLCOLORS : DBECCommand {
		public DbGETALLCOLORS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCOLORS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCOLORS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLCOLORS

	#region DbGETALLCOLUMNS

	/// <summary>
	/// Besides id, code and name, this command returns two sets of order, visibility and width
	/// values, one prefixed NORMAL and one EXPORT. DbGETCOLUMNSORDERBYNORMAL and
	/// DbGETCOLUMNSORDERBYEXPORT each return a single set with the prefix dropped.
	/// </summary>
	internal sealed class DbGETALLCOLUMNS : DBECCommand {
		public DbGETALLCOLUMNS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCOLUMNS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCOLUMNS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			// CODE is given size 50, half the size of NAME.
			dbCommand.Parameters.Add( "CODE", DBDataType.String, 50, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NORMALORD", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			// The visibility flags are registered as Int32 and become bool only in the getters
			// below.
			dbCommand.Parameters.Add( "NORMALVISIBLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NORMALWIDTH", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "EXPORTORD", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "EXPORTVISIBLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "EXPORTWIDTH", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string CODE { get { return Convert.ToString( this[ "CODE" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		/// <summary>
		/// Order and width values are returned as plain integers with no range check, so a negative
		/// width from the database passes through unchanged.
		/// </summary>
		public int NORMALORD { get { return Convert.ToInt32( this[ "NORMALORD" ] ); } }
		/// <summary>
		/// When the stored value is an integer, Convert.ToBoolean returns true for any nonzero
		/// value. So 1 and 2 both read as visible, and only 0 reads as hidden.
		/// </summary>
		public bool NORMALVISIBLE { get { return Convert.ToBoolean( this[ "NORMALVISIBLE" ] ); } }
		public int NORMALWIDTH { get { return Convert.ToInt32( this[ "NORMALWIDTH" ] ); } }
		public int EXPORTORD { get { return Convert.ToInt32( this[ "EXPORTORD" ] ); } }
		public bool EXPORTVISIBLE { get { return Convert.ToBoolean( this[ "EXPORTVISIBLE" ] ); } }
		public int EXPORTWIDTH { get { return Convert.ToInt32( this[ "EXPORTWIDTH" ] ); } }
	}

	#endregion DbGETALLCOLUMNS

	#region DbGETALLCOUNTRIES

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLCOUNTRIES : DBECCommand {
		public DbGETALLCOUNTRIES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCOUNTRIES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCOUNTRIES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLCOUNTRIES

	#region DbGETALLCURRENCIES

	/// <summary>
	/// Currencies return a CODE alongside the id and name. Unlike in DbGETALLCOLUMNS, NAME is
	/// registered before CODE here.
	/// </summary>
	internal sealed class DbGETALLCURRENCIES : DBECCommand {
		public DbGETALLCURRENCIES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLCURRENCIES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLCURRENCIES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			// CODE uses the same 50 size as the CODE column of the column commands.
			dbCommand.Parameters.Add( "CODE", DBDataType.String, 50, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		public string CODE { get { return Convert.ToString( this[ "CODE" ] ); } }
	}

	#endregion DbGETALLCURRENCIES

	#region DbGETALLDISTANCEUNITS

	/// <summary>
	/// Same id/name layout, with only the command name differing.
	/// </summary>
	internal sealed class DbGETALLDISTANCEUNITS : DBECCommand {
		public DbGETALLDISTANCEUNITS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLDISTANCEUNITS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLDISTANCEUNITS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLDISTANCEUNITS

	#region DbGETALLEQUIPMENTS

	/// <summary>
	/// Same id/name layout, with only the command name differing.
	/// </summary>
	internal sealed class DbGETALLEQUIPMENTS : DBECCommand {
		public DbGETALLEQUIPMENTS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLEQUIPMENTS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLEQUIPMENTS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLEQUIPMENTS

	#region DbGETCOLUMNSORDERBYEXPORT

	/// <summary>
	/// Returns the same identifying fields as DbGETALLCOLUMNS, but only one set of order,
	/// visibility and width values, under the unprefixed names ORD, VISIBLE and WIDTH.
	/// </summary>
	internal sealed class DbGETCOLUMNSORDERBYEXPORT : DBECCommand {
		public DbGETCOLUMNSORDERBYEXPORT( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETCOLUMNSORDERBYEXPORT( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETCOLUMNSORDERBYEXPORT";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "CODE", DBDataType.String, 50, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "ORD", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			// VISIBLE is again an Int32 parameter. Its getter maps zero to false and any other
			// integer to true.
			dbCommand.Parameters.Add( "VISIBLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "WIDTH", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string CODE { get { return Convert.ToString( this[ "CODE" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		public int ORD { get { return Convert.ToInt32( this[ "ORD" ] ); } }
		public bool VISIBLE { get { return Convert.ToBoolean( this[ "VISIBLE" ] ); } }
		public int WIDTH { get { return Convert.ToInt32( this[ "WIDTH" ] ); } }
	}

	#endregion DbGETCOLUMNSORDERBYEXPORT

	#region DbGETALLFINANCINGS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLFINANCINGS : DBECCommand {
		public DbGETALLFINANCINGS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLFINANCINGS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLFINANCINGS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLFINANCINGS

	#region DbGETALLFUELS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLFUELS : DBECCommand {
		public DbGETALLFUELS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLFUELS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLFUELS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLFUELS

	#region DbGETALLKINDS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLKINDS : DBECCommand {
		public DbGETALLKINDS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLKINDS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLKINDS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLKINDS

	#region DbGETALLMANUFACTURES

	/// <summary>
	/// Same id/name layout as the other plain lookups. Its ID values are of the same integer kind
	/// as the MANUFACTURE column of DbGETALLMODELS.
	/// </summary>
	internal sealed class DbGETALLMANUFACTURES : DBECCommand {
		public DbGETALLMANUFACTURES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLMANUFACTURES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLMANUFACTURES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLMANUFACTURES

	#region DbGETALLMODELS

	/// <summary>
	/// Models differ from the plain lookups in two ways: NAME is limited to 50 rather than 100, and
	/// each row carries a MANUFACTURE integer.
	/// </summary>
	internal sealed class DbGETALLMODELS : DBECCommand {
		public DbGETALLMODELS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLMODELS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLMODELS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 50, System.Data.ParameterDirection.Output );
			// MANUFACTURE is exposed only as an integer; nothing here resolves it to a name
			// returned by DbGETALLMANUFACTURES.
			dbCommand.Parameters.Add( "MANUFACTURE", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		public int MANUFACTURE { get { return Convert.ToInt32( this[ "MANUFACTURE" ] ); } }
	}

	#endregion DbGETALLMODELS

	#region DbGETALLMONTHS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLMONTHS : DBECCommand {
		public DbGETALLMONTHS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLMONTHS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLMONTHS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLMONTHS

	#region DbGETCOLUMNSORDERBYNORMAL

	/// <summary>
	/// Twin of DbGETCOLUMNSORDERBYEXPORT: the two classes declare identical parameters and
	/// properties, so only the command name tells them apart.
	/// </summary>
	internal sealed class DbGETCOLUMNSORDERBYNORMAL : DBECCommand {
		public DbGETCOLUMNSORDERBYNORMAL( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETCOLUMNSORDERBYNORMAL( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETCOLUMNSORDERBYNORMAL";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "CODE", DBDataType.String, 50, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "ORD", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "VISIBLE", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "WIDTH", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string CODE { get { return Convert.ToString( this[ "CODE" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		public int ORD { get { return Convert.ToInt32( this[ "ORD" ] ); } }
		/// <summary>
		/// Uses the same nonzero-is-true conversion as the other visibility getters. For example, 0
		/// reads as false and 5 reads as true.
		/// </summary>
		public bool VISIBLE { get { return Convert.ToBoolean( this[ "VISIBLE" ] ); } }
		public int WIDTH { get { return Convert.ToInt32( this[ "WIDTH" ] ); } }
	}

	#endregion DbGETCOLUMNSORDERBYNORMAL

	#region DbGETALLPOWERENGINEUNITS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLPOWERENGINEUNITS : DBECCommand {
		public DbGETALLPOWERENGINEUNITS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLPOWERENGINEUNITS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLPOWERENGINEUNITS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLPOWERENGINEUNITS

	#region DbGETALLREGIONS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLREGIONS : DBECCommand {
		public DbGETALLREGIONS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLREGIONS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLREGIONS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLREGIONS

	#region DbGETALLSTATES

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLSTATES : DBECCommand {
		public DbGETALLSTATES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLSTATES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLSTATES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLSTATES

	#region DbGETALLSTATUSES

	/// <summary>
	/// Same id/name layout as the other plain lookups. Its rows are separate from the Status enum
	/// used by DbCHANGESTATUS, and nothing here links the two.
	/// </summary>
	internal sealed class DbGETALLSTATUSES : DBECCommand {
		public DbGETALLSTATUSES( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLSTATUSES( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLSTATUSES";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLSTATUSES

	#region DbGETALLTOWNS

	/// <summary>
	/// Same id/name layout as the other plain lookups.
	/// </summary>
	internal sealed class DbGETALLTOWNS : DBECCommand {
		public DbGETALLTOWNS( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETALLTOWNS( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETALLTOWNS";
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
	}

	#endregion DbGETALLTOWNS

	#region DbGETBODIESBYKIND

	/// <summary>
	/// The only lookup with an input. KIND is assigned before the command is run, and the id, name
	/// and prefixed name are read back afterwards.
	/// </summary>
	internal sealed class DbGETBODIESBYKIND : DBECCommand {
		public DbGETBODIESBYKIND( DBDataConnectionParameters aConnectionParameters ) : base( aConnectionParameters ) {}
		public DbGETBODIESBYKIND( IDBDataSimpleCommandTransactionContext aTransactionContext ) : base( aTransactionContext ) {}
		protected override void InitializeParameters() {
			dbCommand.CommandText = "GETBODIESBYKIND";
			// KIND is added first, ahead of the outputs, as an Int32 with size 0 like the other
			// integer parameters.
			dbCommand.Parameters.Add( "KIND", DBDataType.Int32, 0, System.Data.ParameterDirection.Input );
			dbCommand.Parameters.Add( "ID", DBDataType.Int32, 0, System.Data.ParameterDirection.Output );
			dbCommand.Parameters.Add( "NAME", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			// NAMEWITHPREFIX shares the size of 100 with NAME, so the prefixed form is held to the
			// same length as the plain one.
			dbCommand.Parameters.Add( "NAMEWITHPREFIX", DBDataType.String, 100, System.Data.ParameterDirection.Output );
			dbReturnsMultipleRows = true;
		}
		/// <summary>
		/// Write-only, like the inputs of DbCHANGESTATUS. With no getter, the filter value cannot
		/// be read back from the command object.
		/// </summary>
		public int KIND { set { this[ "KIND" ] = value; } }
		public int ID { get { return Convert.ToInt32( this[ "ID" ] ); } }
		public string NAME { get { return Convert.ToString( this[ "NAME" ] ); } }
		/// <summary>
		/// Converted with Convert.ToString, just as NAME is, so any stored object comes back as
		/// text.
		/// </summary>
		public string NAMEWITHPREFIX { get { return Convert.ToString( this[ "NAMEWITHPREFIX" ] ); } }
	}

	#endregion DbGETBODIESBYKIND
}
