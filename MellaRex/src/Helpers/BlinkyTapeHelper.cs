/*
 * Drives 60-pixel LED tapes on every serial port that can be opened, showing an animated pattern
 * chosen by Status. A lazily created single instance keeps the open ports keyed by name, and one
 * background thread renders a frame per loop: a white band sweeping along the tape when Idle, and
 * on/off blinking in yellow, green or red for Busy, Success or Error. Setting Status resets a
 * frame counter and starts the thread if needed; the counter drives the blinking and sends Success
 * and Error back to Idle after about 2 s and Busy after 400 frames. When the loop ends, the tape
 * is blanked and all ports are closed.
 */
namespace MellaRex.Helpers
{
    using LogAPI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Drawing;
    using System.IO.Ports;

    public class BlinkyTapeHelper
    {
        private static BlinkyTapeHelper _instance;

        /// <summary>
        /// Shared by the caller's thread and the blink thread; every read or change of the
        /// dictionary is done under a lock on it.
        /// </summary>
        private Dictionary<string, SerialPort> _ports = new Dictionary<string, SerialPort>();

        /// <summary>
        /// Loop flag for the blink thread; Stop only clears it, and the thread notices at its next
        /// check.
        /// </summary>
        private bool _threadAlive = false;
        private LedStatus _status = LedStatus.Idle;
        /// <summary>
        /// Frames shown since the last accepted status change; when blinking, even counts are lit
        /// frames and odd counts dark ones.
        /// </summary>
        private long _nrCycles = 0;

        private BlinkyTapeHelper()
        {

        }

        public static BlinkyTapeHelper Instance
        {
            get
            {
                if (_instance == null) _instance = new BlinkyTapeHelper();
                return _instance;
            }
        }

        public void Start()
        {
            if (_threadAlive) return;
            // Ports are scanned only here and through direct RefreshPorts calls; the running
            // thread never rescans.
            RefreshPorts();

            _threadAlive = true;
            Thread th = new Thread(ThreadBlink);
            th.Start();
        }

        public void Stop()
        {
            _threadAlive = false;
        }

