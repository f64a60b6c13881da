/*
 * Defines code-list entries that pair an integer ID and a display name with a value of a matching
 * enum. BaseCodeItem holds the ID and name, and each derived type adds one enum field and keeps it
 * in step with the ID. Setting Code writes the enum's number into ID, and setting ID casts the
 * number back into Code. The derived types repeat this pattern with different enums and default
 * codes. Because each derived ID hides the base one rather than overriding it, the pairing holds
 * only when callers go through the derived type.
 */
using System;
using System.Web.Services;
using System.Xml.Serialization;


namespace MivaLia.SelraLin.Advertisements
{
    // BaseCodeItem
    [Serializable()]
    public abstract class BaseCodeItem
    {
        /// <summary>
        /// Minus one stands for an entry with no ID. Derived classes start their Code from a field
        /// initializer, not from this value, so a default-built entry can have ID -1 next to a
        /// different Code.
        /// </summary>
        private Int32 mID = -1;
        private String mName = String.Empty;

        public BaseCodeItem()
        {
        }
        /// <summary>
        /// Sets ID and name directly; derived constructors chain here with the enum's number so the
        /// base keeps the numeric form.
        /// </summary>
        public BaseCodeItem(Int32 aID, String aName)
        {
            mID = aID;
            mName = aName;
        }
        /// <summary>
        /// Leaves the name as the empty string; derived single-argument constructors use this and
        /// then set Code from the same number.
        /// </summary>
        public BaseCodeItem(Int32 aID)
        {
            mID = aID;
        }

        public Int32 ID
        {
            get
            {
                return mID;
            }
            set
            {
                mID = value;
            }
        }

        public String Name
        {
            get
            {
                return mName;
            }
            set
            {
                mName = value;
            }
        }
    }

    // Currency
    [Serializable()]
    public class Currency : BaseCodeItem
    {
        /// <summary>
        /// Starts at CurrencyCode.None and is changed only by the constructors and the Code and ID
        /// setters of this class.
        /// </summary>
        private CurrencyCode mCode = CurrencyCode.None;

        public Currency()
        {
        }
        /// <summary>
        /// Assigning this.ID runs the hiding setter below, which stores the number and casts it
        /// back into mCode, giving the same code as aCode. Convert.ToInt16 throws OverflowException
        /// for an enum value outside -32768 to 32767.
        /// </summary>
        public Currency(CurrencyCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        /// <summary>
        /// The cast accepts any integer, so an ID with no named CurrencyCode member still becomes a
        /// Code holding that number.
        /// </summary>
        public Currency(Int32 aID)
            : base(aID)
        {
            mCode = (CurrencyCode)aID;
        }
        public Currency(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (CurrencyCode)aID;
        }
        /// <summary>
        /// The enum is converted before the base constructor runs, so base ID and mCode agree from
        /// the start; the name is stored as given, null included.
        /// </summary>
        public Currency(CurrencyCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        /// <summary>
        /// Setting Code writes its number into the base ID, so after Code = X, ID reads as the
        /// numeric value of X; the name is not touched.
        /// </summary>
        public CurrencyCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// Hides BaseCodeItem.ID with new, so the pairing only runs when the object is used as a
        /// Currency. Code that holds it as a BaseCodeItem and sets ID reaches the base setter,
        /// which changes the number but leaves mCode as before.
        /// </summary>
        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                // Base first, then the cast: for example, ID = 3 stores 3 and makes Code the
                // CurrencyCode whose number is 3, named or not.
                base.ID = value;
                mCode = (CurrencyCode)value;
            }
        }
    }

    // FinancingPossibility
    [Serializable()]
    public class FinancingPossibility : BaseCodeItem
    {
        /// <summary>
        /// Same pairing as Currency, here between the ID and a FinancingPossibilityCode starting at
        /// None; the constructors and both setters keep the two in step.
        /// </summary>
        private FinancingPossibilityCode mCode = FinancingPossibilityCode.None;

