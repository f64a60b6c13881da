/*
 * Defines the ParameterSettings config section, whose Client element carries the client's tunable
 * values: export country and UI language codes, photo compression limits, update and web service
 * addresses, and upload chunking switches. Each property reads and writes the element's property
 * bag under its own key. The attribute validators reject out-of-range values when the section is
 * loaded or a value is assigned.
 */
using System;
using System.Configuration;

namespace Alvilix.MivaLiaClient.Configuration
{
	/// <summary>
	/// Class for configuration global attributes of program.
	/// </summary>
	internal sealed class ParameterSettings : ConfigurationSection
	{
		[ConfigurationProperty("Client")]
		public ClientElement Client
		{
			get
			{
				return (ClientElement)base["Client"];
			}
		}

		internal sealed class PasswordHashAlgorithmValidator : ConfigurationValidatorBase
		{
			/// <summary>
			/// Declares this validator applicable only to string-typed properties.
			/// </summary>
			public override bool CanValidate(Type type)
			{
				return type == typeof(string);
			}

			public override void Validate(object value)
			{
			}
		}

		internal sealed class ClientElement : ConfigurationElement
		{
			/// <summary>
			/// Must be a culture code of at least five characters, like the default "cs-CZ".
			/// Const.ApplicationWebsite takes characters 3 and 4 of it, and SetActiveExportCountry
			/// passes it to the database.
			/// </summary>
			[StringValidator()]
			[ConfigurationProperty("ExportCountry", DefaultValue = "cs-CZ", IsRequired = true)]
			public String ExportCountry
			{
				get
				{
					return (String)this["ExportCountry"];
				}
				
				set
				{
					this["ExportCountry"] = value;
				}
			}
			
			[StringValidator()]
			[ConfigurationProperty("DefaultLanguage", DefaultValue = "cs-CZ", IsRequired = true)]
			public String DefaultLanguage
			{
				get
				{
					return (String)this["DefaultLanguage"];
				}
				
				set
				{
					this["DefaultLanguage"] = value;
				}
			}
			
			/// <summary>
			/// Together with the height below, this caps compressed photos at 640 by 480, with the
			/// maxima as defaults. The validators also accept 0.
			/// </summary>
			[ConfigurationProperty("CompressedPhotoWidth", DefaultValue=640, IsRequired=true)]
			[IntegerValidator(MinValue = 0, MaxValue = 640)]
			public int CompressedPhotoWidth
			{
				get
				{
					return (int)this["CompressedPhotoWidth"];
				}
				set
				{
					this["CompressedPhotoWidth"] = value;
				}
			}
			
			[IntegerValidator(MinValue = 0, MaxValue = 480)]
			[ConfigurationProperty("CompressedPhotoHeight", DefaultValue = 480, IsRequired = true)]
			public int CompressedPhotoHeight
			{
				get
				{
					return (int)this["CompressedPhotoHeight"];
				}
				set
				{
					this["CompressedPhotoHeight"] = value;
				}
			}
			
			[ConfigurationProperty("CompressionLevel", DefaultValue = 35, IsRequired = true)]
			[IntegerValidator(MinValue = 1, MaxValue = 100)]
			public int CompressionLevel
			{
				get
				{
					return (int)this["CompressionLevel"];
				}
				set
				{
					this["CompressionLevel"] = value;
				}
			}
				
			[ConfigurationProperty("VersionListUrl", 
			    DefaultValue = "http://www.alvilix.example/updates/MivaLia/VersionList.xml", 
			    IsRequired = true)]
			[StringValidator()]
			public String VersionListUrl
			{
				get
				{
					return (String)this["VersionListUrl"];
				}
				set
				{
					this["VersionListUrl"] = value;
				}
			}

			/// <summary>
			/// Has no default value. Because it is required, the attribute must appear in the
			/// config file; the same holds for LicenseWSUrl.
			/// </summary>
			[ConfigurationProperty("ClientWSUrl", 
			    IsRequired = true)]
			[StringValidator()]
			public String ClientWSUrl
			{
				get
				{
					return (String)this["ClientWSUrl"];
				}
				set
				{
					this["ClientWSUrl"] = value;
				}
			}

			[StringValidator()]
			[ConfigurationProperty("LicenseWSUrl", 
			    IsRequired = true)]

			public String LicenseWSUrl
			{
				get
				{
					return (String)this["LicenseWSUrl"];
				}
				set
				{
					this["LicenseWSUrl"] = value;
				}
			}
			
			[ConfigurationProperty("ChunkSize", DefaultValue = 64, IsRequired = true)]
			[IntegerValidator(MinValue = 4, MaxValue = 32767)]
			public int ChunkSize
			{
				get
				{
					return (int)this["ChunkSize"];
				}
				set
				{
					this["ChunkSize"] = value;
				}
			}
			
			[IntegerValidator(MinValue = 1, MaxValue = 30)]
			[ConfigurationProperty("MaxUploadThreads", DefaultValue = 8, IsRequired = true)]
			public int MaxUploadThreads
			{
				get
				{
					return (int)this["MaxUploadThreads"];
				}
				set
				{
					this["MaxUploadThreads"] = value;
				}
			}
			
			/// <summary>
			/// Stored as the text of the bool on set and parsed back with Convert.ToBoolean. That
			/// call accepts a bool as well as the strings "True" and "False" in any case, so either
			/// form in the property bag reads correctly.
			/// </summary>
			[ConfigurationProperty("MD5VerifyUpload", DefaultValue = true, IsRequired = true)]
			public bool MD5VerifyUpload
			{
				get
				{
					return Convert.ToBoolean(this["MD5VerifyUpload"]);
				}
				set
				{
					this["MD5VerifyUpload"] = value.ToString();
				}
			}

			/// <summary>
			/// Uses the same string round trip as MD5VerifyUpload.
			/// </summary>
			[ConfigurationProperty("AutoChunkSize", DefaultValue = true, IsRequired = true)]
			public bool AutoChunkSize
			{
				get
				{
					return Convert.ToBoolean(this["AutoChunkSize"]);
				}
				set
				{
					this["AutoChunkSize"] = value.ToString();
				}
			}
		}
	} 
}
