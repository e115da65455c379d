// Stand-in for WMI (System.Management) where the OS is not Windows: Mono's System.Management
// throws NotImplementedException. Only the members the program calls; a query
// "Select <Property> From <Class>" gives one row whose property is this machine's id, read from
// /etc/machine-id.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            string property = query.Split(' ')[1];
            return new ManagementObjectCollection(new ManagementBaseObject(property, File.ReadAllText("/etc/machine-id").Trim()));
        }
    }

    public class ManagementObjectCollection
    {
        private readonly ManagementBaseObject[] rows;

        internal ManagementObjectCollection(params ManagementBaseObject[] rows)
        {
            this.rows = rows;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return ((IEnumerable<ManagementBaseObject>)rows).GetEnumerator();
        }
    }

    public class ManagementBaseObject
    {
        private readonly string property;
        private readonly object value;

        internal ManagementBaseObject(string property, object value)
        {
            this.property = property;
            this.value = value;
        }

        public object this[string propertyName]
        {
            get { return propertyName == property ? value : null; }
        }
    }
}
