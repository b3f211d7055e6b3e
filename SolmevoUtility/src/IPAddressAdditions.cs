using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Solmevo.Utility {
    public static class IPAddressAdditions {

        public static string ourIPAddress() {
            string host_Name = Dns.GetHostName(); // local computer
            // An empty host name resolves the local machine. The first IPv4 address in list order
            // is returned, or "" if there is none.
            IPHostEntry host = Dns.GetHostEntry("");

            if (host.AddressList.Count() < 1) {
                return "";
            }

            foreach (IPAddress map2 in host.AddressList) {
                if (map2.AddressFamily.ToString().Equals("InterNetwork")) // ip v4
                {
                    return map2.ToString();
                }
            }

            return "";
        }

        public static bool isValidIPv4Address(string ip) {
            // Each octet must be 0 to 255, and leading zeros such as "001" are accepted. The
            // anchors reject surrounding spaces or extra text.
            Regex re = new Regex(@"^(?<First>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Second>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Third>2[0-4]\d|25[0-5]|[01]?\d\d?)\.(?<Fourth>2[0-4]\d|25[0-5]|[01]?\d\d?)$",
                              RegexOptions.IgnoreCase |
                              RegexOptions.Compiled |
                              RegexOptions.IgnorePatternWhitespace |
                              RegexOptions.CultureInvariant);

            return re.IsMatch(ip);
        }

        // Compare two IP Addresses
        /// <summary>
        /// Compares two IP addresses.  Returns 0 if equal, -1 if ip1 is "less than" ip2,
        /// and 1 if ip1 is "greater than" ip2.
        /// </summary>
        /// <param name="ip1">First IP address, must be in dotted decimal format.</param>
        /// <param name="ip2">Second IP address, must be in dotted decimal format.</param>
        /// <returns>An integer indicating the how the ip addresses compare.</returns>
        public static int compare(string ip1, string ip2) {
            int result = 0;
            // Parse throws FormatException for text that is not an address. Mixing IPv4 and IPv6
            // throws ArgumentOutOfRangeException.
            IPAddress ipAdd1 = IPAddress.Parse(ip1);
            IPAddress ipAdd2 = IPAddress.Parse(ip2);
            if (ipAdd1.AddressFamily != ipAdd2.AddressFamily) // if the two ip's are from different families, the method fails.
            {
                // throw exception
                throw new ArgumentOutOfRangeException("value", "Cannot compare two addresses not in the same Address Family.");
            } else {
                // We need Big_Endian Byte order for sensible comparison.
                byte[] ipBytes1 = ipAdd1.GetAddressBytes();
                byte[] ipBytes2 = ipAdd2.GetAddressBytes();
                // The first byte has the highest significance and IPv4 has 4 bytes.
                for (int i = 0; i < ipBytes1.Length; i++) {
                    if (ipBytes1[i] < ipBytes2[i]) {
                        result = -1;
                        break;
                    } else if (ipBytes1[i] > ipBytes2[i]) {
                        result = 1;
                        break;
                    }
                }
            }
            return result;
        }
    }
}
