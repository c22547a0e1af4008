// Stand-in for OpenNETCF.Net.NetworkInformation: answers from this machine's own interfaces. Wireless
// ones (those listed in /proc/net/wireless) carry their real signal level; the others are plain interfaces.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace OpenNETCF.Net.NetworkInformation
{
    public enum StrengthType
    {
        NotAWirelessAdapter,
        NoSignal,
        VeryLow,
        Low,
        Good,
        VeryGood,
        Excellent
    }

    public interface INetworkInterface
    {
        string Name { get; }
    }

    public class NetworkInterface : INetworkInterface
    {
        public string Name { get; internal set; }

        public static INetworkInterface[] GetAllNetworkInterfaces()
        {
            var wireless = WirelessLevels();
            return System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces()
                .Select(ni => wireless.ContainsKey(ni.Name)
                    ? new WirelessNetworkInterface { Name = ni.Name, SignalStrength = new SignalStrength(wireless[ni.Name]) }
                    : new NetworkInterface { Name = ni.Name })
                .ToArray();
        }

        // Interface name and signal level in dBm, from the kernel's wireless table.
        static Dictionary<string, int> WirelessLevels()
        {
            var result = new Dictionary<string, int>();
            if (!File.Exists("/proc/net/wireless"))
                return result;
            // The first two lines of the table are headings. In each row split on spaces and
            // colons, field 3 is the level, so "-55." gives -55. With no table, every interface is
            // returned as a plain NetworkInterface.
            foreach (var line in File.ReadAllLines("/proc/net/wireless").Skip(2))
            {
                var parts = line.Split(new[] { ' ', ':' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length > 3)
                    result[parts[0]] = (int)double.Parse(parts[3].TrimEnd('.'), CultureInfo.InvariantCulture);
            }
            return result;
        }
    }

    public class WirelessNetworkInterface : NetworkInterface
    {
        public SignalStrength SignalStrength { get; internal set; }
    }

    public class SignalStrength
    {
        internal SignalStrength(int decibels) { Decibels = decibels; }

        public int Decibels { get; private set; }

        public StrengthType Strength
        {
            get
            {
                if (Decibels >= -50) return StrengthType.Excellent;
                if (Decibels >= -60) return StrengthType.VeryGood;
                if (Decibels >= -70) return StrengthType.Good;
                if (Decibels >= -80) return StrengthType.Low;
                if (Decibels >= -90) return StrengthType.VeryLow;
                return StrengthType.NoSignal;
            }
        }
    }
}
