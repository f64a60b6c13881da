/*
 * Holds the settings and identity of one remote server: login credentials, nullable ID, name,
 * Address, contact details, URLs, flags and an ordering number. Every property reads and writes
 * its backing field with no checks, so any value, null included, is stored as given. Strings start
 * empty, IC starts at -1 and ID at null, and Address starts as a new object. DownloadNewCompany
 * and SendEmailAboutNewCompany start true, the other flags false, and CodeListChangeFlag keeps its
 * type's default until set.
 */
using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace MivaLia.SelraLin
{
	[Serializable]
	public class CarServer
	{
		private string mUserName = String.Empty;
		private string mPassword = String.Empty;
		/// <summary>
		/// CarServerCollection.Contains, FindCarServerID and HasCarServerID match servers on this
		/// value. Two servers whose ID is null count as equal in Contains, while FindCarServerID
		/// and HasCarServerID take an int and so never match a null ID.
		/// </summary>
		private int? mID = null;
		private string mName = String.Empty;
		private Address mAddress = new Address();
		/// <summary>
		/// Starts at -1, so a server whose IC was never set reads -1 rather than 0.
		/// </summary>
		private long mIC = -1;
		private string mUrl = String.Empty;
		private string mContactPerson = String.Empty;
		private string mContactPersonPhone = String.Empty;
		private string mContactPersonEmail = String.Empty;
		private string mEmail = String.Empty;
		private string mRemark = String.Empty;
		private string mInfoUrl = String.Empty;
		private bool mBlocked = false;
		private string mSWKey = String.Empty;
		private CodeList mCodeListChangeFlag;
		private bool mTest;
		private bool mDownloadAllData;
		private bool mDownloadNewCompany = true;
		private bool mSendEmailAboutNewCompany = true;
		private int mECOrder;


		/// <summary>
		/// Sets only the three login fields; every other field keeps its initializer default.
		/// </summary>
		public CarServer(string aUserName, string aPassword, int? aID)
		{
			mUserName = aUserName;
			mPassword = aPassword;
			mID = aID;

		}

		/// <summary>
		/// Parameterless constructor, which XmlSerializer needs in order to create this type.
		/// </summary>
		public CarServer() : base()
		{
		}

		#region Public Properties

		public Address Address
		{
			get { return mAddress; }
			set { mAddress = value; }
		}

		public long IC
		{
			get { return mIC; }
			set { mIC = value; }
		}

		public CodeList CodeListChangeFlag
		{
			get { return mCodeListChangeFlag; }
			set { mCodeListChangeFlag = value; }
		}

		public string Email
		{
			get { return mEmail; }
			set { mEmail = value; }
		}

		public string InfoUrl
		{
			get { return mInfoUrl; }
			set { mInfoUrl = value; }
		}

		public string Remark
		{
			get { return mRemark; }
			set { mRemark = value; }
		}

		public string ContactPersonPhone
		{
			get { return mContactPersonPhone; }
			set { mContactPersonPhone = value; }
		}

		public string ContactPersonEmail
		{
			get { return mContactPersonEmail; }
			set { mContactPersonEmail = value; }
		}

		public string ContactPerson
		{
			get { return mContactPerson; }
			set { mContactPerson = value; }
		}

		public string SWKey
		{
			get { return mSWKey; }
			set { mSWKey = value; }
		}

		public bool Test
		{
			get { return mTest; }
			set { mTest = value; }
		}

		public bool DownloadAllData
		{
			get { return mDownloadAllData; }
			set { mDownloadAllData = value; }
		}

		public bool DownloadNewCompany
		{
			get { return mDownloadNewCompany; }
			set { mDownloadNewCompany = value; }
		}

		public bool SendEmailAboutNewCompany
		{
			get { return mSendEmailAboutNewCompany; }
			set { mSendEmailAboutNewCompany = value; }
		}

		public int ECOrder
		{
			get { return mECOrder; }
			set { mECOrder = value; }
		}

		/// <summary>Adresa služby</summary>
		public string Url
		{
			get { return mUrl; }
			set { mUrl = value; }
		}

		public string UserName
		{
			get { return mUserName; }
			set { mUserName = value; }
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; }
		}

		public string Password
		{
			get { return mPassword; }
			set { mPassword = value; }
		}

		public int? ID
		{
			get { return mID; }
			set { mID = value; }
		}
		
		#endregion public Properties
		public bool Blocked
		{
			get { return mBlocked; }
			set { mBlocked = value; }
		}

	}
}
