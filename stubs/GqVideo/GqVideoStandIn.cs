// Stand-in for the GqVideo ActiveX control and the car-park devices it drives (cameras, plate
// readers, the barrier gate and relays, whitelist, LED boards, the 485 bus), none of which this
// machine has. It keeps what it is told as device state and answers from that state: 1 means done,
// 0 that nothing was done. Channels are the four camera addresses given to VideoIni, 0 to 3. Its
// one connection point, for IGqVideoEvents, keeps the advised sinks by cookie, and the device's
// inputs (PlateIn, PlateOut, CardRead, KeyPress, Raise) raise their event on every one of them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using Gq_Video;

namespace Stubs.GqVideo
{
    public class GqVideoStandIn : IGqVideo, IConnectionPointContainer
    {
        const int NoConnection = unchecked((int)0x80040200);
        readonly EventPoint events;

        public GqVideoStandIn()
        {
            events = new EventPoint(this);
        }

        public readonly string[] Cameras = new string[4];
        public readonly Dictionary<int, byte[]> Pictures = new Dictionary<int, byte[]>();
        public readonly Dictionary<byte, string> WaitingPlates = new Dictionary<byte, string>();
        public readonly Dictionary<ushort, int> GateOpenings = new Dictionary<ushort, int>();
        public readonly Dictionary<ushort, DateTime> GateOpenUntil = new Dictionary<ushort, DateTime>();
        public readonly Dictionary<ushort, ushort> Outputs = new Dictionary<ushort, ushort>();
        public readonly Dictionary<int, Dictionary<string, (string Overdue, bool Enabled)>> Buses = new Dictionary<int, Dictionary<string, (string, bool)>>();
        public readonly Dictionary<int, string> LockPasswords = new Dictionary<int, string>();
        public readonly Dictionary<int, DateTime> ClocksSet = new Dictionary<int, DateTime>();
        public readonly Dictionary<ushort, (string[] Lines, ushort[] Colours)> Leds = new Dictionary<ushort, (string[], ushort[])>();
        public readonly Dictionary<(ushort Device, ushort Id), string> LedMessages = new Dictionary<(ushort, ushort), string>();
        public readonly Dictionary<ushort, List<byte[]>> Sent485 = new Dictionary<ushort, List<byte[]>>();

        public ICollection<object> Sinks => events.Sinks.Values;

        public bool Visible { get; set; } = true;
        public bool AutoScroll { get; set; }
        public bool AutoSize { get; set; }
        public TxActiveFormBorderStyle AxBorderStyle { get; set; }
        public string Caption { get; set; }
        public uint Color { get; set; }
        public bool KeyPreview { get; set; }
        public int PixelsPerInch { get; set; }
        public TxPrintScale PrintScale { get; set; }
        public bool Scaled { get; set; }
        public bool Active { get; set; }
        public bool DropTarget { get; set; }
        public string HelpFile { get; set; }
        public bool ScreenSnap { get; set; }
        public int SnapBuffer { get; set; }
        public bool DoubleBuffered { get; set; }
        public bool AlignDisabled { get; set; }
        public int VisibleDockClientCount { get; set; }
        public bool Enabled { get; set; } = true;
        /// <summary>How long, in seconds, OpenDelay keeps a gate open.</summary>
        public ushort OpenTime { get; set; }
        public bool SetEnable { get; set; }

        public void AboutBox()
        {
            Console.WriteLine("GqVideo control stand-in (stubs/GqVideo): cameras, plate readers, gate, relays, whitelist, LED boards and 485 bus kept as state.");
        }

