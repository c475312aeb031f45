using GARRIRO.U.V;
using GARRIRO.U.U;
using GARRIRO.U.U.Y;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;

namespace App.Sockets
{
    internal partial class NetworkSocket : IDisposable
    {
        /// <summary>
        /// Outcome of one receive pass. Complete and Failed both release the waiting caller;
        /// Incomplete posts another receive on the same arguments.
        /// </summary>
        private enum ReceiveResult
        {
            Complete,
            Incomplete,
            Failed
        }

        /// <summary>
        /// Ready is set by the constructor and Connecting by CreateUdpEndpoint.
        /// </summary>
        public enum SocketState
        {
            None,
            Ready,
            Active,
            Connecting
        }

        /// <summary>
        /// Default end marker, encoded once by the static constructor and returned by GetEndMarker
        /// whenever Terminator is null.
        /// </summary>
        internal static byte[] EofMarker;

        /// <summary>
        /// Released by the connect and receive completion handlers. It is created on the first
        /// CreateSocket and kept when the socket is re-created, so a later wait uses the same
        /// signal.
        /// </summary>
        internal ResetSignal CompletionSignal;
        internal object SyncLock;
        internal int Port;
        internal string Host;
        internal Socket UnderlyingSocket;
        internal bool ReceiveStopped;
        /// <summary>
        /// PendingBuffer and ExpectedLength together hold a length-prefixed message in progress;
        /// both are null between messages.
        /// </summary>
        internal List<byte> PendingBuffer;
        internal int? ExpectedLength;
        internal string Name;
        internal string Description;
        internal SocketState CurrentState;

        static NetworkSocket()
        {
            FrameHelper.Encode("<EOF>", ref EofMarker);
        }

        /// <summary>
        /// No socket exists yet. CreateTcpSocket or CreateUdpEndpoint must run first, since
        /// connect, send and receive all check UnderlyingSocket.
        /// </summary>
        public NetworkSocket(string sNom)
        {
            this.SyncLock = new object();
            this.Host = "";
            this.ExpectedLength = null;
            this.SocketName = sNom;
            this.State = SocketState.Ready;
            this.Terminator = null;
        }

        public string SocketName
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        /// <summary>
        /// Stored in Description. Null selects EofMarker as the end marker.
        /// </summary>
        public string Terminator
        {
            get { return this.Description; }
            set { this.Description = value; }
        }

        public bool IsUdp
        {
            get
            {
                return this.UnderlyingSocket != null && this.UnderlyingSocket.ProtocolType == ProtocolType.Udp;
            }
        }

        /// <summary>
        /// Fields are nulled after disposal, so a second call does nothing. A completion handler
        /// arriving later sees a null signal and skips Set.
        /// </summary>
        public void Dispose()
        {
            if (this.CompletionSignal != null)
            {
                this.CompletionSignal.Dispose();
                this.CompletionSignal = null;
            }
            if (this.UnderlyingSocket != null)
            {
                this.UnderlyingSocket.Close();
                this.UnderlyingSocket.Dispose();
                this.UnderlyingSocket = null;
            }
        }

        public SocketState State
        {
            get { return this.CurrentState; }
            set { this.CurrentState = value; }
        }

        /// <summary>
        /// An existing socket is disposed before the new one is made, so calling this again
        /// replaces the socket instead of keeping two. When the Socket constructor throws
        /// SocketException, the error is reported and false is returned.
        /// </summary>
        private bool CreateSocket(AddressFamily a, SocketType b, ProtocolType c)
        {
            lock (this.SyncLock)
            {
                if (this.UnderlyingSocket != null)
                {
                    this.UnderlyingSocket.Dispose();
                    this.UnderlyingSocket = null;
                }
                if (this.CompletionSignal == null)
                    this.CompletionSignal = new ResetSignal(false, true);
                try
                {
                    this.UnderlyingSocket = new Socket(a, b, c);
                }
                catch (SocketException componentEx)
                {
                    ErrorReporter.Report(ErrorDescriptors.SocketCreationError, componentEx, new object[0]);
                    return false;
                }
                return this.UnderlyingSocket != null;
            }
        }

        public bool CreateTcpSocket()
        {
            return this.CreateSocket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        }

        /// <summary>
        /// Host and Port are only stored here. ProbeEndpoint and ReceiveUdp read them later;
        /// nothing is bound or connected by this call.
        /// </summary>
        public bool CreateUdpEndpoint(string sAdresse, int iPort)
        {
            this.State = SocketState.Connecting;
            this.Port = iPort;
            this.Host = sAdresse;
            return this.CreateSocket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
        }

