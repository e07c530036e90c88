// Stand-in for the maker's licence library, which cannot be had here. It always refuses: it
// knows no licence, so GetNumberCamera and GetNumberGateway answer 0 whatever is stored (the
// program then runs its DEMO) and GetGUID recognises no licence file. It makes no key. Where the
// program needs a working answer it does the real work: GetMACaddress reads this machine's
// network address and GetVlaueKey makes the user code from it (same machine, same code).
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace S4SGenCodeInfoLibrary
{
    public static class S4SGenCodeInfo_DLL
    {
        private static byte[] macAddress;

        /// <summary>Reads the address of this machine's network card; false when it has none.</summary>
        public static bool GetMACaddress()
        {
            // A card that is up comes first, then by name, so the same machine gives the same address.
            macAddress = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1).ThenBy(n => n.Name, StringComparer.Ordinal)
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(a => a.Length > 0 && a.Any(b => b != 0));
            return macAddress != null;
        }

        /// <summary>The user code: a hash of the network address, as five groups of four hex digits.</summary>
        public static void GetVlaueKey(StringBuilder valueKey)
        {
            if (macAddress == null && !GetMACaddress())
                throw new InvalidOperationException("No network address on this machine.");
            byte[] hash;
            using (SHA256 sha = SHA256.Create())
                hash = sha.ComputeHash(macAddress);
            string hex = BitConverter.ToString(hash, 0, 10).Replace("-", "");
            valueKey.Clear();
            for (int i = 0; i < hex.Length; i += 4)
                valueKey.Append(i == 0 ? "" : "-").Append(hex, i, 4);
        }

        public static void GetVersionDll(StringBuilder version)
        {
            version.Clear().Append(typeof(S4SGenCodeInfo_DLL).Assembly.GetName().Version);
        }

        /// <summary>Recognises no licence file: the product identifier it gives back is always empty.</summary>
        public static void GetGUID(string licenceText, StringBuilder guid)
        {
            guid.Clear();
        }

        public static int GetNumberCamera(string guid)
        {
            return 0;
        }

        public static int GetNumberGateway(string guid)
        {
            return 0;
        }
    }
}
