using System.Net.Sockets;
using System.Text;

/// <summary>
/// Sends each update as one UTF-8 UDP datagram of its JSON text to the Splunk host and port from
/// the settings.
/// </summary>
public class SplunkUdpReporter : AbstractStatisticReporter
{
    private UdpClient client;

    public override void Init()
    {
        client = new UdpClient();
    }

    public override void Write(GameUpdate gameUpdate)
    {
        byte[] datagram = Encoding.UTF8.GetBytes(gameUpdate.Serialize());
        client.Send(datagram, datagram.Length, The.config.splunkHost, The.config.splunkPort);
    }

    public override void Shutdown()
    {
        if (client != null)
        {
            client.Close();
            client = null;
        }
    }

    /// <summary>
    /// Each update already carries the client id.
    /// </summary>
    public override void SetUserId(string userId) { }
}
