using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace Automation.Common
{
  /// <summary>The machine's network connections, as the Internet Connection command names them.</summary>
  public static class WinInetController
  {
    /// <summary>The names of this machine's network connections.</summary>
    public static List<string> Connections
    {
      get
      {
        List<string> names = new List<string>();
        foreach (NetworkInterface connection in NetworkInterface.GetAllNetworkInterfaces())
        {
          names.Add(connection.Name);
        }
        return names;
      }
    }
  }
}
