using GARRIRO.U.U;
using GARRIRO.U.U.T;
using System.Collections.Generic;

namespace App.Sockets
{
  public partial class SocketPool : ComponentBase
  {
    internal Dictionary<string, NetworkSocket> Sockets = new Dictionary<string, NetworkSocket>();

    /// <summary>
    /// Registers the type under ComponentKind.Sockets when the class is first used.
    /// </summary>
    static SocketPool()
    {
      ComponentRegistry.Register(ComponentKind.Sockets, typeof (SocketPool));
    }

    public SocketPool()
    {
    }

    public override ComponentKind Kind
    {
      get
      {
        return ComponentKind.Sockets;
      }
    }

    public override bool IsEnabled
    {
      get
      {
        return true;
      }
    }

    public static SocketPool Instance
    {
      get
      {
        // Yields null if the current registry's Sockets component is not a SocketPool.
        return ComponentRegistry.Current().GetComponent(ComponentKind.Sockets) as SocketPool;
      }
    }

    public override void Dispose()
    {
      foreach (NetworkSocket socket in this.Sockets.Values)
        socket.Dispose();
      // Cleared after the loop, because changing a dictionary while enumerating it throws.
      this.Sockets.Clear();
      base.Dispose();
    }

    public bool ContainsSocket(string sName)
    {
      return this.Sockets.ContainsKey(sName);
    }

    internal NetworkSocket GetSocket(string sName)
    {
      try
      {
        return this.Sockets[sName];
      }
      catch (KeyNotFoundException)
      {
        ErrorReporter reporter = ErrorDescriptors.InvalidState;
        object[] objArray = new object[1];
        var index = 0;
        objArray[index] = (object) sName;
        ErrorReporter.Raise(reporter, objArray);
        // Reached only if Raise returns.
        return (NetworkSocket) null;
      }
    }

    internal bool TryGetSocket(string sName, out NetworkSocket socket)
    {
      return this.Sockets.TryGetValue(sName, out socket);
    }

    public bool AddTcpConnection(string sName, string sAddress, int iPort, int iTimeout = -1)
    {
      var w = new NetworkSocket(sName);
      // Connect runs only after creation succeeds, and the pool changes only when both steps
      // succeed.
      if (!w.CreateTcpSocket() || !w.ConnectTcp(sAddress, iPort, iTimeout))
        return false;
      this.AddSocket(w);
      return true;
    }

    public bool AddUdpConnection(string sName, string sAddress, int iPort)
    {
      var v = new NetworkSocket(sName);
      if (!v.CreateUdpEndpoint(sAddress, iPort))
        return false;
      this.AddSocket(v);
      return true;
    }

    public void RemoveSocket(string sName)
    {
      NetworkSocket w = null;
      // Removing an unknown name does nothing.
      if (!this.Sockets.TryGetValue(sName, out w))
        return;
      this.Sockets.Remove(sName);
      w.Dispose();
      w = null;
    }
  }
}