        /// <summary>
        /// iTimeout is passed to CompletionSignal.Wait. If the wait times out, false is returned
        /// without reading any error from the arguments.
        /// </summary>
        public bool ConnectTcp(string sRemoteAddr, int iRemotePort, int iTimeout = -1)
        {
            NullGuard.Check(this.UnderlyingSocket);
            NullGuard.Check(this.CompletionSignal);
            if (this.UnderlyingSocket.ProtocolType != ProtocolType.Tcp)
                ErrorReporter.Raise(ErrorDescriptors.TcpRequired, new object[0]);
            SocketAsyncEventArgs socketAsyncEventArgs = new SocketAsyncEventArgs();
            bool result;
            using (socketAsyncEventArgs)
            {
                socketAsyncEventArgs.RemoteEndPoint = new DnsEndPoint(sRemoteAddr, iRemotePort);
                socketAsyncEventArgs.Completed += this.OnConnectCompleted;
                socketAsyncEventArgs.UserToken = true;
                lock (this.SyncLock)
                {
                    // A false return from ConnectAsync means it completed synchronously and
                    // Completed will not fire, so the handler is removed and the result is read at
                    // once.
                    if (!this.UnderlyingSocket.ConnectAsync(socketAsyncEventArgs))
                        socketAsyncEventArgs.Completed -= this.OnConnectCompleted;
                    else if (!this.CompletionSignal.Wait(iTimeout))
                        return false;
                }
                // A name-resolution failure is reported apart from a plain socket error; either
                // one makes the connect fail.
                if (this.HasConnectError(socketAsyncEventArgs))
                    result = false;
                else
                    result = this.UnderlyingSocket.Connected;
            }
            return result;
        }

        private bool HasConnectError(SocketAsyncEventArgs a)
        {
            if (a.ConnectByNameError != null)
            {
                ErrorReporter.Report(ErrorDescriptors.SocketCreationError, a.ConnectByNameError, new object[0]);
                return true;
            }
            if (a.SocketError != SocketError.Success)
            {
                ErrorReporter.Report(ErrorDescriptors.SocketErrorReport, new object[] { a.SocketError });
                return true;
            }
            return false;
        }

        private void OnConnectCompleted(object a, SocketAsyncEventArgs b)
        {
            SocketAsyncEventArgs eArgs = b;
            // The handler detaches itself so it runs once per operation. The signal may already be
            // null after Dispose.
            eArgs.Completed -= this.OnConnectCompleted;
            if (this.CompletionSignal != null)
                this.CompletionSignal.Set();
        }

        public bool SendBytes(byte[] prms_a)
        {
            NullGuard.Check(this.UnderlyingSocket);
            NullGuard.Check(this.CompletionSignal);
            if (this.UnderlyingSocket.ProtocolType != ProtocolType.Tcp)
                ErrorReporter.Raise(ErrorDescriptors.TcpRequired, new object[0]);
            if (!this.UnderlyingSocket.Connected)
                ErrorReporter.Raise(ErrorDescriptors.NotConnected, new object[0]);
            SocketAsyncEventArgs socketAsyncEventArgs = new SocketAsyncEventArgs();
            using (socketAsyncEventArgs)
                return this.SendWithArgs(socketAsyncEventArgs, prms_a);
        }

        public bool SendUdpTo(byte[] prms_a, string prms_sRemoteAddr, int prms_iRemotePort)
        {
            NullGuard.Check(this.UnderlyingSocket);
            NullGuard.Check(this.CompletionSignal);
            if (this.UnderlyingSocket.ProtocolType != ProtocolType.Udp)
                ErrorReporter.Raise(ErrorDescriptors.UdpRequired, new object[0]);
            SocketAsyncEventArgs socketAsyncEventArgs = new SocketAsyncEventArgs();
            using (socketAsyncEventArgs)
            {
                socketAsyncEventArgs.RemoteEndPoint = new DnsEndPoint(prms_sRemoteAddr, prms_iRemotePort);
                return this.SendWithArgs(socketAsyncEventArgs, prms_a);
            }
        }

        /// <summary>
        /// Header is the payload length as decimal text followed by Separator. A 12-byte payload
        /// gives the encoded "12" then Separator, which is the form ProcessReceived parses.
        /// </summary>
        private byte[] BuildLengthPrefix(byte[] prms_a)
        {
            byte[] a = null;
            FrameHelper.Encode(prms_a.Length.ToString(), ref a);
            byte[] array = new byte[a.Length + FrameHelper.Separator.Length];
            a.CopyTo(array, 0);
            FrameHelper.Separator.CopyTo(array, a.Length);
            return array;
        }