        public FinancingPossibility()
        {
        }
        public FinancingPossibility(FinancingPossibilityCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public FinancingPossibility(Int32 aID)
            : base(aID)
        {
            mCode = (FinancingPossibilityCode)aID;
        }
        public FinancingPossibility(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (FinancingPossibilityCode)aID;
        }
        public FinancingPossibility(FinancingPossibilityCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public FinancingPossibilityCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                // Convert.ToInt16 limits the stored number to the Int16 range even though ID is
                // Int32. An enum value outside that range throws OverflowException and, because
                // mCode was assigned first, leaves Code changed but ID unchanged.
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (FinancingPossibilityCode)value;
            }
        }
    }

    // Color
    [Serializable()]
    public class Color : BaseCodeItem
    {
        /// <summary>
        /// Color follows the Currency pattern with ColorCode; a Color built with no arguments has
        /// Code None and ID -1.
        /// </summary>
        private ColorCode mCode = ColorCode.None;

        public Color()
        {
        }
        public Color(ColorCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Color(Int32 aID)
            : base(aID)
        {
            mCode = (ColorCode)aID;
        }
        public Color(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (ColorCode)aID;
        }
        public Color(ColorCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public ColorCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (ColorCode)value;
            }
        }
    }

    // DistanceUnit
    [Serializable()]
    public class DistanceUnit : BaseCodeItem
    {
        /// <summary>
        /// DistanceUnitCode value paired with the ID in the same way; the setters below are the
        /// only places that change it after construction.
        /// </summary>
        private DistanceUnitCode mCode = DistanceUnitCode.None;

        public DistanceUnit()
        {
        }
        public DistanceUnit(DistanceUnitCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public DistanceUnit(Int32 aID)
            : base(aID)
        {
            mCode = (DistanceUnitCode)aID;
        }
        public DistanceUnit(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (DistanceUnitCode)aID;
        }
        public DistanceUnit(DistanceUnitCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public DistanceUnitCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (DistanceUnitCode)value;
            }
        }
    }

    // PowerEngineUnit
    [Serializable()]
    public class PowerEngineUnit : BaseCodeItem
    {
        /// <summary>
        /// PowerEngineUnitCode value, kept in step with the ID by the constructors and the two
        /// setters as in Currency.
        /// </summary>
        private PowerEngineUnitCode mCode = PowerEngineUnitCode.None;

        public PowerEngineUnit()
        {
        }
        public PowerEngineUnit(PowerEngineUnitCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public PowerEngineUnit(Int32 aID)
            : base(aID)
        {
            mCode = (PowerEngineUnitCode)aID;
        }
        public PowerEngineUnit(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (PowerEngineUnitCode)aID;
        }
        public PowerEngineUnit(PowerEngineUnitCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public PowerEngineUnitCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (PowerEngineUnitCode)value;
            }
        }
    }

    // Category
    [Serializable()]
    public class Category : BaseCodeItem
    {
        /// <summary>
        /// CategoryCode value mirrored by the ID; casting an ID with no named member keeps the raw
        /// number here too.
        /// </summary>
        private CategoryCode mCode = CategoryCode.None;

        public Category()
        {
        }
        public Category(CategoryCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Category(Int32 aID)
            : base(aID)
        {
            mCode = (CategoryCode)aID;
        }
        public Category(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (CategoryCode)aID;
        }
        public Category(CategoryCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public CategoryCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (CategoryCode)value;
            }
        }
    }

    // State
    [Serializable()]
    public class State : BaseCodeItem
    {
        /// <summary>
        /// StateCode value paired with the ID as in the other code items, starting at None.
        /// </summary>
        private StateCode mCode = StateCode.None;

        public State()
        {
        }
        public State(StateCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public State(Int32 aID)
            : base(aID)
        {
            mCode = (StateCode)aID;
        }
        public State(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (StateCode)aID;
        }
        public State(StateCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public StateCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (StateCode)value;
            }
        }
    }

