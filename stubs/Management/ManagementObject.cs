// Stand-in for System.Management (WMI), which Mono leaves unimplemented. It holds only what
// ActivateManager.getUniquePCID calls: a ManagementObject by path and its Properties. This machine
// has no volume C:, so the disk's VolumeSerialNumber is taken from the stable machine id.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly List<PropertyData> properties = new List<PropertyData>();

        public ManagementObject(string path)
        {
            string machineId = File.ReadAllText("/etc/machine-id").Trim();
            properties.Add(new PropertyData("VolumeSerialNumber", machineId.Substring(0, 8).ToUpperInvariant()));
        }

        public List<PropertyData> Properties
        {
            get { return properties; }
        }
    }

    public class PropertyData
    {
        public PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }
}
