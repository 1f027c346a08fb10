/*
 * Works out which .NET Framework install the running process is on. It combines the runtime's
 * major version with the Install and SP flags under the framework setup registry keys. The
 * FrameworkVersion property runs Detect on its first read and keeps the result in a nullable
 * field. FrameworkVersionString turns that cached value into text from FrameworkVersionResource
 * through Description. Any exception during detection is reported as Unknown, so neither property
 * passes a registry failure on to the caller.
 */
using Microsoft.Win32;
using System;

namespace SelmeVia
{
	public static class FrameworkDetect
	{
        /// <summary>
        /// Null until the first read of FrameworkVersion. After that it holds the detected value,
        /// Unknown included, so later reads never query the registry again.
        /// </summary>
        private static FrameworkVersion? _FrameworkVersion = null;
        public static FrameworkVersion FrameworkVersion
        {
            get
            {
                // HasValue, not a comparison with Unknown, marks the cache as filled, so an
                // Unknown result is cached too.
                if (!_FrameworkVersion.HasValue)
                    _FrameworkVersion = Detect();
                return _FrameworkVersion.Value;
            }
        }

        public static string FrameworkVersionString
        {
            get
            {
                return Description(FrameworkVersion);
            }
        }

        private static FrameworkVersion Detect()
        {
            object o;
            try
            {
                // Environment.Version is the CLR version, not the framework product version. It is
                // 4 for framework 4.x, and 2 for 2.0, 3.0 and 3.5, which all run on CLR 2.
                if (System.Environment.Version.Major == 4)
                {
                    // стоит ли полный .net 4 или клиентский профиль - пробуем определить по наличию ключа Install = 1
                    o = Microsoft.Win32.Registry.GetValue(
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full",
                        "Install", null);
                    // Registry.GetValue gives null here when the key or value is missing, and a
                    // DWORD value comes back as int. The "is int" test therefore rejects both
                    // absent and non-DWORD values before the cast.
                    if ((o is int) && ((int)o == 1))
                        return FrameworkVersion.DotNet4Full;
                    else
                    {
                        // The Client key is read only when Full is not marked installed, so a
                        // machine with both reports DotNet4Full.
                        o = Microsoft.Win32.Registry.GetValue(
                            @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Client",
                            "Install", null);
                        if ((o is int) && ((int)o == 1))
                            return FrameworkVersion.DotNet4Client;
                    }
                }
                else if (System.Environment.Version.Major == 2)
                {
                    // стоит ли .net 3.5 или .net 3.5sp1 - пробуем определить по наличию ключа Install = 1 и значению SP
                    o = Microsoft.Win32.Registry.GetValue(
                        @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5",
                        "Install", null);
                    // Without Install = 1 under v3.5, CLR 2 falls through to Unknown, which covers
                    // plain 2.0 and 3.0.
                    if ((o is int) && ((int)o == 1))
                    {
                        o = Microsoft.Win32.Registry.GetValue(
                            @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5",
                            "SP", null);
                        // Any SP value of 1 or more, for example 1, counts as DotNet35Sp1. A
                        // missing SP value gives plain DotNet35.
                        if ((o is int) && ((int)o >= 1))
                            return FrameworkVersion.DotNet35Sp1;
                        else
                            return FrameworkVersion.DotNet35;
                    }
                }
                // Reached when the CLR major version is neither 2 nor 4, or when CLR 4 has neither
                // Install flag set to 1.
                return FrameworkVersion.Unknown;

            }
            catch 
            {
                // Any exception, such as being refused read access to HKLM, becomes Unknown
                // instead of propagating.
                return FrameworkVersion.Unknown;
            }
        }

        private static string Description(FrameworkVersion version)
        {
            // The default branch covers Unknown and any other enum value not listed.
            switch (version)
            {
                case FrameworkVersion.DotNet35:
                    return FrameworkVersionResource.DotNet35;
                case FrameworkVersion.DotNet35Sp1:
                    return FrameworkVersionResource.DotNet35Sp1;
                case FrameworkVersion.DotNet4Full:
                    return FrameworkVersionResource.DotNet4Full;
                case FrameworkVersion.DotNet4Client:
                    return FrameworkVersionResource.DotNet4Client;
                default:
                    return FrameworkVersionResource.Unknown;
            }
        }
    }
}
