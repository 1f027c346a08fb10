/*
 * Supplies the settings that the HwidLicenseInfo base needs for this application: the key bytes,
 * the application ID and the prefixes for normal and trial licenses. Both the hardware ID and the
 * fingerprint are computed by SelmeVia helpers from coApplicationID. For the ID, this override
 * forces the disk into the calculation, and the network, CPU and BIOS choices stay with the base.
 */
using System;

using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;

using SelmeVia;

namespace BriteNo
{
    public class HwidLicenseInfoBriteNo : HwidLicenseInfo
    {

        private static Byte[] _AESkey = new Byte[] {
                0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00  };

      
        private const string coPrefix = "CD"; //do unikatniho prefixu vygenerovaneho aplikaci
        private const string coPrefixTrial = "CT"; //do unikatniho prefixu vygenerovaneho aplikaci v trial mode
        internal const string coApplicationID = "CDLWin 4";
        protected override bool UseHDD
        {
            get
            {
                // Returning true makes the disk part of the hardware ID passed on in
                // GetCurrentPCHardwareID.
                return true; //Shared harware nikdy ne
            }
        }
        protected override Byte[] AESkey
        {
            get
            {
                return _AESkey;
            }
        }
        protected override string ApplicationID
        {
            get
            {
                return coApplicationID;
            }
        }
        protected override string Prefix
        {
            get
            {
                return coPrefix;
            }
        }

        protected override string PrefixTrial
        {
            get
            {
                return coPrefixTrial;
            }
        }


        public override string GetCurrentPCHardwareID()
        {

            // The ID depends on coApplicationID and on four Use flags, so changing either one
            // changes the ID produced on the same PC.
            return SelmeVia.HardwareID.Get(coApplicationID, this.UseHDD, this.UseNIC, this.UseCPU, this.UseBIOS);
        }

        public override string GetCurrentPCHardwareFingerPrint()
        {
          // Unlike the ID, the fingerprint takes only the application ID and none of the Use
          // flags.
          return SelmeVia.HardwareFingerPrint.Get(coApplicationID); 
        }
   
    }
}
