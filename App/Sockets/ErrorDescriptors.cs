using App.Resources;
using GARRIRO.U.U;

namespace App.Sockets
{
  /// <summary>
  /// Each property builds a new reporter on every read, so the message is looked up with whatever
  /// culture LocalizedStrings holds at that moment.
  /// </summary>
  internal static class ErrorDescriptors
  {
    public static ErrorReporter SocketCreationError
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextZ, (System.Type) null);
      }
    }

    public static ErrorReporter TcpRequired
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextB, (System.Type) null);
      }
    }

    public static ErrorReporter UdpRequired
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextC, (System.Type) null);
      }
    }

    public static ErrorReporter NotConnected
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextA, (System.Type) null);
      }
    }

    public static ErrorReporter ConnectionClosed
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextX, (System.Type) null);
      }
    }

    public static ErrorReporter SocketErrorReport
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextW, (System.Type) null);
      }
    }

    /// <summary>
    /// GetSocket raises this with the missing socket name as its only argument.
    /// </summary>
    public static ErrorReporter InvalidState
    {
      get
      {
        return new ErrorReporter(LocalizedStrings.ResourceTextY, (System.Type) null);
      }
    }
  }
}