        private byte[] GetEndMarker()
        {
            if (this.Terminator == null)
                return NetworkSocket.EofMarker;
            return ByteTransform.FromString(this.Terminator);
        }

        /// <summary>
        /// prms_iBytesToReceive is used as the wait timeout and prms_iMaxLengthBuffer as the
        /// receive buffer size. A probe is sent first, and if it fails, false is returned without
        /// receiving.
        /// </summary>
        private bool ReceiveUdp(out byte[] prms_V, int prms_iBytesToReceive, int prms_iMaxLengthBuffer)
        {
            prms_V = null;
            this.ReceiveStopped = false;
            NullGuard.Check(this.UnderlyingSocket);
            if (!this.ProbeEndpoint())
                return false;
            var socketAsyncEventArgs = new SocketAsyncEventArgs();
            using (socketAsyncEventArgs)
            {
                // One receive takes at most prms_iMaxLengthBuffer bytes; longer data arrives
                // across further passes.
                socketAsyncEventArgs.SetBuffer(new byte[prms_iMaxLengthBuffer], 0, prms_iMaxLengthBuffer);
                socketAsyncEventArgs.Completed += this.OnUdpReceiveCompleted;
                lock (this.SyncLock)
                {
                    socketAsyncEventArgs.RemoteEndPoint = new IPEndPoint(IPAddress.Any, this.Port);
                    // On synchronous completion Completed will not fire, so the handler is called
                    // directly.
                    if (!this.UnderlyingSocket.ReceiveFromAsync(socketAsyncEventArgs))
                    {
                        socketAsyncEventArgs.Completed -= this.OnUdpReceiveCompleted;
                        this.OnUdpReceiveCompleted(this.UnderlyingSocket, socketAsyncEventArgs);
                    }
                    else if (!this.CompletionSignal.Wait(prms_iBytesToReceive))
                    {
                        // ReceiveStopped makes a completion that arrives after the timeout return
                        // without processing.
                        this.ReceiveStopped = true;
                        socketAsyncEventArgs.Completed -= this.OnUdpReceiveCompleted;
                    }
                }
                // UserToken is set only on Complete, so it stays null after Failed or a timeout.
                if (socketAsyncEventArgs.UserToken == null)
                {
                    this.ReceiveStopped = true;
                    return false;
                }
                prms_V = (byte[])socketAsyncEventArgs.UserToken;
                this.ReceiveStopped = true;
                return true;
            }
        }

        /// <summary>
        /// Sends a single 0xFF byte to Host:Port and waits up to 2000 ms. Returns true only when
        /// exactly that one byte went out with Success. After a timeout the handler is detached and
        /// args is read as it stands.
        /// </summary>
        private bool ProbeEndpoint()
        {
            using (SocketAsyncEventArgs args = new SocketAsyncEventArgs())
            using (ResetSignal signal = new ResetSignal(false, true))
            {
                args.RemoteEndPoint = new DnsEndPoint(this.Host, this.Port);
                byte[] array = new byte[1];
                array[0] = byte.MaxValue;
                args.SetBuffer(array, 0, array.Length);
                EventHandler<SocketAsyncEventArgs> handler = null;
                handler = (sender, e) =>
                {
                    args.Completed -= handler;
                    signal.Set();
                };
                args.Completed += handler;
                if (this.UnderlyingSocket.SendToAsync(args))
                {
                    if (!signal.Wait(2000))
                        args.Completed -= handler;
                }
                return args.SocketError == SocketError.Success && args.BytesTransferred == array.Length;
            }
        }

