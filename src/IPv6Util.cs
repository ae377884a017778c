/*
 * Turns a host into the address string to connect to: an IP literal comes back unchanged, and a
 * name is resolved by DNS. The first IPv4 address wins; otherwise the first address of any family
 * is used, as on IPv6-only networks.
 */
using System.Net;
using System.Net.Sockets;

/// <summary>
/// 连接地址：IPv4优先，只有IPv6的网络用IPv6地址
/// </summary>
public class IPv6Util
{
    public static string GetTrueIp(string host)
    {
        IPAddress address;
        if (IPAddress.TryParse(host, out address))
        {
            return host;
        }
        IPAddress[] addresses = Dns.GetHostAddresses(host);
        foreach (IPAddress a in addresses)
        {
            if (a.AddressFamily == AddressFamily.InterNetwork)
            {
                return a.ToString();
            }
        }
        return addresses.Length > 0 ? addresses[0].ToString() : host;
    }
}
