#region Namespaces

using System.Net.NetworkInformation;

#endregion

namespace BaseTool
{
    /// <summary>
    /// Checks used before the program reaches out to the network.
    /// </summary>
    public static class AuthenticationAndSecurity
    {
        /// <summary>
        /// True when a network connection other than loopback or a tunnel is up. The interfaces
        /// are read one by one because Mono's GetIsNetworkAvailable counts loopback as a network.
        /// </summary>
        public static bool CheckInternet()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.OperationalStatus == OperationalStatus.Up && adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
