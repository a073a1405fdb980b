/*
 * Builds a machine key. It reads the processor id through a WMI query, then passes the given
 * serial number and that id to AESCryptography.EncryptText. GetFormattedSerialNumber separately
 * joins four serial parts into one dashed string.
 */
namespace SysaVan.Helper
{
    using System.Management;
    using SysaVan.Security;

    public static class LicenceHelper
    {
        public static string GetProcessorId()
        {
            ManagementObjectSearcher objMOS = new ManagementObjectSearcher("select * from Win32_Processor");
            // Returns on the first processor whose ProcessorId is non-null, so on a
            // multi-processor machine later entries are ignored. If none has a value, the result
            // is string.Empty.
            foreach (ManagementObject objMO in objMOS.Get())
            {
                var pcId = objMO.GetPropertyValue("ProcessorId");
                if (pcId != null)
                    return pcId.ToString();
            }
            return string.Empty;
        }

        public static string GetFormattedSerialNumber(string txtSerial1, string txtSerial2, string txtSerial3, string txtSerial4)
        {
            // Joins four parts with dashes, so "AB", "CD", "EF" and "GH" give "AB-CD-EF-GH". There
            // is no null or length check.
            return string.Format("{0}-{1}-{2}-{3}", txtSerial1, txtSerial2, txtSerial3, txtSerial4);
        }

        public static string GetMachineKey(string serialNumber)
        {
            // The processor id is queried again on every call and is not cached.
            var processorId = GetProcessorId();
            AESCryptography cryptography = new AESCryptography();
            return cryptography.EncryptText(serialNumber, processorId);
        }
    }
}
