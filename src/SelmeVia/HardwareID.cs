/*
 * Wraps exports of the native HardwareID.dll to build a hardware identifier string from components
 * chosen by flags named HDD, NIC, CPU and BIOS.
 */
namespace SelmeVia
{
    using System.Runtime.InteropServices;
    using System.Text;

    public class HardwareID
    {
        private const string coRegCode = "YOUR-LICENSE-KEY";
        [DllImport("HardwareID.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.StdCall, SetLastError=true)]
        public static extern int GetHardwareId(bool HDD, bool NIC, bool CPU, bool BIOS, StringBuilder lpHWID, int nMaxCount);
        /// <summary>
        /// Sets the application name and key before the call; GetHardwareId fills a 255-character
        /// buffer, its return code is ignored, and the buffer text is returned.
        /// </summary>
        public static string Get(string aApplicationID, bool aHDD, bool aNIC, bool aCPU, bool aBIOS)
        {
            SetAppName(aApplicationID);
            SetLicenseKey(coRegCode);
            StringBuilder lpHWID = new StringBuilder(0xff);
            GetHardwareId(aHDD, aNIC, aCPU, aBIOS, lpHWID, 0xff);
            return lpHWID.ToString();
        }

        [DllImport("HardwareID.dll")]
        public static extern void SetAppName(string AppName);
        [DllImport("HardwareID.dll")]
        public static extern void SetLicenseKey(string LicenseKey);
    }
}
