/*
 * Holds two fixed values shared by the updater: the application name and a website address.
 */
using System;

namespace Alvilix.ApplicationUpdater
{
    public class Const
    {
        /// <summary>
        /// Application name.
        /// </summary>
        public const string ApplicationName = "PriviNor";

        /// <summary>
        /// Built from the string the first time the class is used.
        /// </summary>
        public static Uri CompanyWebSite = new Uri("http://www.alvilix.example");
    }
}
