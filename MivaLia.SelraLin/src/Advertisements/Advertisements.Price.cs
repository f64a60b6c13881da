/*
 * Holds the pricing part of an advertisement: a Price record with VAT flags, optional amounts, a
 * currency, a financing choice, a note, and a Leasing record of optional payment figures. Amounts
 * are nullable unsigned integers, so null means no value was given and negative amounts cannot be
 * stored. No member computes one amount from another; the prices with and without VAT are set
 * independently, and the flags only record choices.
 */
using System;


namespace MivaLia.SelraLin.Advertisements
{
    [Serializable()]
    public class Leasing {
        /// <summary>
        /// All three amounts start null and the parameterless constructor keeps them so, which a
        /// caller can tell apart from an explicit zero.
        /// </summary>
        private uint? mPayment = null;
        private uint? mNumberOfPayments = null;
        private uint? mAcontation = null;        

        public Leasing(
            uint? aPayment,
            uint? aNumberOfPayments,
            uint? aAcontation
            )
        {
            mPayment = aPayment;
            mNumberOfPayments = aNumberOfPayments;
            mAcontation = aAcontation;            
        }

        public Leasing()
        {            

        }
        public uint? Payment
        {
            get
            {
                return mPayment;
            }
            set
            {
                mPayment = value;
            }
        }

        public uint? NumberOfPayments
        {
            get
            {
                return mNumberOfPayments;
            }
            set
            {
                mNumberOfPayments = value;
            }
        }

        public uint? Acontation
        {
            get
            {
                return mAcontation;
            }
            set
            {
                mAcontation = value;
            }
        }
    }

    [Serializable()]
    public class Price
    {
        /// <summary>
        /// All four flags start false, so a Price built with no arguments reports VAT,
        /// ConsumerLending, IsGood and IsPreferredWithoutVAT as false.
        /// </summary>
        private Boolean mVAT = false        
            ,mConsumerLending = false
            ,mIsGood = false
            ,mIsPreferredWithoutVAT = false;
        private uint? mCurrentWithVAT = null        
            , mCurrentWithoutVAT = null;
        /// <summary>
        /// The default currency and financing choice are fresh code items with ID -1 and their
        /// enum's None code, not null.
        /// </summary>
        private Currency mCurrency = new Currency();        
        private uint? mOriginal = null        
            , mForDealers = null;        
        private FinancingPossibility mFinancingPossibility = new FinancingPossibility();
        private String mFinancingNote = String.Empty;
        /// <summary>
        /// The eleven-argument constructor has no leasing parameter, so every Price starts with
        /// this empty Leasing until the property is set.
        /// </summary>
        private Leasing mLeasing = new Leasing();

        public Price(
            Boolean aVAT,
            uint? aCurrentWithVAT,
            uint? aCurrentWithoutVAT,
            Currency aCurrency,
            uint? aOriginal,
            uint? aForDealers,
            FinancingPossibility aFinancingPossibility,                        
            Boolean aIsGood,
            Boolean aConsumerLending,
            String aFinancingNote,
            Boolean aIsPreferredWithoutVAT
            )
        {
            mVAT = aVAT;
            mCurrentWithVAT = aCurrentWithVAT;
            mCurrentWithoutVAT = aCurrentWithoutVAT;
            // A null currency or financing possibility passed here replaces the non-null defaults,
            // so readers of Currency cannot assume an object.
            mCurrency = aCurrency;
            // These two go through the properties, whose setters only store the value, so the
            // effect equals assigning the fields as the lines around them do.
            this.Original = aOriginal;
            this.ForDealers = aForDealers;
            mFinancingPossibility = aFinancingPossibility;            
            mIsGood = aIsGood;
            mConsumerLending = aConsumerLending;
            mFinancingNote = aFinancingNote;
            mIsPreferredWithoutVAT = aIsPreferredWithoutVAT;
        }

        public Price()
        {            
        }

        public Boolean VAT
        {
            get
            {
                return mVAT;
            }
            set
            {
                mVAT = value;
            }
        }

        /// <summary>
        /// Not tied to CurrentWithoutVAT or the VAT flag; either amount can be null while the other
        /// is set, and nothing checks that they match.
        /// </summary>
        public uint? CurrentWithVAT
        {
            get
            {
                return mCurrentWithVAT;
            }
            set
            {
                mCurrentWithVAT = value;
            }
        }

        public uint? CurrentWithoutVAT
        {
            get
            {
                return mCurrentWithoutVAT;
            }
            set
            {
                mCurrentWithoutVAT = value;
            }
        }

        public Currency Currency
        {
            get
            {
                return mCurrency;
            }
            set
            {
                mCurrency = value;
            }
        }
        
        public uint? Original
        {
            get
            {
                return mOriginal;
            }
            set
            {
                mOriginal = value;
            }
        }

        public uint? ForDealers
        {
            get
            {
                return mForDealers;
            }
            set
            {
                mForDealers = value;
            }
        }

        public FinancingPossibility FinancingPossibility
        {
            get
            {
                return mFinancingPossibility;
            }
            set
            {
                mFinancingPossibility = value;
            }
        }

        public Leasing Leasing
        {
            get
            {
                return mLeasing;
            }
            set
            {
                mLeasing = value;
            }
        }

        public Boolean IsGood
        {
            get
            {
                return mIsGood;
            }
            set
            {
                mIsGood = value;
            }
        }

        public Boolean ConsumerLending
        {
            get
            {
                return mConsumerLending;
            }
            set
            {
                mConsumerLending = value;
            }
        }

        public String FinancingNote
        {
            get
            {
                return mFinancingNote;
            }
            set
            {
                mFinancingNote = value;
            }
        }

        /// <summary>
        /// Stored as given; no code here chooses between the two current amounts based on this
        /// flag.
        /// </summary>
        public Boolean IsPreferredWithoutVAT
        {
            get
            {
                return mIsPreferredWithoutVAT;
            }
            set
            {
                mIsPreferredWithoutVAT = value;
            }
        }
    }
}
