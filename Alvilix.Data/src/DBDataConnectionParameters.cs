/*
 * Holds a platform and a connection string, set once in the constructor for DBDataConnection to
 * read, and exposes them only through the explicit IDBDataConnectionParameters members.
 */
namespace Alvilix.Data
{
    using System;

    [Serializable]
    public sealed class DBDataConnectionParameters : IDBDataConnectionParameters
    {
        private string connectionString;
        private DBDataPlatform platform;

        public DBDataConnectionParameters(DBDataPlatform aPlatform, string aConnectionString)
        {
            this.platform = aPlatform;
            this.connectionString = aConnectionString;
        }

        DBDataPlatform IDBDataConnectionParameters.Platform
        {
            get
            {
                return this.platform;
            }
        }

        string IDBDataConnectionParameters.ConnectionString
        {
            get
            {
                return this.connectionString;
            }
        }
    }
}
