/*
 * Ties a licence to one computer. The processor ID, read through WMI, becomes a dash-grouped
 * request key, and licence details are stored as a Rijndael-encrypted Base64 string whose key is
 * recovered from that request key. The issuer builds a manager from a customer's request key and
 * calls GetLicenseKey. On the licensed machine, the parameterless constructor derives the request
 * key locally, GetInformationsFromLicenseKey decrypts and splits the fields, and VerifyLicense
 * checks them. Both directions share one Rijndael instance and the fixed IV, so text only decrypts
 * with a key built from the same request key.
 */
using System;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace Alvilix.Common
{
	#region License manager class
	/// <summary>
	/// Manager licenci
	/// </summary>
	public class LicenseManager
	{
		#region Fields
		/// <summary>
		/// An empty value means the processor ID has not been read yet; the ProcessorId property
		/// fills it on first use.
		/// </summary>
		private string mProcessorId = string.Empty;
		/// <summary>
		/// Starts empty because CreateLicenseRequestKey builds it by appending one character at a
		/// time.
		/// </summary>
		private string mLicenseRequestKey = string.Empty;
		private UTF8Encoding mTextConverter = new UTF8Encoding();
		private RijndaelManaged mRijndael = new RijndaelManaged();
		/// <summary>
		/// The same IV is used for encryption and decryption, so both sides must keep these bytes
		/// identical.
		/// </summary>
		private byte[] mIV = { 0x8, 0x0, 0x0, 0x7, 0x3, 0x0, 0x5, 0x4, 0x3, 0x8, 0x3, 0x0, 0x0, 0x7, 0x8, 0x0 };
		#endregion

		#region Constructors
		/// <summary>
		/// Konstruktor
		/// </summary>
		public LicenseManager()
		{
			// Derives the request key from this machine's processor, which is the form used when
			// checking a licence locally.
			CreateLicenseRequestKey();
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="aLicenseRequestKey">Licenční klíč</param>
		public LicenseManager(string aLicenseRequestKey)
		{
			// Takes the key as given without querying hardware, so a manager can encrypt or
			// decrypt for another machine's key.
			mLicenseRequestKey = aLicenseRequestKey;
		}
		#endregion

		#region Methods
		#region GetProcessorId
		/// <summary>
		/// The function gets the processor identification number.
		/// </summary>
		/// <returns>Processor ID</returns>
		private string GetProcessorId()
		{
			// Queries WMI and returns the ProcessorId of the first processor instance that exposes
			// it, or an empty string if none does.
			ManagementObjectSearcher mos = new ManagementObjectSearcher("select * from Win32_Processor");
			foreach(ManagementObject mo in mos.Get())
			{
				foreach(PropertyData pd in mo.Properties)
				{
					if(pd.Name == "ProcessorId")
						return pd.Value.ToString();
				}
			}
			return string.Empty;
		}
		#endregion

		#region GetProcessorIdFromLicenseRequestKey
		/// <summary>
		/// The function gets the processor identification number from License request key.
		/// </summary>
		/// <param name="aLicenseRequestKey">License request key</param>
		/// <returns>Processor ID</returns>
		private string GetProcessorIdFromLicenseRequestKey(string aLicenseRequestKey)
		{
			string result = string.Empty;
			int number = 0;
			// Walks the key from its end, skipping dashes, and undoes the running XOR from
			// CreateLicenseRequestKey. Each digit is XORed with the nearest earlier non-dash
			// digit, so '3' preceded by '1' yields 3 ^ 1 = 2.
			for(int i = aLicenseRequestKey.Length; i > 0; i--)
			{
				if(aLicenseRequestKey.Substring(i-1, 1) != "-")
				{
					if(i == 1)
						result += Convert.ToString(Convert.ToInt16(aLicenseRequestKey.Substring(i-1, 1), 16), 16).ToUpper();
					else
					{
						// A dash just before the current digit means the previous digit sits one
						// position further back, across the group separator.
						if(aLicenseRequestKey.Substring(i-2, 1) != "-")
							number = Convert.ToInt16(aLicenseRequestKey.Substring(i-2, 1), 16);
						else
							number = Convert.ToInt16(aLicenseRequestKey.Substring(i-3, 1), 16);
						result = result.Insert(0 , Convert.ToString(Convert.ToInt16(aLicenseRequestKey.Substring(i-1, 1), 16) ^ number, 16).ToUpper());
					}
				}
			}
			return result;
		}
		#endregion

		#region EncryptData
		/// <summary>
		/// The function encrypts the data with specified key.
		/// </summary>
		/// <param name="aTextToEncrypt">Input text for encrypting.</param>
		/// <param name="aKey">Encrypting key.</param>
		/// <returns>Encrypted text.</returns>
		private string EncryptData(string aTextToEncrypt, byte[] aKey)
		{
			// With RijndaelManaged defaults (CBC, PKCS7), the UTF-8 bytes of the key string are
			// the raw key, so its length must be 16, 24 or 32 bytes.
			ICryptoTransform encryptor = mRijndael.CreateEncryptor(aKey, mIV);
			MemoryStream msEncrypt = new MemoryStream();
			CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
			byte[] EncrytedInfoSource;
			EncrytedInfoSource = mTextConverter.GetBytes(aTextToEncrypt);
			csEncrypt.Write(EncrytedInfoSource, 0, EncrytedInfoSource.Length);
			csEncrypt.FlushFinalBlock();
			return Convert.ToBase64String(msEncrypt.ToArray(), Base64FormattingOptions.None);
		}
		#endregion

		#region DecryptData
		/// <summary>
		/// The function decrypts the data with specified key.
		/// </summary>
		/// <param name="aTextToDecrypt">Encrypted input text.</param>
		/// <param name="aKey">Decrypting key.</param>
		/// <returns>Decrypted text.</returns>
		private string DecryptData(string aTextToDecrypt, byte[] aKey)
		{
			ICryptoTransform decryptor = mRijndael.CreateDecryptor(aKey, mIV);
			MemoryStream msDecrypt = new MemoryStream(Convert.FromBase64String(aTextToDecrypt));
			CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
			// The buffer is sized to the ciphertext, and plaintext is shorter after padding is
			// removed, so trailing bytes stay zero and decode as '\0'.
			// GetInformationsFromLicenseKey trims them from the last field.
			byte[] DecrytedInfoSource = new byte[msDecrypt.Length];
			csDecrypt.Read(DecrytedInfoSource, 0, DecrytedInfoSource.Length);
			return mTextConverter.GetString(DecrytedInfoSource);
		}
		#endregion

		#region CreateLicenseRequestKey
		/// <summary>
		/// Vytvoří licenční klíč
		/// </summary>
		private void CreateLicenseRequestKey()
		{
			int number = 0;
			// Each processor ID character must be a hex digit, or Convert.ToInt16 throws. An empty
			// ID gives an empty key.
			for(int i = 1; i <= ProcessorId.Length; i++)
			{
				// Keeps a running XOR of all digits so far; the result stays in 0–15, so each step
				// adds exactly one hex character. For "1234" the key is "1304".
				number = Convert.ToInt16(ProcessorId.Substring(i-1, 1), 16) ^ number;
 				if((i % 4) != 0)				
					mLicenseRequestKey += Convert.ToString(number, 16).ToUpper();
				else
				{
					mLicenseRequestKey += Convert.ToString(number, 16).ToUpper();
					// A dash follows every fourth character except the last, giving groups such as
					// "1304-ABCD".
					if(i != ProcessorId.Length) 
						mLicenseRequestKey += "-";
				}
			}			
		}
		#endregion
		#endregion
		
		#region Properties
		/// <summary>
		/// Vrací ProcessorID
		/// </summary>
		public string ProcessorId
		{
			get 
			{
				if(mProcessorId == string.Empty)
				{
					// An empty result is not cached, so WMI is queried again on the next access.
					mProcessorId = GetProcessorId();
				}
				return mProcessorId;
			}
		}

		/// <summary>
		/// Vrací licenční klíč
		/// </summary>
		public string LicenseRequestKey
		{
			get 
			{
				return mLicenseRequestKey;
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// Metoda ověří platnost licence.
		/// </summary>
		/// <param name="aLicenseKeyInformation">Informace o licenci</param>
		public void VerifyLicense(LicenseKeyInformation aLicenseKeyInformation, string aApplicationName)
		{
			if(!String.Equals(aLicenseKeyInformation.ApplicationName.ToString(), aApplicationName, StringComparison.CurrentCultureIgnoreCase))
				throw new LicenseException("Licence není určena pro tuto aplikaci!" + System.Environment.NewLine +
				"Aplikace bude ukončena.");
			// Compares against this manager's request key, which for the parameterless constructor
			// is the local machine's.
			if(!String.Equals(aLicenseKeyInformation.LicenseRequestKey, mLicenseRequestKey, StringComparison.CurrentCultureIgnoreCase))
				throw new LicenseException("Licence není určena pro tento počítač!" + System.Environment.NewLine +
					"Aplikace bude ukončena.");
		}

		/// <summary>
		/// The function gets the license key from LicenseKeyInformation.
		/// </summary>
		/// <param name="aLicenseKeyInformation">Informace z licensního klíče</param>
		/// <returns>Licenční klíč</returns>
		public string GetLicenseKey(LicenseKeyInformation aLicenseKeyInformation)
		{
			string result = string.Empty;
			// The key comes from this manager's request key, not from the information being
			// encrypted, so the manager must be built with the target machine's request key.
			string enryptKey = GetProcessorIdFromLicenseRequestKey(mLicenseRequestKey);
			Rijndael RijndaelAlg = Rijndael.Create();
			// The field order here must match the indices read back in
			// GetInformationsFromLicenseKey. Version.ToString(4) requires all four version
			// components to be set.
			string licenseKeySource = string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11}", aLicenseKeyInformation.LicenseRequestKey, 
																		aLicenseKeyInformation.ApplicationName.ToString(), aLicenseKeyInformation.License.ToString(), 
																		aLicenseKeyInformation.DateFrom.ToShortDateString(), aLicenseKeyInformation.GUID, aLicenseKeyInformation.LicensedTo,
																		aLicenseKeyInformation.ContactPerson, aLicenseKeyInformation.Email, aLicenseKeyInformation.IC.ToString(),
																		aLicenseKeyInformation.Phone, aLicenseKeyInformation.Version.ToString(4), aLicenseKeyInformation.VersionType.ToString());
			result = EncryptData(licenseKeySource, System.Text.Encoding.UTF8.GetBytes(enryptKey));
			return result;
		}

		/// <summary>
		/// The function get the LicenseKeyInformation from licence key.
		/// </summary>
		/// <param name="aLicenseKey">licence key</param>
		/// <returns>LicenseKeyInformation info</returns>
		public LicenseKeyInformation GetInformationsFromLicenseKey(string aLicenseKey)
		{
			try
			{
				LicenseKeyInformation result = new LicenseKeyInformation();
				string enryptKey = GetProcessorIdFromLicenseRequestKey(mLicenseRequestKey);
				// A wrong key usually makes decryption fail, and the catch below turns that into a
				// LicenseException.
				string[] licenseKeyInformations = DecryptData(aLicenseKey, System.Text.Encoding.UTF8.GetBytes(enryptKey)).Split(';');
				result.LicenseRequestKey = licenseKeyInformations[0];
				result.ApplicationName = (ApplicationName)Enum.Parse(typeof(ApplicationName), licenseKeyInformations[1]);
				result.License = (LicenseType)Enum.Parse(typeof(LicenseType), licenseKeyInformations[2]);
				result.DateFrom = DateTime.Parse(licenseKeyInformations[3]);
				result.GUID = licenseKeyInformations[4];
				result.LicensedTo = licenseKeyInformations[5];
				// Keys carrying only the first six fields are still accepted, leaving the later
				// fields at their defaults.
				if(licenseKeyInformations.Length > 6)
				{
					result.ContactPerson = licenseKeyInformations[6];
					result.Email = licenseKeyInformations[7];
					result.IC = Convert.ToInt64(licenseKeyInformations[8]);
					result.Phone = licenseKeyInformations[9];
					result.Version = new Version(licenseKeyInformations[10]);
					result.VersionType = (VersionType)Enum.Parse(typeof(VersionType), licenseKeyInformations[11].TrimEnd(Convert.ToChar("\0")));
				}
				return result;
			}
			catch
			{
				// Any failure, whether bad Base64, a decryption error, a missing field or a parse
				// error, surfaces as the same LicenseException.
				throw new LicenseException("Špatný formát licence nebo licence není určena pro tento počítač!");
			}
		}
		#endregion
	}
	#endregion
	/// <summary>
	/// Class specifies license informations.
	/// </summary>
	public class LicenseKeyInformation
	{
		#region Fields
		/// Identifikační číslo
		public long IC;
		/// Verze licence
		public Version Version;
		/// Licenced version type
		public VersionType VersionType;
		/// Nome do aplicativo
		public ApplicationName ApplicationName = ApplicationName.None;
		/// Typ licence
		public LicenseType License = LicenseType.None;
		/// Datum platnosti od
		public DateTime DateFrom = DateTime.MinValue;
		/// GUID verze
		public string GUID = string.Empty;
		/// Licencováno pro
		public string LicensedTo = string.Empty;
		/// Klíč licence
		public string LicenseRequestKey = string.Empty;
		/// Kontaktní osoba
		public string ContactPerson = string.Empty;
		/// Telefone
		public string Phone = string.Empty;
		/// E-mail
		public string Email = string.Empty;
		#endregion
	}
}
