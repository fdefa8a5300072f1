/*
 * Describes this computer for session registration. Every property is computed once, when the
 * instance is constructed, and does not change afterwards.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Trading.Desktop.Win32
{
    /// <summary>
    /// This computer: its IPv4 address, domain, machine, user and OS version.
    /// </summary>
    public class ClientConfig
    {
        /// <summary>
        /// This takes the first IPv4 unicast address of the up, non-loopback interfaces, in the
        /// order the system lists them. It is null when no such address exists.
        /// </summary>
        public string Ip { get; } = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
            .SelectMany(n => n.GetIPProperties().UnicastAddresses)
            .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork)?.Address.ToString();

        public string Domain { get; } = Environment.UserDomainName;

        public string Machine { get; } = Environment.MachineName;

        public string User { get; } = Environment.UserName;

        /// <summary>
        /// This is the platform and version string of OSVersion, not a marketing name.
        /// </summary>
        public string Os { get; } = Environment.OSVersion.ToString();
    }
}
