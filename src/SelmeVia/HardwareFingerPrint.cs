// Stand-in for the missing SelmeVia.HardwareFingerPrint: written from this program's calls; a hash of what the framework tells about this machine.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SelmeVia
{
    public static class HardwareFingerPrint
    {
        // Same form as the IDs of HardwareID ("XXXX-XXXX-XXXX-XXXX", checked by LicenseUtils.CheckHardwareID):
        // the first 8 bytes of a SHA-256 over the application ID, machine name, OS family and processor count.
        public static string Get(string aApplicationID)
        {
            // The OS version is left out: on Mono it is the kernel version, which changes with updates.
            string source = aApplicationID + "|" + Environment.MachineName + "|" + Environment.OSVersion.Platform + "|"
                + Environment.ProcessorCount + "|" + Environment.Is64BitOperatingSystem;
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
            {
                hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));
            }
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < 8; i++)
            {
                if (i > 0 && i % 2 == 0)
                {
                    result.Append('-');
                }
                result.Append(hash[i].ToString("X2"));
            }
            return result.ToString();
        }
    }
}
