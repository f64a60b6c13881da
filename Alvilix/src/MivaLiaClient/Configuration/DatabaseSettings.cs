/*
 * Maps the required Platform attribute of this config section to a DBDataPlatform value, and
 * loading the section fails if the attribute is absent.
 */
using System.Configuration;

using Alvilix.Data;
using System.Xml.Serialization;

namespace Alvilix.MivaLiaClient.Configuration
{
	/// <summary>
	/// Class for configuration data access settings.
	/// </summary>
	internal sealed class DatabaseSettings : ConfigurationSection
	{
		
		[ConfigurationProperty("Platform", IsRequired = true)]
		
		public DBDataPlatform Platform
		{
			get
			{
				return (DBDataPlatform)base["Platform"];
			}
		}

	}
}
