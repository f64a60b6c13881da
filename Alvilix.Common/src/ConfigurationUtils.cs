namespace Alvilix.Common
{
    using System;
    using System.Configuration;

    /// <summary>
    /// Utility class for reading application configuration
    /// </summary>
    public static class ConfigurationUtils
    {
        /// <summary>
        /// Internals the get connection string.
        /// </summary>
        /// <param name="aCollection">The collection.</param>
        /// <param name="aConnectionStringName">Name of the connection string.</param>
        /// <returns></returns>
        private static string InternalGetConnectionString(
            ConnectionStringSettingsCollection aCollection,
            string aConnectionStringName)
        {
            // The indexer returns null for an unknown name instead of throwing.
            ConnectionStringSettings settings = aCollection[aConnectionStringName];
            if (settings == null)
            {
                // A missing name becomes a configuration error naming the string.
                throw new ConfigurationErrorsException(
                    string.Format("Connection string {0} not found", aConnectionStringName));
            }
            return settings.ConnectionString;
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <param name="aConnectionStringName">Name of the connection string.</param>
        /// <returns></returns>
        public static string GetConnectionString(string aConnectionStringName)
        {
            return InternalGetConnectionString(
                ConfigurationManager.ConnectionStrings,
                aConnectionStringName);
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <param name="aConfiguration">The configuration.</param>
        /// <param name="aConnectionStringName">Name of the connection string.</param>
        /// <returns></returns>
        public static string GetConnectionString(Configuration aConfiguration, string aConnectionStringName)
        {
            return InternalGetConnectionString(
                aConfiguration.ConnectionStrings.ConnectionStrings,
                aConnectionStringName);
        }

        /// <summary>
        /// Gets the section.
        /// </summary>
        /// <typeparam name="TConfigurationSection">The type of the configuration section.</typeparam>
        /// <returns></returns>
        public static TConfigurationSection GetSection<TConfigurationSection>()
           where TConfigurationSection : ConfigurationSection
        {
            // Section name comes from the type name with a trailing "Section" removed, e.g.
            // MailSection reads section "Mail".
            string name = typeof(TConfigurationSection).Name;
            if (name.EndsWith("Section"))
            {
                name = name.Substring(0, name.Length - "Section".Length);
            }
            // The configuration file must register the section under exactly that derived name.
            object section = ConfigurationManager.GetSection(name);
            if (section == null)
            {
                throw new ConfigurationErrorsException(
                    string.Format("Configuration section {0} does not exist", name));
            }
            // A registered section whose handler gives another type fails here, not in the caller.
            TConfigurationSection result = section as TConfigurationSection;
            if (result == null)
            {
                throw new ConfigurationErrorsException(
                    string.Format("Configuration section handler for section {0} has incorrect type", name));
            }
            return result;
        }
    }
}
