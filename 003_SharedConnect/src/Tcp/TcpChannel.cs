/*
 * Keeps one TCP connection to the booking server open for the rider's trip messages. Open starts
 * Run in the background. Run connects, sends the first message once, then reads lines until the
 * server closes the stream or the socket fails, and connects again a second later. Send writes on
 * the writer of the current connection; _lock guards that writer, which is null whenever no
 * connection is up.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Shared.Connect.Tcp.Reader;
using Shared.Core.Extender;
using Shared.Core.Log;
using Xamarin.Essentials;

namespace Shared.Connect.Tcp
{
    /// <summary>
    /// A connection to the booking server's TCP port (NetStore.Current.TcpIp, TcpPort). Each
    /// message is one line, its type's name and its [PropertyIndex] fields encoded; the server
    /// answers with trip events, which go to Received on the main thread. A dropped connection is made again, and
    /// Reconnected is told, until Close.
    /// </summary>
    public class TcpChannel
    {
        private static readonly TimeSpan RetryPause = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Guards _writer, which Send, Run and Close touch from different threads.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Close cancels it once; that ends the retry loop and closes the live client.
        /// </summary>
        private readonly CancellationTokenSource _closed = new CancellationTokenSource();
        private StreamWriter _writer;

        public event Action<TripEventProperty> Received;

        public event Action Reconnected;

        /// <summary>Connects and keeps connecting until Close; the first message goes once connected.</summary>
        public void Open(object first)
        {
            // Run is not awaited, so Open returns before the first connect.
            _ = Run(first);
        }

        /// <summary>False when there is no connection to send on.</summary>
        public bool Send(object message)
        {
            lock (_lock)
            {
                if (_writer == null)
                    return false;
                try
                {
                    // One line per message: the type's name, a space, then the encoded fields;
                    // AutoFlush sends it at once.
                    _writer.WriteLine(message.GetType().Name + " " + StringExtender.SerializeToString(message));
                    return true;
                }
                catch (IOException e)
                {
                    Logger.Debug("TCP", "send failed", e);
                    return false;
                }
            }
        }

        public void Close()
        {
            _closed.Cancel();
            lock (_lock)
            {
                _writer?.Dispose();
                _writer = null;
            }
        }

        private async Task Run(object first)
        {
            var connections = 0;
            while (!_closed.IsCancellationRequested)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        await client.ConnectAsync(NetStore.Current.TcpIp, NetStore.Current.TcpPort).ConfigureAwait(false);
                        var stream = client.GetStream();
                        lock (_lock)
                            _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
                        // Only the first connection sends the first message; later ones tell
                        // Reconnected instead and send nothing by themselves.
                        if (connections++ == 0)
                            Send(first);
                        else
                            MainThread.BeginInvokeOnMainThread(() => Reconnected?.Invoke());
                        // Close closes the client through this registration, which ends the
                        // pending read; the registration is removed when this connection ends.
                        using (_closed.Token.Register(client.Close))
                        {
                            var reader = new StreamReader(stream, Encoding.UTF8);
                            string line;
                            while ((line = await reader.ReadLineAsync().ConfigureAwait(false)) != null)
                                Receive(line);
                        }
                    }
                }
                catch (Exception e) when (e is SocketException || e is IOException || e is ObjectDisposedException)
                {
                    Logger.Debug("TCP", "connection dropped", e);
                }
                // Send returns false until the next connection sets a new writer.
                lock (_lock)
                    _writer = null;
                if (!_closed.IsCancellationRequested)
                    await Task.Delay(RetryPause).ConfigureAwait(false);
            }
        }

        private void Receive(string line)
        {
            var parts = line.Split(' ');
            // A line with more or fewer than one space, or of another type, is dropped.
            if (parts.Length != 2 || parts[0] != nameof(TripEventProperty))
                return;
            var tripEvent = StringExtender.Deserialize<TripEventProperty>(parts[1]);
            MainThread.BeginInvokeOnMainThread(() => Received?.Invoke(tripEvent));
        }
    }
}
