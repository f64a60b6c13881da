/*
 * Enums shared by the client: column identifiers, an operation's progress, tab page indices and a
 * move direction.
 */
using System;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Values are explicit and not in declaration order, so the number, not the position,
    /// identifies a column; 0 through 54 are each used once, so a new member needs 55 or higher.
    /// </summary>
    [Serializable]
    public enum ColumnCode
    {
        VALIDIMAGE = 0,
        ID = 1,
        STATUS = 2,
        KIND = 43,
        BODY = 37,
        STATE = 25,
        MODEL = 5,
        TOTALWEIGHT = 28,
        COLOR = 29,
        COUNTRYOFFIRSTBUY = 30,
        FUEL = 31,

        RECORDDATE = 11,
        TACHOMETER = 12,
        FIRSTOWNER = 13,
        SERVICEBOOK = 14,
        CRASHED = 15,

        YEAROFMADE = 16,
        COUNTOFSEATS = 17,
        COUNTOFDOORS = 18,
        EXPORTDATE = 19,

        VIN = 20,
        STK = 21,
        SWEPTVOLUME = 22,
        NOTE = 23,
        ENGINEPOWERKW = 24,

        MODELSPECIFIC = 6,
        EVIDENCEID = 26,
        TONAGE = 27,

        CURRENTPRICEWITHDPH = 7,
        CURRENTPRICEWITHOUTDPH = 8,
        ORIGINALPRICE = 9,
        DEALERSPRICE = 10,

        DPH = 32,
        FINANCING = 33,
        LEASINGVALUE = 34,
        LEASINGCOUNT = 35,
        GOODPRICE = 36,

        MANUFACTURER = 4,

        LEASINGACONTATION = 38,
        IDSTATUS = 39,
        METALIC = 40,
        CATEGORY = 41,
        START = 42,

        VALID = 3,

        EXPORT = 44,
        EXPORTPROGRESS = 45,
        COMPLETEVEHICLENAME = 46,
        CURR = 47,
        POWERENGINEUNIT = 48,
        DISTANCEUNIT = 49,
        IDKINDOUT = 50,
        ENGINEPOWERPS = 51,
        CONSUMERLENDING = 52,
        SPORT = 53,
        PREFERREDPRICEWITHOUTDPH = 54
    }

    /// <summary>
    /// No explicit values, so NotStarted is 0 and is the default of an uninitialized field.
    /// </summary>
    public enum OperationStatus
    {
        NotStarted,
        Waiting,
        Running,
        Success,
        Failed
    }

    /// <summary>
    /// Pages of the vehicle card's tab control, by index.
    /// </summary>
    public enum TabPages
    {
        /// <summary>
        /// Reordering the tabs means these numbers must be changed to match.
        /// </summary>
        BasicInformation = 0,
        PriceInformation = 1,
        AdditionalOptions = 2
    }

    public enum OrderDirection
    {
        /// <summary>
        /// Up is -1 and Down is 1, so adding the value to an index moves it one place: 3 + Up gives
        /// 2.
        /// </summary>
        Up = -1,
        Down = 1
    }
}