        /// <summary>
        /// Writes what LoadPicture put on the channel or, while its camera is connected, a blank frame.
        /// </summary>
        public bool SavePicture(int channel, string pFile)
        {
            byte[] picture;
            if (!Pictures.TryGetValue(channel, out picture))
            {
                if (channel < 0 || channel >= Cameras.Length || string.IsNullOrEmpty(Cameras[channel]))
                    return false;
                using (var frame = new Bitmap(352, 288))
                using (var jpeg = new MemoryStream())
                {
                    frame.Save(jpeg, ImageFormat.Jpeg);
                    picture = jpeg.ToArray();
                }
            }
            try
            {
                File.WriteAllBytes(pFile, picture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void LoadPicture(int channel, string pFile)
        {
            Pictures[channel] = File.ReadAllBytes(pFile);
        }

        public void ClearPicture(int channel)
        {
            Pictures.Remove(channel);
        }

        public ushort OpenDelay(ushort intDevno)
        {
            GateOpenings.TryGetValue(intDevno, out int openings);
            GateOpenings[intDevno] = openings + 1;
            GateOpenUntil[intDevno] = DateTime.Now.AddSeconds(OpenTime);
            return 1;
        }

        /// <summary>Returns how many of the four addresses were given.</summary>
        public int VideoIni(string strIp1, string strIp2, string strIp3, string strIp4)
        {
            new[] { strIp1, strIp2, strIp3, strIp4 }.CopyTo(Cameras, 0);
            return Array.FindAll(Cameras, ip => !string.IsNullOrEmpty(ip)).Length;
        }

        public void VideoDisconn(int channel)
        {
            if (channel >= 0 && channel < Cameras.Length)
                Cameras[channel] = null;
        }

        public int SetLockInfo(int intDevice, string strPass)
        {
            LockPasswords[intDevice] = strPass;
            return 1;
        }

        public int SetDateTime(int intDevice)
        {
            ClocksSet[intDevice] = DateTime.Now;
            return 1;
        }

        public int ModifyBus(int intDevice, string BusNo, string Overdule, bool blEnable)
        {
            BusList(intDevice)[BusNo] = (Overdule, blEnable);
            return 1;
        }

        public int DeleteAllBus(int intDevice)
        {
            var list = BusList(intDevice);
            int count = list.Count;
            list.Clear();
            return count > 0 ? 1 : 0;
        }

        public int DeleteOneBus(int intDevice, string BusNo)
        {
            return BusList(intDevice).Remove(BusNo) ? 1 : 0;
        }

        public ushort SetIoOut(ushort intDevno, ushort intState)
        {
            Outputs[intDevno] = intState;
            return 1;
        }

        public void ClearWait(byte intCh)
        {
            WaitingPlates.Remove(intCh);
        }

        public ushort LedDisplay(ushort intDevno, string strLed1, string strLed2, string strLed3, string strLed4, ushort intColor1, ushort intColor2, ushort intColor3, ushort intColor4)
        {
            Leds[intDevno] = (new[] { strLed1, strLed2, strLed3, strLed4 }, new[] { intColor1, intColor2, intColor3, intColor4 });
            return 1;
        }

        public ushort SendLed(ushort intDevno, ushort intId, string mStr)
        {
            LedMessages[(intDevno, intId)] = mStr;
            return 1;
        }

        /// <summary>Sends the first mLen bytes of mData in the system code page.</summary>
        public ushort Send485(ushort intDevno, string mData, ushort mLen)
        {
            byte[] bytes = Encoding.Default.GetBytes(mData ?? "");
            Array.Resize(ref bytes, Math.Min((int)mLen, bytes.Length));
            if (!Sent485.ContainsKey(intDevno))
                Sent485[intDevno] = new List<byte[]>();
            Sent485[intDevno].Add(bytes);
            return 1;
        }

        /// <summary>A plate read at an entry lane: it becomes the channel's waiting plate.</summary>
        public void PlateIn(byte channel, string plate, byte colour, byte type)
        {
            WaitingPlates[channel] = plate;
            Raise(sink => sink.OnInNo(channel, plate, colour, type));
        }

        public void PlateOut(byte channel, string plate, byte colour, byte type)
        {
            Raise(sink => sink.OnOutNo(channel, plate, colour, type));
        }

        public void CardRead(byte reader, string card)
        {
            Raise(sink => sink.SerialRead(reader, card));
        }

        /// <summary>Returns the key as the sinks left it.</summary>
        public short KeyPress(short key)
        {
            Raise(sink => sink.OnKeyPress(ref key));
            return key;
        }

        public void Raise(Action<IGqVideoEvents> fire)
        {
            foreach (object sink in new List<object>(Sinks))
                fire((IGqVideoEvents)sink);
        }

        Dictionary<string, (string Overdue, bool Enabled)> BusList(int device)
        {
            if (!Buses.ContainsKey(device))
                Buses[device] = new Dictionary<string, (string, bool)>();
            return Buses[device];
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            // Throws here, whereas a COM connection-point container returns an enumerator over its
            // connection points; only FindConnectionPoint is available.
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IGqVideoEvents).GUID)
                throw new COMException("The control has no connection point for " + riid + ".", NoConnection);
            ppCP = events;
        }

        class EventPoint : IConnectionPoint
        {
            readonly GqVideoStandIn control;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            int lastCookie;

            public EventPoint(GqVideoStandIn control)
            {
                this.control = control;
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = typeof(IGqVideoEvents).GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = control;
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!(pUnkSink is IGqVideoEvents))
                    throw new InvalidCastException("The sink does not implement IGqVideoEvents.");
                Sinks[pdwCookie = ++lastCookie] = pUnkSink;
            }

            public void Unadvise(int dwCookie)
            {
                if (!Sinks.Remove(dwCookie))
                    throw new COMException("No sink is advised with cookie " + dwCookie + ".", NoConnection);
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                // Throws here, whereas a COM connection point returns an enumerator over the
                // connections advised on it.
                throw new NotImplementedException();
            }
        }
    }
}
