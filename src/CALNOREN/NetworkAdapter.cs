using System.Net.NetworkInformation;

namespace CALNOREN
{
    /// <summary>
    /// The machine's network adapter number, which a licence is bound to.
    /// </summary>
    internal class NetworkAdapter
    {
        /// <summary>
        /// The MAC address of the first adapter that is not a loopback, or "" when there is none.
        /// </summary>
        public string GetMacAddress()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                string strMac = adapter.GetPhysicalAddress().ToString();
                if (adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && strMac.Length > 0)
                {
                    return strMac;
                }
            }
            return "";
        }
    }
}
