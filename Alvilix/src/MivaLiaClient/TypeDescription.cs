/*
 * Returns the LogDetailLevelsDescriptionAttribute attached to a DetailLevels member by reading it
 * through reflection. The member field is found by name and its attributes are read. Anything
 * other than exactly one attribute is rejected with ArgumentOutOfRangeException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using MivaLia.SelraLin;
using DetailLevels = Alvilix.Common.LogTraceListener.DetailLevels;
using LogDetailLevelsDescriptionAttribute = Alvilix.Common.LogTraceListener.LogDetailLevelsDescriptionAttribute;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Map enum type value to localized attribute
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates", Justification="Static class not allow operators"), SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId="1")]
    internal static class TypeDescription
    {
        public static LogDetailLevelsDescriptionAttribute LogDetailLevels(DetailLevels aValue)
        {
            // A value that is not a defined member gives a null name from Enum.GetName, and
            // GetField then throws before the attribute check is reached.
            FieldInfo fieldInfo = typeof(DetailLevels).GetField(Enum.GetName(typeof(DetailLevels), aValue));
            LogDetailLevelsDescriptionAttribute[] attributes =
                (LogDetailLevelsDescriptionAttribute[])fieldInfo.GetCustomAttributes(typeof(LogDetailLevelsDescriptionAttribute), true);

            // Both zero attributes and more than one count as invalid, so the returned attribute
            // is never ambiguous.
            if (attributes.Length != 1)
            {
                throw new ArgumentOutOfRangeException("aValue", string.Format("Invalid DetailLevels {0}", aValue));
            }

            return attributes[0];
        }
    }
}