        /// <summary>
        /// On the UDP path each further chunk is preceded by another probe. A failed probe ends the
        /// receive and releases the waiter.
        /// </summary>
        private void OnUdpReceiveCompleted(object a, SocketAsyncEventArgs b)
        {
            SocketAsyncEventArgs eArgs = b;
            eArgs.Completed -= this.OnUdpReceiveCompleted;
            if (this.ReceiveStopped)
                return;
            ReceiveResult result = this.ProcessReceived(eArgs);
            switch (result)
            {
                case ReceiveResult.Complete:
                case ReceiveResult.Failed:
                    if (this.CompletionSignal != null)
                        this.CompletionSignal.Set();
                    break;
                case ReceiveResult.Incomplete:
                    if (!this.ProbeEndpoint())
                    {
                        if (this.CompletionSignal != null)
                            this.CompletionSignal.Set();
                        break;
                    }
                    // Checked again after the probe because the probe can wait up to 2 s, during
                    // which the caller may have timed out.
                    if (this.ReceiveStopped)
                        return;
                    eArgs.Completed += this.OnUdpReceiveCompleted;
                    // Synchronous completion recurses here instead of waiting for Completed.
                    if (!this.UnderlyingSocket.ReceiveAsync(eArgs))
                    {
                        eArgs.Completed -= this.OnUdpReceiveCompleted;
                        this.OnUdpReceiveCompleted(this.UnderlyingSocket, eArgs);
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Same pass as the UDP handler, without the probe and without the ReceiveStopped check.
        /// </summary>
        private void OnTcpReceiveCompleted(object a, SocketAsyncEventArgs b)
        {
            SocketAsyncEventArgs eArgs = b;
            eArgs.Completed -= this.OnTcpReceiveCompleted;
            ReceiveResult result = this.ProcessReceived(eArgs);
            switch (result)
            {
                case ReceiveResult.Complete:
                case ReceiveResult.Failed:
                    if (this.CompletionSignal != null)
                        this.CompletionSignal.Set();
                    break;
                case ReceiveResult.Incomplete:
                    eArgs.Completed += this.OnTcpReceiveCompleted;
                    if (!this.UnderlyingSocket.ReceiveAsync(eArgs))
                    {
                        eArgs.Completed -= this.OnTcpReceiveCompleted;
                        this.OnTcpReceiveCompleted(this.UnderlyingSocket, eArgs);
                        break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Frame is decimal length text, Separator, then payload. On the first chunk, no separator,
        /// a separator at index 0, an unparsable length or a negative length all fail and clear the
        /// state.
        /// </summary>
        private ReceiveResult ProcessReceived(SocketAsyncEventArgs a, byte[] b)
        {
            if (this.PendingBuffer == null)
            {
                int num = ArrayHelper.IndexOf<byte>(b, FrameHelper.Separator);
                if (num > 0)
                {
                    string text = FrameHelper.Decode(b, new int?(0), new int?(num));
                    try
                    {
                        this.ExpectedLength = new int?(int.Parse(text));
                    }
                    catch (Exception)
                    {
                        return ReceiveResult.Failed;
                    }
                    if (this.ExpectedLength.Value < 0)
                    {
                        this.ExpectedLength = null;
                        return ReceiveResult.Failed;
                    }
                    int? num2 = this.ExpectedLength;
                    // Bytes after the header in b. For a 20-byte buffer with header "5" and a
                    // 2-byte separator, 17 bytes remain; since 5 <= 17, the message completes at
                    // once.
                    int num3 = b.Length - text.Length - FrameHelper.Separator.Length;
                    if ((num2.GetValueOrDefault() <= num3) && num2.HasValue)
                    {
                        this.PendingBuffer = new List<byte>();
                        ArrayHelper.AppendRange<byte>(this.PendingBuffer, b, text.Length + FrameHelper.Separator.Length, this.ExpectedLength.Value);
                        a.UserToken = this.PendingBuffer.ToArray();
                        this.PendingBuffer = null;
                        this.ExpectedLength = null;
                        return ReceiveResult.Complete;
                    }
                    // Only the bytes actually received after the header are kept when the payload
                    // spans chunks.
                    int num4 = a.BytesTransferred - text.Length - FrameHelper.Separator.Length;
                    this.PendingBuffer = new List<byte>();
                    ArrayHelper.AppendRange<byte>(this.PendingBuffer, b, text.Length + FrameHelper.Separator.Length, num4);
                    return ReceiveResult.Incomplete;
                }
                else
                {
                    this.ExpectedLength = null;
                    this.PendingBuffer = null;
                    return ReceiveResult.Failed;
                }
            }
            // Appends no more than the bytes still missing, so extra bytes are dropped. With
            // ExpectedLength 100 and 60 held, a 50-byte chunk adds 40.
            ArrayHelper.AppendRange<byte>(this.PendingBuffer, b, 0, Math.Min(this.ExpectedLength.Value - this.PendingBuffer.Count, b.Length));
            if (this.PendingBuffer.Count >= this.ExpectedLength.Value && this.ExpectedLength != null)
            {
                a.UserToken = this.PendingBuffer.ToArray();
                this.PendingBuffer = null;
                this.ExpectedLength = null;
                return ReceiveResult.Complete;
            }
            return ReceiveResult.Incomplete;
        }
    }
}
