/*
 * Captures keystrokes through a global keyboard hook owned by one shared instance and treats a
 * burst of letters and digits ended by Enter as a tag code. While IsEnabled is true, each key is
 * buffered with its time. Enter turns the recent keys into a code, and a code of 8 to 16
 * characters with a non-zero hex value is queued as an RFID scan for the current event and
 * station. The buffer is locked while it is read or changed.
 */
using Google.Apis.Logging;
using Google.Apis.Util;
using ImageProcessing;
using MellaRex.BLL;
using MellaRex.DataAccess;
using MellaRex.DbEntities;
using MellaRex.Properties;
using LogAPI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Forms;

namespace MellaRex.Helpers
{
    public class RfidReaderHelper
    {
        /// <summary>
        /// One buffered keystroke and the moment it arrived, used to drop keys typed too long
        /// before Enter.
        /// </summary>
        private class KeyPressed
        {
            public char Key = ' ';
            public DateTime Time = DateTime.Now;
        }
        [DllImport("user32.dll")]
        static extern int MapVirtualKey(UInt32 uCode, UInt32 uMapType);

        private static RfidReaderHelper _instance;
        public static RfidReaderHelper Instance
        {
            get 
            {
                if (_instance == null)
                    _instance = new RfidReaderHelper();
                return _instance;
            }
        }

        /// <summary>
        /// Gates the hook handler: while it is false, every key is ignored and the buffer is left
        /// unchanged.
        /// </summary>
        private bool _isWaitingForRfid = false;
        public bool IsEnabled
        {
            get { return _isWaitingForRfid; }
            set
            {
                _isWaitingForRfid = value;
            }
        }

        private List<KeyPressed> _readKeys = new List<KeyPressed>();
        private GlobalKeyboardHook _keyboardHook = new GlobalKeyboardHook();

        private RfidReaderHelper()
        {
            try
            {
                _keyboardHook = new GlobalKeyboardHook();
                _keyboardHook.KeyDown += new KeyEventHandler(_keyboardHook_KeyDown);
                _keyboardHook.KeyUp += new KeyEventHandler(_keyboardHook_KeyUp);
            }
            catch (Exception) { }
        }

        private void _keyboardHook_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void _keyboardHook_KeyDown(object sender, KeyEventArgs e)
        {
            if (_isWaitingForRfid)
            {
                if (e.KeyCode == Keys.Return)
                {
                    lock (_readKeys)
                    {
                        if (_readKeys.Count > 0)
                        {
                            string p = "";
                            // Walks back from the last key, keeping letters and digits typed
                            // within 4 seconds of it, up to 16 of them. For example, "00A1B2C3"
                            // typed just before Enter gives p = "00A1B2C3", and an older key ends
                            // the walk.
                            const double MAX_SECS = 4.0d;

                            DateTime endTime = _readKeys.Last().Time;
                            for (int i = _readKeys.Count - 1; i >= 0; i--)
                            {
                                var item = _readKeys[i];
                                if (!Char.IsLetterOrDigit(item.Key))
                                    continue;

                                if ((endTime - item.Time).TotalSeconds < MAX_SECS)
                                {
                                    p = item.Key + p;
                                    if (p.Length == 16)
                                    {
                                        break;
                                    }
                                }
                                else
                                    break;


                            }

                            try
                            {
                                var temp = ParseHex(p);
                                // Only codes of 8 to 16 characters with a non-zero parsed value
                                // are accepted, so shorter input such as "12AB" is dropped.
                                if (temp != 0 && p.Length >= 8 && p.Length <=16)
                                {
                                    // stop reading
                                    _isWaitingForRfid = false;
                                    RfidRead(p);
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The buffer is cleared after every Enter, whether the code was accepted
                        // or not, so the next code starts fresh.
                        _readKeys.Clear();
                    }
                }
                else
                {
                    // MapVirtualKey with map type 2 turns the virtual-key code into a character.
                    // Keys that map to something other than a letter or digit are stored but
                    // skipped when the code is built.
                    var pressedChar = Convert.ToChar(MapVirtualKey((uint)e.KeyValue, 2)); 
                    lock (_readKeys)
                    {
                        _readKeys.Add(new KeyPressed()
                        {
                            Key = pressedChar,
                            Time = DateTime.Now
                        });
                    }
                }

                _isWaitingForRfid = true;
            }
        }

        /// <summary>
        /// Reads pairs of hex digits as bytes, most significant first: "0A1B" gives 0x0A, then
        /// (0x0A &lt;&lt; 8) | 0x1B = 2587. A non-hex pair, a trailing odd digit or a null string
        /// stops parsing, and the value read so far is returned. Sixteen digits fill all 64 bits,
        /// so a first digit of 8 or higher gives a negative value.
        /// </summary>
        public static long ParseHex(string hexStr)
        {
            long result = 0;
            try
            {
                for (int i = 0; i < hexStr.Length; i += 2)
                {
                    byte info = (byte)Convert.ToInt32(hexStr.Substring(i, 2), 16);
                    result = (result << 8) | info;
                }
            }
            catch { }
            return result;
        }

        private void RfidRead(string rfidCode)
        {
            // The code is dropped unless there is both a current event and an RFID station.
            // Otherwise the scan is queued under a new Guid and the LED status is set to busy.
            if (EventHelper.CurrentEvent != null && EventHelper.CurrentRfidStation != null)
            {
                QueueBO.Instance.AddRfidScan(EventHelper.CurrentEvent.EventId,
                    EventHelper.CurrentRfidStation.Id, rfidCode, Guid.NewGuid());

                BlinkyTapeHelper.Instance.Status = LedStatus.Busy;
            }
        }
    }
}
