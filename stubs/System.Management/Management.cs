// Stand-in for WMI: Win32_NetworkAdapterConfiguration read from this machine's network interfaces.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass
    {
        /// <summary>
        /// Ignores path, unlike System.Management, where it names the WMI class whose instances
        /// GetInstances returns.
        /// </summary>
        public ManagementClass(string path)
        {
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                ManagementObject mo = new ManagementObject();
                mo["IPEnabled"] = ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.GetIPProperties().UnicastAddresses.Count > 0;
                mo["MacAddress"] = string.Join(":", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                moc.Add(mo);
            }
            return moc;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject : Dictionary<string, object>
    {
    }
}
