// Stand-in for WMI (System.Management), which Mono does not implement. Only the members that
// LicenceManager and ASUtils call: "select * from Win32_Processor" answers ProcessorId, and
// Win32_NetworkAdapterConfiguration answers IPEnabled and MacAddress, both read from this machine.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> mProperties;
        internal ManagementObject(Dictionary<string, object> properties) { mProperties = properties; }
        /// <summary>
        /// An unknown property name throws KeyNotFoundException from the dictionary here, whereas
        /// WMI throws a ManagementException.
        /// </summary>
        public object this[string propertyName] => mProperties[propertyName];
        public IEnumerable<PropertyData> Properties => mProperties.Select(p => new PropertyData(p.Key, p.Value)).ToList();
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> mItems;
        internal ManagementObjectCollection(List<ManagementObject> items) { mItems = items; }
        public IEnumerator GetEnumerator() => mItems.GetEnumerator();
        public void Dispose() { }

        /// <summary>Answers the WMI class from this machine.</summary>
        internal static ManagementObjectCollection ForClass(string className)
        {
            var items = new List<ManagementObject>();
            if (className.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                items.Add(new ManagementObject(new Dictionary<string, object> { { "ProcessorId", ReadProcessorId() } }));
            else if (className.Equals("Win32_NetworkAdapterConfiguration", StringComparison.OrdinalIgnoreCase))
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                    items.Add(new ManagementObject(new Dictionary<string, object> {
                        { "IPEnabled", adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.OperationalStatus == OperationalStatus.Up },
                        { "MacAddress", string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))) } }));
            return new ManagementObjectCollection(items);
        }

        /// <summary>A processor ID has 16 hex digits; this machine's ID stands in for it.</summary>
        private static string ReadProcessorId()
        {
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            string hex = new string(id.Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant().PadRight(16, '0');
            return hex.Substring(0, 16);
        }
    }

    public class ManagementClass : IDisposable
    {
        private readonly string mClassName;
        public ManagementClass(string path) { mClassName = path; }
        public ManagementObjectCollection GetInstances() => ManagementObjectCollection.ForClass(mClassName);
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string mClassName;
        /// <summary>
        /// Only the last word of the query is kept as the class name, so a where clause is not
        /// evaluated: "select * from Win32_NetworkAdapterConfiguration where IPEnabled = true"
        /// looks up a class named "true" and gives an empty collection, unlike WMI, which runs the
        /// whole WQL query.
        /// </summary>
        public ManagementObjectSearcher(string queryString) { mClassName = queryString.Trim().Split(' ').Last(); }
        public ManagementObjectCollection Get() => ManagementObjectCollection.ForClass(mClassName);
        public void Dispose() { }
    }
}
