using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace Alvilix.Common
{
    /// <summary>
    /// General helpers for paths and logging.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Expands environment variables in a directory name; a relative name is taken from the application's folder.
        /// </summary>
        public static string ExpandDirectoryName(string aDirectoryName)
        {
            string result = Environment.ExpandEnvironmentVariables(aDirectoryName ?? string.Empty);
            return Path.IsPathRooted(result) ? result : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, result);
        }

        /// <summary>
        /// Writes the public fields and readable properties of an object, one "Name = value" a line.
        /// </summary>
        public static string ObjectToString(object aObject)
        {
            if (aObject == null)
                return "null";
            StringBuilder result = new StringBuilder(aObject.GetType().FullName);
            foreach (FieldInfo field in aObject.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                result.AppendLine().AppendFormat("{0} = {1}", field.Name, field.GetValue(aObject));
            foreach (PropertyInfo property in aObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.CanRead && property.GetIndexParameters().Length == 0)
                    result.AppendLine().AppendFormat("{0} = {1}", property.Name, property.GetValue(aObject, null));
            return result.ToString();
        }
    }

    /// <summary>
    /// Thrown when a licence is missing, unreadable or not meant for this application or computer.
    /// </summary>
    public class LicenseException : Exception
    {
        public LicenseException(string aMessage) : base(aMessage)
        {
        }
    }

    /// <summary>
    /// Base of the library's worker threads.
    /// </summary>
    public abstract class BaseThread
    {
        /// <summary>
        /// Ends a worker thread on purpose; the log leaves it out.
        /// </summary>
        public class ThreadTerminateException : Exception
        {
        }
    }

    /// <summary>
    /// Marks an exception whose public fields a SOAP fault carries in its detail.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SoapExceptionCreateDetailsAttribute : Attribute
    {
    }

    /// <summary>
    /// Hashes passwords the way the server stores them.
    /// </summary>
    public class PasswordHash
    {
        /// <summary>
        /// Hashes the UTF-8 text with the named algorithm (e.g. "SHA256") and returns it in Base64.
        /// </summary>
        public string ComputeHashBase64(string aAlgorithm, string aText)
        {
            using (var algorithm = System.Security.Cryptography.HashAlgorithm.Create(aAlgorithm))
                return Convert.ToBase64String(algorithm.ComputeHash(Encoding.UTF8.GetBytes(aText)));
        }
    }
}