    // Bodyshape
    [Serializable()]
    public class Body : BaseCodeItem
    {
        /// <summary>
        /// BodyCode value for the entry; its constructors and setters mirror the Currency ones,
        /// including the cast of any integer ID.
        /// </summary>
        private BodyCode mCode = BodyCode.None;

        public Body()
        {
        }
        public Body(BodyCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Body(Int32 aID) : base(aID)
        {
            mCode = (BodyCode)aID;
        }
        public Body(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (BodyCode)aID;
        }
        public Body(BodyCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public BodyCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (BodyCode)value;
            }
        }
    }

    // Fuel
    [Serializable()]
    public class Fuel : BaseCodeItem
    {
        /// <summary>
        /// FuelCode value paired with the ID, starting at None until a constructor or setter
        /// changes it.
        /// </summary>
        private FuelCode mCode = FuelCode.None;

        public Fuel()
        {
        }
        public Fuel(FuelCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Fuel(Int32 aID)
            : base(aID)
        {
            mCode = (FuelCode)aID;
        }
        public Fuel(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (FuelCode)aID;
        }
        public Fuel(FuelCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public FuelCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (FuelCode)value;
            }
        }
    }

    // Month
    [Serializable()]
    public class Month : BaseCodeItem
    {
        /// <summary>
        /// Unlike most code items, the default is MonthCode.January rather than None, so new
        /// Month() reports Code January while ID stays -1 until set.
        /// </summary>
        private MonthCode mCode = MonthCode.January;

        public Month()
        {
        }
        public Month(MonthCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Month(Int32 aID)
            : base(aID)
        {
            mCode = (MonthCode)aID;
        }
        public Month(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (MonthCode)aID;
        }
        public Month(MonthCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public MonthCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// Setting ID casts the number straight into MonthCode with no range check, so any integer
        /// is accepted as a month code.
        /// </summary>
        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (MonthCode)value;
            }
        }
    }

    // Kind
    [Serializable()]
    public class Kind : BaseCodeItem
    {
        /// <summary>
        /// Starts at KindCode.Car, so a Kind built with no arguments reports that code while its ID
        /// is still -1.
        /// </summary>
        private KindCode mCode = KindCode.Car;

        public Kind()
        {
        }
        public Kind(KindCode aCode)
        {
            mCode = aCode;
            this.ID = Convert.ToInt16(aCode);
        }
        public Kind(Int32 aID)
            : base(aID)
        {
            mCode = (KindCode)aID;
        }
        public Kind(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (KindCode)aID;
        }
        public Kind(KindCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public KindCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// Like the other code items, this hides BaseCodeItem.ID, so the cast into KindCode runs
        /// only through a Kind-typed reference.
        /// </summary>
        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (KindCode)value;
            }
        }
    }

    // Country
    [Serializable()]
    public class Country : BaseCodeItem
    {
        /// <summary>
        /// CountryCode value paired with the ID in the same way as the other code items.
        /// </summary>
        private CountryCode mCode = CountryCode.None;

        public Country()
        {
        }
        public Country(CountryCode aCode)
        {
            mCode = aCode;
            // The unqualified ID here resolves to the hiding property of Country, so this runs the
            // same setter as this.ID does in the other classes.
            ID = Convert.ToInt16(aCode);
        }
        public Country(Int32 aID)
            : base(aID)
        {
            mCode = (CountryCode)aID;
        }
        public Country(Int32 aID, String aName)
            : base(aID, aName)
        {
            mCode = (CountryCode)aID;
        }
        public Country(CountryCode aCode, String aName)
            : base(Convert.ToInt16(aCode), aName)
        {
            mCode = aCode;
        }

        public CountryCode Code
        {
            get
            {
                return mCode;
            }
            set
            {
                mCode = value;
                base.ID = Convert.ToInt16(value);
            }
        }

        /// <summary>
        /// As in the other code items, this hides BaseCodeItem.ID, so a set made through a
        /// BaseCodeItem reference leaves Code unchanged.
        /// </summary>
        public new Int32 ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
                mCode = (CountryCode)value;
            }
        }
    }
}
