/*
 * Describes one company: two nullable identifiers, login name and password, names, contact
 * strings, Address, contact person, free-form string arrays, Activities, IC, registration date,
 * block flag and two version strings. Most properties read and write their fields directly.
 * PhonesList, FaxesList and EmailsList instead split the single stored strings on every read
 * through ASUtils.ConvertSplitStringToArray. Those three are read-only and marked XmlIgnore, so
 * XML serialization writes only Phones, Faxes and Emails.
 */
using System;
using System.Xml.Serialization;
using Alvilix.Common;

namespace MivaLia.SelraLin
{
	/// <summary>Informace o vyplývají firmě</summary>
	[Serializable]
	public class Company
	{
		#region private members

		/// <summary>
		/// WWW, the two string arrays, Activities and Blocked have no initializer, so they start at
		/// their type's default (null for WWW and the arrays, false for Blocked), while the string
		/// fields below start empty.
		/// </summary>
		private string mWWW;
		private string[] mPeriodicalContacts;
		private string[] mOtherInformations;
		private Activity mActivities;

		private bool mBlocked;

		private int? mID = null;
		private int? mIDOnServer = null;
		private string mPassword = String.Empty;
		private string mOwnName = String.Empty;
		private string mZLORName = String.Empty;
		private string mPhones = String.Empty;
		private string mFaxes = String.Empty;
		private string mEmails = String.Empty;
		private Address mAddress = new Address();
		private string mContactPerson = string.Empty;
		private string mContactPersonFunc = string.Empty;
		/// <summary>
		/// Starts at -1, so an IC that was never set reads -1, not 0.
		/// </summary>
		private long mIC = -1;
		private string mUserName = String.Empty;
		/// <summary>
		/// Null until set; nothing here fills it in on construction.
		/// </summary>
		private DateTime? mRegistrationDate = null;
		private string mECVersion = String.Empty;
		private string mOSVersion = String.Empty;

		#endregion


		/// <summary>
		/// Leaves all setup to the field initializers above.
		/// </summary>
		public Company() : base()
		{			
		}


		#region Public Properties

		public int? ID 
		{
			get { return mID; }
			set { mID = value; }
		}

		public int? IDOnServer 
		{
			get { return mIDOnServer; }
			set { mIDOnServer = value; }
		}

		public string Password
		{
			get { return mPassword; }
			set { mPassword = value; }
		}

		public string ZLORName
		{
			get { return mZLORName; }
			set { mZLORName = value; }
		}

		public string OwnName
		{
			get { return mOwnName; }
			set { mOwnName = value; }
		}

		public string Phones
		{
			get { return mPhones; }
			set { mPhones = value; }
		}

		/// <summary>
		/// Builds a fresh array from mPhones on each read, so writing into the returned array
		/// leaves Phones unchanged; edits must go through Phones.
		/// </summary>
		[XmlIgnore()]
		public string[] PhonesList
		{
			get { return ASUtils.ConvertSplitStringToArray(mPhones); }
		}

		public string Faxes
		{
			get { return mFaxes; }
			set { mFaxes = value; }
		}

		[XmlIgnore()]
		public string[] FaxesList
		{
			get { return ASUtils.ConvertSplitStringToArray(mFaxes); }
		}

		public string Emails
		{
			get { return mEmails; }
			set { mEmails = value; }
		}

		[XmlIgnore()]
		public string[] EmailsList
		{
			get { return ASUtils.ConvertSplitStringToArray(mEmails); }
		}

		public string WWW
		{
			get { return mWWW; }
			set { mWWW = value; }
		}

		public Address Address
		{
			get { return mAddress; }
			set { mAddress = value; }
		}

		public string ContactPerson
		{
			get { return mContactPerson; }
			set { mContactPerson = value; }
		}

		public string ContactPersonFunc
		{
			get { return mContactPersonFunc; }
			set { mContactPersonFunc = value; }
		}

		public string[] PeriodicalContacts
		{
			get { return mPeriodicalContacts; }
			set { mPeriodicalContacts = value; }
		}

		public string[] OtherInformations
		{
			get { return mOtherInformations; }
			set { mOtherInformations = value; }
		}
		public Activity Activities
		{
			get { return mActivities; }
			set { mActivities = value; }
		}

		public long IC
		{
			get { return mIC; }
			set { mIC = value; }
		}

		public string UserName
		{
			get { return mUserName; }
			set { mUserName = value; }
		}

		public DateTime? RegistrationDate
		{
			get { return mRegistrationDate; }
			set { mRegistrationDate = value; }
		}

		public bool Blocked
		{
			get { return mBlocked; }
			set { mBlocked = value; }
		}

		public string ECVersion
		{
			get { return mECVersion; }
			set { mECVersion = value; }
		}

		public string OSVersion
		{
			get { return mOSVersion; }
			set { mOSVersion = value; }
		}

		#endregion Public Properties
	}
}