        public void RefreshPorts()
        {
            try
            {
                // on each refresh port, check if ports new or deleted. If so refresh list.

                lock (_ports)
                {
                    var existingPorts = SerialPort.GetPortNames();
                    foreach(var p in existingPorts)
                    {
                        if(!_ports.ContainsKey(p))
                        {
                            // A port that fails to open is left out of the dictionary, so the next
                            // refresh tries it again.
                            try
                            {
                                var newPort = new SerialPort(p);
                                newPort.Open();
                                _ports.Add(p, newPort);
                            }
                            catch
                            {
                            }                            
                        }
                    }

                    // Keys are copied first because removing entries while enumerating the
                    // dictionary would throw.
                    foreach(var p in _ports.Keys.ToList())
                    {
                        if(!existingPorts.Contains(p))
                        {
                            try
                            {
                                var oldPort = _ports[p];
                                _ports.Remove(p);
                                oldPort.Close();
                                oldPort.Dispose();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                new Logger(ApplicationSettings.LogsFolder).WriteLog(ex, Logger.ErrorType.BlinkyTape);
            }
        }

        public LedStatus Status
        {
            get
            {
                return _status;
            }
            // Success and Error are accepted only while Busy, e.g. Idle followed by Success is
            // ignored. Any accepted value, even the current one, restarts the pattern from frame 0
            // and starts the thread if it is not running.
            set
            {
                //only change to success or error from busy
                if((value == LedStatus.Error || value == LedStatus.Success) 
                    && (_status != LedStatus.Busy)) return;

                _status = value;
                _nrCycles = 0;
                if (!_threadAlive)
                    Start();
            }
        }

        private byte GetColorByte(byte b)
        {
            // Channels are capped at 254, e.g. white goes out as 254,254,254.
            if (b < 255) return b;
            return 254; //dont ever send 255, as that's the delimiter
        }

        private void ThreadBlink()
        {
            try
            {
                //idle - glide white
                //busy - blink yellow
                //success - blink green
                //error - blink red

                int idleR = 0;
                // The lit band covers pixels from idleR up to, but not including, idleC.
                int idleC = 0;

                var WHITE = Color.White;
                var YELLOW = Color.Yellow;
                // Color.Green is (0,128,0), so success shows at half green brightness.
                var GREEN = Color.Green;
                var RED = Color.Red;

                while (_threadAlive)
                {
                    if(_nrCycles==0)
                    {
                        // After a status change the sweep starts again from an empty tape.
                        idleR = idleC = 0;
                    }

                    List<Color> colors = new List<Color>();

                    if (_status == LedStatus.Idle)
                    {
                        Thread.Sleep(20);
                        for (int i = 0; i < 60; i++)
                        {
                            if(i>= idleR && i<idleC) //light goes from left to right
                            {
                                colors.Add(WHITE);
                            }
                            else
                            {
                                colors.Add(Color.Black);
                            }
                        }
                        // Trace: the head grows one pixel a frame while the tail is 0; once it
                        // reaches 60 the tail follows, and at 60 both reset, so a full sweep takes
                        // about 120 frames, 2.4 s plus write time.
                        if (idleR == 0) idleC++;
                        if (idleC >= 60) idleR++;
                        if (idleR >= 60)
                        {
                            idleR = idleC = 0;
                        }
                    }
                    else if (_status == LedStatus.Busy)
                    {
                        // Blinking states wait 200 ms per frame, against 20 ms for the idle sweep.
                        Thread.Sleep(200);
                        for (int i = 0; i < 60; i++)
                        {
                            // Lit on even frames and dark on odd ones, so the light toggles every
                            // 200 ms.
                            if (_nrCycles % 2 == 0)
                            {
                                colors.Add(YELLOW);                                
                            }
                            else
                            {
                                colors.Add(Color.Black);
                            }
                        }
                    }
                    else if (_status == LedStatus.Success)
                    {
                        //success - blink green
                        Thread.Sleep(200);
                        for (int i = 0; i < 60; i++)
                        {
                            if (_nrCycles % 2 == 0)
                            {
                                colors.Add(GREEN);
                            }
                            else
                            {
                                colors.Add(Color.Black);
                            }
                        }
                    }
                    else if (_status == LedStatus.Error)
                    {
                        //error - blink red
                        Thread.Sleep(200);
                        for (int i = 0; i < 60; i++)
                        {
                            if (_nrCycles % 2 == 0)
                            {
                                colors.Add(RED);
                            }
                            else
                            {
                                colors.Add(Color.Black);
                            }
                        }
                    }

                    // Checked again after the sleep so that a Stop during the wait does not send
                    // another frame.
                    if (!_threadAlive)
                    {
                        break;
                    }

                    ShowColors(colors);
                    _nrCycles++;

                    // Success and Error revert once the count passes 10, after 11 frames or about
                    // 2.2 s; Idle is always accepted by the setter, which zeroes the count.
                    if (_nrCycles > 10 && (_status == LedStatus.Error || _status == LedStatus.Success))
                    {
                        Status = LedStatus.Idle;
                    }

                    if (_nrCycles > 400 && (_status == LedStatus.Busy))
                    {
                        //its probably a fair assumption that the print failed. time out after 400 cycles ~ 80 seconds
                        Status = LedStatus.Idle;
                    }
                }
            }
            catch(Exception ex)
            {
                // Logged under BlinkyTape; the code below still blanks the tape and closes the
                // ports.
                new Logger(ApplicationSettings.LogsFolder).WriteLog(ex, Logger.ErrorType.BlinkyTape);
                // The thread ends here, so a later Start or status change starts another.
                _threadAlive = false;
            }

            //turn off all the colors
            var lastColors = new List<Color>();
            for (int i = 0; i < 60; i++)
            {
                lastColors.Add(Color.Black);
            }
            // Every port is closed and the dictionary emptied, so a later Start reopens them
            // through RefreshPorts.
            ShowColors(lastColors);
            lock (_ports)
            {
                foreach (SerialPort p2 in _ports.Values)
                {
                    try
                    {
                        p2.Close();
                        p2.Dispose();
                    }
                    catch
                    {
                    }
                }
                _ports.Clear();
            }
        }

        private void ShowColors(List<Color> colors)
        {
            // Frames of any other length are dropped without writing.
            if (colors.Count != 60) return;
            // Sixty pixels of three bytes each plus a three-byte trailer make 183 bytes per frame.
            byte[] vals = new byte[60 * 3 + 3];
            for (int i = 0; i < 60; i++)
            {
                var c = colors[i];
                vals[i * 3] = GetColorByte(c.R);
                vals[i * 3 + 1] = GetColorByte(c.G);
                vals[i * 3 + 2] = GetColorByte(c.B);
            }

            vals[vals.Length - 3] = 0; //last 3 bytes are frame buffer commit delimiters for tapes
            vals[vals.Length - 2] = 0;
            vals[vals.Length - 1] = 255;

            List<SerialPort> portls;
            lock (_ports)
            {
                // The snapshot is taken under the lock and written outside it; a port closed
                // meanwhile throws, and that error is ignored.
                portls = _ports.Values.ToList();
            }
            foreach (var p in portls)
            {
                try
                {
                    p.Write(vals, 0, vals.Length);
                }
                catch
                {
                }
            }
        }
    }
}
