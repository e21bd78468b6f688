using System.Management;

namespace CALNOREN
{
    /// <summary>
    /// Serial numbers of the machine's physical disks.
    /// </summary>
    internal static class PhysicsHardInfo
    {
        /// <summary>
        /// The serial number of the disk at iIndex, or "" when it cannot be read.
        /// </summary>
        public static string Read(int iIndex)
        {
            try
            {
                int i = 0;
                foreach (ManagementObject disk in new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia").Get())
                {
                    if (i++ == iIndex)
                    {
                        return (disk["SerialNumber"] ?? "").ToString().Trim();
                    }
                }
            }
            catch
            {
            }
            return "";
        }
    }
}
