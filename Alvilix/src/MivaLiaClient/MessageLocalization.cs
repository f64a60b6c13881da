/*
 * Looks up localized display text for enum values in the EnumTypes resource set. The key is the
 * enum's short type name and member name joined by an underscore. One static culture is shared by
 * every instance, so setting CurrentCultureName, as Settings.LoadSettings does after loading,
 * switches all later lookups. EnumTypes is the shared instance callers use.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using MivaLia.SelraLin;
using Alvilix.MivaLiaClient.Resources;
using DetailLevels = Alvilix.Common.LogTraceListener.DetailLevels;

namespace Alvilix.MivaLiaClient
{
    public sealed class MessageLocalization : MarshalByRefObject, IMessageLocalization
    {
        // CultureInfo to use
        public static string CurrentCultureName
        {
            get
            {
                return currentCulture.Name;
            }
            set
            {
                // Throws for a name that is not a known culture, and the previous culture is then
                // kept.
                currentCulture = new CultureInfo(value);
            }
        }

        #region Variables

        // Singleton itnstance
        public static readonly MessageLocalization EnumTypes = new MessageLocalization();

        private static CultureInfo currentCulture = CultureInfo.InvariantCulture;

        private ResourceManager enumTypesManager = new ResourceManager("Alvilix.MivaLiaClient.Resources.EnumTypes", Assembly.GetCallingAssembly());

        #endregion

        #region Public methods

        public string LogDetailLevelsDescription(DetailLevels aLevel)
        {
            // DetailLevels.Base, for example, gives the key "LogDetailLevel_Base". GetString
            // returns null when the resource set has no such key.
            return enumTypesManager.GetString(string.Format("LogDetailLevel_{0}", Enum.GetName(typeof(DetailLevels), aLevel)), currentCulture);
        }

        public string CodeListDescription<TEnum>(TEnum aItem)
        {
            // ToString gives the full type name, and dropping the namespace prefix leaves the
            // short name: FuelCode.Benzine gives "FuelCode_Benzine". A nested type keeps its
            // "Outer+Inner" form.
            return enumTypesManager.GetString(string.Format("{0}_{1}", typeof(TEnum).ToString().Replace(typeof(TEnum).Namespace + ".", string.Empty),
                                                                      Enum.GetName(typeof(TEnum), aItem)), currentCulture);
        }
        #endregion
    }
}
