// Stand-in for WMI (System.Management), compiled in where there is no Windows. It answers the
// Win32_Processor query with one processor whose ProcessorId is this machine's id from
// /etc/machine-id, or with none where that file is missing; any other query finds nothing.
namespace System.Management
{
    using System.Collections.Generic;
    using System.IO;

    public class ManagementObjectSearcher
    {
        private const string machineIdFile = "/etc/machine-id";
        private readonly string queryString;

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (queryString.IndexOf("from Win32_Processor", StringComparison.OrdinalIgnoreCase) >= 0 && File.Exists(machineIdFile))
                yield return new ManagementObject(new Dictionary<string, object> { { "ProcessorId", File.ReadAllText(machineIdFile).Trim() } });
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) ? value : null;
        }
    }
}
