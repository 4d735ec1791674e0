/*
 * Runs a blocking TCP server on port 8888 that takes one length-prefixed file per connection and
 * writes it to a path looked up from that length. When thumbnails are missing, it queues
 * conversion for the current event, then answers with the byte count. Once listening, run() loops
 * forever, so it needs a thread of its own. Progress and errors go out through OnNeedsUI and the
 * log.
 */
using System;
using System.Net;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ImageProcessing;
using MellaRex.BLL;
using MellaRex.DbEntities;
using MellaRex.Helpers;
 
namespace MellaRex.Services
{
    public class FileTransferServer
    {
        /// <summary>
        /// Process-wide flag that is set only after the listener starts and is never cleared here,
        /// so later run() calls on any instance return at once.
        /// </summary>
        public static bool IsRunning = false;
        /// <summary>
        /// Chunk size for each body read; a 4096-byte file takes at least 128 reads.
        /// </summary>
        private const int BUFSIZE = 32;

        /// <summary>
        /// Raised with a null sender and a FeedbackEventArgs, so handlers must cast the args to
        /// read Reason.
        /// </summary>
        public event EventHandler<EventArgs> OnNeedsUI;

        public FileTransferServer()
        {
        }

        public void run()
        {
            if (FileTransferServer.IsRunning) return;

            int port = 8888;
            TcpListener serverSocket = null;
            byte[] rcvBuffer = new byte[BUFSIZE];  // Receive buffer
            int bytesRcvd;            // Received byte count
            try
            {
                serverSocket = new TcpListener(IPAddress.Any, port);
                serverSocket.Start();
            }
            catch (SocketException e)
            {
                // A bind failure, such as the port already being in use, is reported and leaves
                // IsRunning false, so a later call can try again.
                RaiseOnNeedsUI(e.ErrorCode.ToString() + ": " + e.Message);
                return; // If socket setup fails, there's nothing to do but abort
            }
            FileTransferServer.IsRunning = true;

            for (; ; ) // Run forever, accepting and servicing connections
            {
                TcpClient clientSocket= null;
                NetworkStream networkStream = null;
                FileStream fs = null;
                try
                {
                    clientSocket = serverSocket.AcceptTcpClient(); // Get client connection
                    // Ten-second timeouts make a stalled client throw from Read or Write, and the
                    // catch turns that into a dropped connection instead of a hung loop.
                    clientSocket.ReceiveTimeout = 10000;
                    clientSocket.SendTimeout = 10000;

                    networkStream = clientSocket.GetStream();

                    RaiseOnNeedsUI("--- Handling client - ");

                    // first off, get the length of data comming
                    byte[] firstBytesLength = new byte[4];
                    // Wire format is a 4-byte Int32 length in host byte order, followed by that
                    // many body bytes; for example, bytes 00 10 00 00 on a little-endian host give
                    // 4096.
                    int firstBytesLengthBytesRead = networkStream.Read(firstBytesLength, 0, 4);
                    int lengthToRead = BitConverter.ToInt32(firstBytesLength, 0);

                    // A zero length ends the connection with no reply and no file written.
                    if (lengthToRead == 0)
                    {
                        new LogAPI.Logger(ApplicationSettings.LogsFolder).WriteLog( "File Transfer Server recieved 0 body file: ", LogAPI.Logger.ErrorType.FileServer);

                        networkStream.Close();
                        clientSocket.Close();
                        continue;
                    }

                    int totalBytesEchoed = 0;

                    string matchingFilepath = FileUtils.GetEffectedPathFromIncoming(lengthToRead);

                    // FileMode.Create overwrites any existing file at the looked-up path.
                    fs = new FileStream(matchingFilepath, FileMode.Create, FileAccess.Write);

                    // Stops when the announced length is reached, when the client closes (Read
                    // returns 0), or when the timeout throws; the count is checked only after each
                    // chunk is written.
                    while ((bytesRcvd = networkStream.Read(rcvBuffer, 0, rcvBuffer.Length)) > 0)    
                    {
                        totalBytesEchoed += bytesRcvd;

                        fs.Write(rcvBuffer, 0, bytesRcvd);

                        if (totalBytesEchoed == lengthToRead)
                            break;
                    }

                    // Closed before the thumbnail step so the data is complete on disk when it is
                    // checked or queued.
                    fs.Close();

                    FileUtils.DeleteEffectedFileIncoming(lengthToRead);

                    RunEffectedThumbs(matchingFilepath);

                    RaiseOnNeedsUI("---- totalBytesEchoed " + totalBytesEchoed.ToString());

                    // reply to client
                    string reply = "wrote " + totalBytesEchoed.ToString();
                    byte[] bReply = System.Text.Encoding.UTF8.GetBytes(reply);
                    // The reply is the UTF-8 text "wrote N" with no length prefix, so the client
                    // sees its end when the connection closes.
                    networkStream.Write(bReply, 0, bReply.Length);

                    networkStream.Close();
                    clientSocket.Close();
                }
                catch (Exception e)
                {
                    // Any failure on a connection, including a timeout or the thumbnail step, is
                    // logged and shown, and the loop then goes back to accepting.
                    new LogAPI.Logger(ApplicationSettings.LogsFolder).WriteLog(e, "File Transfer Server conn error: ", LogAPI.Logger.ErrorType.FileServer);

                    RaiseOnNeedsUI("Conn - " + e.Message);

                    // A failed accept has no stream yet.
                    fs?.Close();
                    networkStream?.Close();
                    clientSocket?.Close();
                }
            }
        }

        public void RunEffectedThumbs(string fullPath)
        {
            var curEvent = EventHelper.CurrentEvent;
            // Queues conversion only when some thumbnail for this event's overlay hash and file is
            // missing, passing along the event's overlays, GIF overlay, face-recognition flag and
            // id.
            if (!ImageUtils.DoAllThumbnailsForImageExist(curEvent.GetEventOverlaysHash(), fullPath))
            {
                QueueBO.Instance.AddImageFileForConverion(EventHelper.CurrentEvent.GetEventOverlaysHash(),
                    fullPath,
                    EventHelper.CurrentEvent.PortraitOverlay,
                    EventHelper.CurrentEvent.LandscapeOverlay,
                    EventHelper.CurrentEvent.GetCustomGifOverlay(),
                    EventHelper.CurrentEvent.EnableFaceRecognition,
                    EventHelper.CurrentEvent.EventId
                    );
            }
        }

        private void RaiseOnNeedsUI(string txt)
        {
            // With no subscribers, the message is simply dropped.
            if (OnNeedsUI != null)
            {
                OnNeedsUI(null, new FeedbackEventArgs() { Reason = txt });
            }
        }
    }

    /// <summary>
    /// Carries the status text that is passed to OnNeedsUI handlers.
    /// </summary>
    public class FeedbackEventArgs : EventArgs
    {
        public string Reason { set; get; }
    }
}
