// Stand-in for the data logger device: written from this program's protocol code (CDLProtocol, CDLCommand*, CDLAnswer*, data-file readers); answers over TCP.
// Status bytes (index 1..F) as this device reports them, agreed with the program's readers:
//   1 = 00, 2 = 00 (no errors); 3 = 00 (memory size in blocks, 0 means 512 blocks of 246 bytes = 128 KB);
//   4 = 04 (channel count 4); 5 = 1B (firmware revision 27, so **i1 is read); 6 = 'E' (LCD language letter);
//   7, 8, 9 = 00; A = 00 (memory mode / overflow / AutomaticClearMemory: kept as written, not interpreted);
//   B, C = 00; D = 80 (alarm contact supported); E, F = 00.
// Writes of **s0 set byte 6 only and writes of **s2 set byte A only, as the program sends them.
// Statistical blocks: 'r', digit, 4 hex block, 246 data bytes, 4 hex byte sum of the data, CR (257 bytes).
// The statistical stores hold one record per hour/day from the first to the current (running) period.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LoggerStandIn
{
    public class Logger
    {
        private const int BlockSize = 246;
        private const int BlockCount = 512;

        private class Acc
        {
            public bool On;
            public int N, Lo, Hi, Code;
            public double Sum;
        }

        // Configuration as the program writes it: key = command letter(s) with sub-command/channel, value = fields.
        public readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        public readonly byte[] Status = new byte[16];
        public readonly int[] Counters = new int[4];
        public readonly List<byte> Memory = new List<byte>();
        public readonly object Sync = new object();
        public bool MemoryFull;

        private TimeSpan _Offset;
        private DateTime _Sim;
        private bool _NeedAnchor = true;
        private DateTime _LastMarker = DateTime.MinValue;
        private DateTime? _FirstSaved, _LastSaved, _ReadoutStart;
        private DateTime[] _Next = new DateTime[4], _Last = new DateTime[4], _LastPulse = new DateTime[4];
        private long[] _Phys = new long[4], _K = new long[4], _KStored = new long[4];
        private int[] _Period = new int[4], _Stored = new int[4];
        private int?[] _QMin = new int?[8], _QMax = new int?[8];
        private DateTime[] _QMinT = new DateTime[8], _QMaxT = new DateTime[8];
        private SortedDictionary<DateTime, Acc[]> _Hours = new SortedDictionary<DateTime, Acc[]>(), _Days = new SortedDictionary<DateTime, Acc[]>();
        private Acc[] _HourAcc, _DayAcc;
        private DateTime _HourKey, _DayKey;
        private TcpListener _Listener;
        private TcpClient _Client;
        private Thread _Thread;

        public Logger(string aLoggerID, double aHistoryHours)
        {
            DateTime vNow = DateTime.Now;
            Set("I", "AREA1".PadRight(8) + "SITE1".PadRight(8) + Fix(aLoggerID, 8));
            Set("K", Fix("Logger stand-in", 32));
            Set("i0", "A1B2C3D4");
            Set("i1", "15/03/10");
            Set("G", "C3");
            Set("g0", "1");
            Set("M", vNow.ToString("yyyyMMdd") + vNow.AddYears(1).ToString("yyyyMMdd"));
            Set("P", "0000");
            Set("Y", new string(' ', 24));
            Set("p0", "31");
            Set("p1", "39");
            Set("a0", new string(' ', 64));
            Set("a1", new string(' ', 64));
            Set("a2", "00");
            Set("a5", "00");
            Set("a6", "00");
            for (int c = 0; c < 8; c++)
            {
                bool vPulse = c < 4;
                if (vPulse)
                    Set("g1" + c, c < 2 ? "D" : "A");
                Set("J" + c, Fix(vPulse ? "PULSE" + (c + 1) : "ANALOG" + (c - 3), 8));
                Set("k" + c, Fix("Channel " + (c + 1), 16));
                for (int b = 0; b < 5; b++)
                    Set("m" + c + b, new string(' ', 50));
                Set("O" + c, vPulse ? "        kWh  0.100000" : "0.000000%    100.0000");
                Set("o0" + c, "0000000000002710");
                Set("o1" + c, vPulse ? "kWh  1000e-03" : "%    1000e-03");
                Set("A" + c, vPulse ? "0001" : "010M");
                Set("X" + c, "0005");
                Set("x" + c, "00");
                Set("a3" + c, "00000000" + "00002710" + "0000003C" + "0001");
                Set("a4" + c, "0000");
                Set("a7" + c, "00000000");
            }
            for (int t = 0; t < 4; t++)
                Set("T" + t.ToString("X4"), LcdText("Text " + (3 * t + 1)) + LcdText("Text " + (3 * t + 2)) + LcdText("Text " + (3 * t + 3)));
            Status[4] = 4;
            Status[5] = 27;
            Status[6] = (byte)'E';
            Status[0xD] = 0x80;
            for (int c = 0; c < 4; c++)
                _LastPulse[c] = DateTime.MinValue;
            _Sim = Clock.AddHours(-aHistoryHours);
            _Sim = _Sim.AddTicks(-(_Sim.Ticks % 200000));
            StartPeriods();
            lock (Sync)
                Advance();
        }

        public int Port { get; private set; }

        public string LoggerID
        {
            get { return Get("I").PadRight(24).Substring(16, 8).Trim(); }
        }

        public DateTime Clock
        {
            get
            {
                DateTime vTime = DateTime.Now + _Offset;
                return vTime.AddTicks(-(vTime.Ticks % 200000));
            }
        }

        public void Start(int aPort)
        {
            _Listener = new TcpListener(IPAddress.Loopback, aPort);
            _Listener.Start();
            Port = ((IPEndPoint)_Listener.LocalEndpoint).Port;
            _Thread = new Thread(Serve);
            _Thread.IsBackground = true;
            _Thread.Start();
        }

        public void Stop()
        {
            if (_Listener != null)
                _Listener.Stop();
            TcpClient vClient = _Client;
            if (vClient != null)
                vClient.Close();
            if (_Thread != null)
                _Thread.Join(2000);
            _Listener = null;
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient vClient;
                try
                {
                    vClient = _Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                _Client = vClient;
                try
                {
                    vClient.NoDelay = true;
                    NetworkStream vStream = vClient.GetStream();
                    StringBuilder vLine = new StringBuilder();
                    byte[] vBuffer = new byte[1024];
                    int vCount;
                    while ((vCount = vStream.Read(vBuffer, 0, vBuffer.Length)) > 0)
                    {
                        for (int i = 0; i < vCount; i++)
                        {
                            if (vBuffer[i] != 13)
                            {
                                vLine.Append((char)vBuffer[i]);
                                continue;
                            }
                            string vReply = Process(vLine.ToString());
                            vLine.Length = 0;
                            if (vReply != null)
                            {
                                byte[] vBytes = vReply.Select(ch => (byte)ch).ToArray();
                                vStream.Write(vBytes, 0, vBytes.Length);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    vClient.Close();
                    _Client = null;
                }
            }
        }

        // One request line without its CR; returns the reply with its CR, or null for no reply.
        public string Process(string aLine)
        {
            string vCmd = aLine.TrimStart('*');
            if (vCmd.Length == 0)
                return null;
            lock (Sync)
            {
                Advance();
                if (vCmd[0] == 'j')
                {
                    string vID = vCmd.Substring(1).Trim();
                    if (vID == "" || vID == "00" || (vID == LoggerID && vID != "99"))
                        return "j" + LoggerID + "\r";
                    return null;
                }
                int vKeyLen = Math.Min(KeyLength(vCmd), vCmd.Length);
                string vKey = vCmd.Substring(0, vKeyLen);
                string vValue = vCmd.Substring(vKeyLen);
                string vReply;
                try
                {
                    vReply = Computed(vKey, vValue);
                }
                catch (Exception)
                {
                    vReply = vKey + "Error!";
                }
                if (vReply == null)
                {
                    string vStored;
                    if (vValue.Length > 0)
                    {
                        Settings[vKey] = vValue;
                        if ("GgAoX".IndexOf(vKey[0]) >= 0)
                        {
                            _NeedAnchor = true;
                            Advance();
                        }
                        vReply = vCmd;
                    }
                    else if (Settings.TryGetValue(vKey, out vStored))
                        vReply = vKey + vStored;
                    else
                        vReply = vKey + "Error!";
                }
                return vReply + "\r";
            }
        }

        private static int KeyLength(string aCmd)
        {
            switch (aCmd[0])
            {
                case 'a':
                    return aCmd.Length > 1 && "347".IndexOf(aCmd[1]) >= 0 ? 3 : 2;
                case 'g':
                    return aCmd.Length > 1 && aCmd[1] == '1' ? 3 : 2;
                case 'o':
                case 'm':
                    return 3;
                case 'T':
                case 'R':
                    return 5;
                case 'r':
                    return 6;
                case 'J':
                case 'k':
                case 'O':
                case 'N':
                case 'A':
                case 'X':
                case 'x':
                case 'W':
                case 'Q':
                case 'p':
                case 'd':
                case 's':
                case 'i':
                case 'l':
                    return 2;
                default:
                    return 1;
            }
        }

        private string Computed(string aKey, string aValue)
        {
            int vDigit = aKey.Length > 1 ? aKey[1] - '0' : 0;
            switch (aKey[0])
            {
                case 'S':
                    return "S" + Status[1].ToString("X2") + Status[2].ToString("X2") + Status[3].ToString("X2");
                case 's':
                    if (aValue.Length > 0)
                    {
                        if (vDigit == 0)
                            Status[6] = Convert.ToByte(aValue.Substring(4, 2), 16);
                        else if (vDigit == 2)
                            Status[0xA] = Convert.ToByte(aValue.Substring(0, 2), 16);
                        return aKey + aValue;
                    }
                    return aKey + Status[4 + 3 * vDigit].ToString("X2") + Status[5 + 3 * vDigit].ToString("X2") + Status[6 + 3 * vDigit].ToString("X2");
                case 'F':
                    return "F" + Math.Min(200, (Memory.Count + 1) * 200 / (BlockSize * BlockCount)).ToString("X2");
                case 'N':
                    if (vDigit >= 4)
                        return null;
                    if (aValue.Length > 0)
                    {
                        uint vRaw = Convert.ToUInt32(aValue, 16);
                        Counters[vDigit] = (vRaw & 0x80000000u) != 0 ? -(int)(vRaw & 0x7FFFFFFFu) : (int)vRaw;
                        _NeedAnchor = true;
                        Advance();
                        return aKey + aValue;
                    }
                    return aKey + SignMagnitude(Counters[vDigit]);
                case 'D':
                    if (aValue.Length > 0)
                    {
                        SetClock(DateTime.ParseExact(aValue.Substring(0, 14), "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture));
                        return aKey + aValue;
                    }
                    return "D" + Clock.ToString("yyyyMMddHHmmss");
                case 'd':
                    return aKey + Stamp(SavedTime(vDigit));
                case 'W':
                    if (aKey == "W*")
                    {
                        StringBuilder vAll = new StringBuilder("W*");
                        for (int c = 0; c < 8; c++)
                            vAll.Append(SignMagnitude(ActualValue(c)));
                        return vAll.ToString();
                    }
                    return aKey + SignMagnitude(ActualValue(vDigit));
                case 'Q':
                    return MinActMax(aKey, vDigit, aValue);
                case 'R':
                    return DetailedBlock(aKey);
                case 'r':
                    return StatisticalBlock(aKey);
                case 'L':
                    Delete(-1);
                    return "L";
                case 'l':
                    Delete(vDigit);
                    return aKey;
            }
            return null;
        }

        // ---- measuring: pulses on 'D' channels, an analog sine on 'A' channels, stored as data events ----

        private bool Active
        {
            get { return Get("g0") == "1"; }
        }

        private char Mode(int aChannel)
        {
            string vMode = Get("g1" + aChannel);
            return vMode.Length > 0 ? vMode[0] : ' ';
        }

        private int Code(int aChannel)
        {
            return Mode(aChannel) == 'A' ? aChannel + 4 : aChannel;
        }

        private bool Running(int aChannel)
        {
            char vMode = Mode(aChannel);
            if (!Active || (vMode != 'D' && vMode != 'A'))
                return false;
            return (Hex(Get("G"), 0) & (1 << Code(aChannel))) != 0;
        }

        private int Predivider(int aChannel)
        {
            int vValue;
            return int.TryParse(Get("A" + aChannel), out vValue) && vValue > 0 ? vValue : 1;
        }

        private TimeSpan SamplingInterval(int aChannel)
        {
            string vText = Get("A" + (aChannel + 4));
            int vTenths;
            if (vText.Length < 4 || !int.TryParse(vText.Substring(0, 3), out vTenths))
                vTenths = 600;
            double vMs = vTenths * 100.0 * (vText.Length < 4 ? 1 : vText[3] == 'H' ? 3600 : vText[3] == 'M' ? 60 : 1);
            return TimeSpan.FromMilliseconds(Math.Max(100, vMs));
        }

        private TimeSpan PulseInterval(int aChannel, DateTime aTime)
        {
            double vSeconds = (aTime - new DateTime(2000, 1, 1)).TotalSeconds;
            double vMs = (10000 + 20000 * aChannel) * (1 + 0.5 * Math.Sin(2 * Math.PI * vSeconds / 1200));
            return TimeSpan.FromMilliseconds(Math.Max(20, Math.Round(vMs / 20) * 20));
        }

        private int Raw(int aChannel, DateTime aTime)
        {
            string vScale = Get("o0" + (aChannel + 4));
            int vZero = Hex(vScale.Length >= 8 ? vScale.Substring(0, 8) : "", 0);
            int vFull = Hex(vScale.Length >= 16 ? vScale.Substring(8, 8) : "", 10000);
            double vSeconds = (aTime - new DateTime(2000, 1, 1)).TotalSeconds;
            return (int)Math.Round(vZero + ((double)vFull - vZero) * (0.5 + 0.4 * Math.Sin(2 * Math.PI * vSeconds / (1800 * (aChannel + 1)) + aChannel)));
        }

        private void Advance()
        {
            DateTime vTarget = Clock;
            if (_NeedAnchor)
                Anchor();
            while (true)
            {
                DateTime vNext = new DateTime(_Sim.Year, _Sim.Month, _Sim.Day, _Sim.Hour, 0, 0).AddHours(1);
                int vChannel = -1;
                for (int c = 0; c < 4; c++)
                {
                    if (_Next[c] < vNext)
                    {
                        vNext = _Next[c];
                        vChannel = c;
                    }
                }
                if (vNext > vTarget)
                    break;
                _Sim = vNext;
                if (vChannel < 0)
                    NewHour();
                else if (Mode(vChannel) == 'D')
                    Pulse(vChannel);
                else
                    Sample(vChannel);
            }
            if (vTarget > _Sim)
                _Sim = vTarget;
        }

        private void Anchor()
        {
            _NeedAnchor = false;
            bool vAny = false;
            for (int c = 0; c < 4; c++)
            {
                _Next[c] = DateTime.MaxValue;
                if (!Running(c))
                    continue;
                vAny = true;
                _HourAcc[c].On = _DayAcc[c].On = true;
                _HourAcc[c].Code = _DayAcc[c].Code = Code(c);
                _Last[c] = _Sim;
                _K[c] = _KStored[c] = 0;
                _Next[c] = _Sim + (Mode(c) == 'D' ? PulseInterval(c, _Sim) : SamplingInterval(c));
            }
            if (!vAny)
                return;
            for (int c = 0; c < 4; c++)
            {
                if (!Running(c))
                    continue;
                if (Mode(c) == 'D')
                    PutAbsolute(c, Counters[c]);
                else
                {
                    _Stored[c] = Raw(c, _Sim);
                    Statistic(c, _Stored[c]);
                    PutAbsolute(c + 4, _Stored[c]);
                }
            }
        }

        private void Pulse(int aChannel)
        {
            _Next[aChannel] = _Sim + PulseInterval(aChannel, _Sim);
            if (++_Phys[aChannel] % Predivider(aChannel) != 0)
                return;
            Counters[aChannel]++;
            if (_LastPulse[aChannel] != DateTime.MinValue)
            {
                _Period[aChannel] = Ticks20(_Sim - _LastPulse[aChannel]);
                Statistic(aChannel, _Period[aChannel]);
                Held(aChannel, _Period[aChannel], _LastPulse[aChannel]);
            }
            _LastPulse[aChannel] = _Sim;
            long vTicks = Ticks20(_Sim - _Last[aChannel]);
            _Last[aChannel] = _Sim;
            byte vFirst = (byte)(aChannel << 1);
            if (vTicks < 1024)
                Put((byte)(0xC0 | aChannel << 3 | (int)(vTicks >> 8)), (byte)vTicks);
            else if (vTicks < 0x10000)
                Put((byte)(0xB0 | vFirst), (byte)(vTicks >> 8), (byte)vTicks);
            else if (vTicks < 0x1000000)
                Put((byte)(0xA0 | vFirst), (byte)(vTicks >> 16), (byte)(vTicks >> 8), (byte)vTicks);
            else
                PutAbsolute(aChannel, Counters[aChannel]);
        }

        private void Sample(int aChannel)
        {
            _Next[aChannel] = _Sim + SamplingInterval(aChannel);
            _K[aChannel]++;
            int vRaw = Raw(aChannel, _Sim);
            Statistic(aChannel, vRaw);
            int vDelta = vRaw - _Stored[aChannel];
            int vThreshold = Hex(Get("X" + (aChannel + 4)), 0);
            if (vDelta == 0 || Math.Abs(vDelta) < vThreshold)
                return;
            long vTicks = _K[aChannel] - _KStored[aChannel];
            _KStored[aChannel] = _K[aChannel];
            Held(aChannel, _Stored[aChannel], _Last[aChannel]);
            _Last[aChannel] = _Sim;
            _Stored[aChannel] = vRaw;
            int n = Math.Abs(vDelta) - vThreshold;
            int vFirst = (aChannel + 4) << 1 | (vDelta < 0 ? 1 : 0);
            if (n < 16 && vTicks < 16)
                Put((byte)(0x50 | vFirst), (byte)(n << 4 | (int)vTicks));
            else if (n < 4096 && vTicks < 16)
                Put((byte)(0x30 | vFirst), (byte)(n >> 4), (byte)((n & 15) << 4 | (int)vTicks));
            else if (n < 4096 && vTicks < 4096)
                Put((byte)(0x20 | vFirst), (byte)(n >> 4), (byte)((n & 15) << 4 | (int)(vTicks >> 8)), (byte)vTicks);
            else if (vTicks < 16)
                Put(0x1C, (byte)((aChannel + 4) << 5 | (vDelta < 0 ? 0x10 : 0) | (n >> 28 & 15)), (byte)(n >> 20), (byte)(n >> 12), (byte)(n >> 4), (byte)((n & 15) << 4 | (int)vTicks));
            else
                PutAbsolute(aChannel + 4, vRaw);
        }

        private static int Ticks20(TimeSpan aSpan)
        {
            return (int)Math.Round(aSpan.TotalMilliseconds / 20);
        }

        // Absolute value (Ticks 0): stamped with the day and time written just before it.
        private void PutAbsolute(int aCode, int aValue)
        {
            if (_LastMarker != _Sim)
                Marker(_Sim);
            uint v = (uint)Math.Abs((long)aValue);
            Put((byte)(0x60 | aCode << 1 | (aValue < 0 ? 1 : 0)), (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
        }

        private void Marker(DateTime aTime)
        {
            _LastMarker = aTime;
            Put(1, (byte)(aTime.Year / 100), (byte)(aTime.Year % 100), (byte)aTime.Month, (byte)aTime.Day, 0, 0, 0, 0, 0, 0);
            Put(2, (byte)aTime.Hour, (byte)aTime.Minute, (byte)aTime.Second, (byte)(aTime.Millisecond / 20));
        }

        // Appends one item. A block must not end in 0x0F followed by zeros unless it is the last one
        // (the program would take it as the end), so a one-byte unknown item (0x10) is put before it then.
        private void Put(params byte[] aItem)
        {
            if (MemoryFull || Memory.Count + aItem.Length + 2 > BlockSize * BlockCount)
            {
                MemoryFull = true;
                return;
            }
            while (LooksLikeEnd(aItem))
                Memory.Add(0x10);
            Memory.AddRange(aItem);
            if (_FirstSaved == null)
                _FirstSaved = _Sim;
            _LastSaved = _Sim;
        }

        private bool LooksLikeEnd(byte[] aItem)
        {
            int vStart = Memory.Count;
            for (int vEnd = (vStart / BlockSize + 1) * BlockSize; vEnd <= vStart + aItem.Length; vEnd += BlockSize)
            {
                for (int i = vEnd - 1; i >= vEnd - BlockSize; i--)
                {
                    byte b = i >= vStart ? aItem[i - vStart] : Memory[i];
                    if (b == 0x0F)
                        return true;
                    if (b != 0)
                        break;
                }
            }
            return false;
        }

        // ---- statistics: minimum / average / maximum per channel and hour or day ----

        private Acc[] NewAccs()
        {
            Acc[] vAccs = new Acc[4];
            for (int c = 0; c < 4; c++)
                vAccs[c] = new Acc { On = Running(c), Code = Code(c) };
            return vAccs;
        }

        private void StartPeriods()
        {
            _HourAcc = NewAccs();
            _DayAcc = NewAccs();
            _HourKey = new DateTime(_Sim.Year, _Sim.Month, _Sim.Day, _Sim.Hour, 0, 0);
            _DayKey = _Sim.Date;
        }

        private void NewHour()
        {
            if (_HourAcc.Any(a => a.On))
                _Hours[_HourKey] = _HourAcc;
            _HourAcc = NewAccs();
            _HourKey = _Sim;
            if (_Sim.Hour != 0)
                return;
            if (_DayAcc.Any(a => a.On))
                _Days[_DayKey] = _DayAcc;
            _DayAcc = NewAccs();
            _DayKey = _Sim;
            if (_FirstSaved != null && Enumerable.Range(0, 4).Any(Running))
                Marker(_Sim);
        }

        // The value held over [aFrom, now] goes into each hour and day it overlaps, as the program's
        // DataFileStatisticalCreator takes the detailed data: pulse channels the interval of one counted
        // pulse in 20 ms units (min value = longest interval), a share of the pulse by the overlap;
        // analog channels the stored raw value, weighted by the milliseconds of the overlap. A period
        // that begins now takes nothing of it.
        private void Held(int aChannel, int aValue, DateTime aFrom)
        {
            bool vPulse = Mode(aChannel) == 'D';
            foreach (bool vDaily in new[] { false, true })
            {
                foreach (KeyValuePair<DateTime, Acc[]> p in Store(vDaily).Reverse())
                {
                    DateTime vEnd = vDaily ? p.Key.AddDays(1) : p.Key.AddHours(1);
                    if (vEnd <= aFrom)
                        break;
                    if (p.Key >= _Sim)
                        continue;
                    Acc a = p.Value[aChannel];
                    a.On = true;
                    a.Code = Code(aChannel);
                    if (a.N++ == 0)
                        a.Lo = a.Hi = aValue;
                    a.Lo = vPulse ? Math.Max(a.Lo, aValue) : Math.Min(a.Lo, aValue);
                    a.Hi = vPulse ? Math.Min(a.Hi, aValue) : Math.Max(a.Hi, aValue);
                    double vMs = ((vEnd < _Sim ? vEnd : _Sim) - (p.Key > aFrom ? p.Key : aFrom)).TotalMilliseconds;
                    a.Sum += vPulse ? vMs / (_Sim - aFrom).TotalMilliseconds : vMs * aValue;
                }
            }
        }

        // The running minimum and maximum with their times: pulse channels the interval between
        // counted pulses, analog channels each raw sample.
        private void Statistic(int aChannel, int aValue)
        {
            bool vPulse = Mode(aChannel) == 'D';
            int vCode = Code(aChannel);
            if (_QMin[vCode] == null || (vPulse ? aValue > _QMin[vCode] : aValue < _QMin[vCode]))
            {
                _QMin[vCode] = aValue;
                _QMinT[vCode] = _Sim;
            }
            if (_QMax[vCode] == null || (vPulse ? aValue < _QMax[vCode] : aValue > _QMax[vCode]))
            {
                _QMax[vCode] = aValue;
                _QMaxT[vCode] = _Sim;
            }
        }

        private SortedDictionary<DateTime, Acc[]> Store(bool aDaily)
        {
            SortedDictionary<DateTime, Acc[]> vStore = new SortedDictionary<DateTime, Acc[]>(aDaily ? _Days : _Hours);
            Acc[] vRunning = aDaily ? _DayAcc : _HourAcc;
            if (vRunning.Any(a => a.On))
                vStore[aDaily ? _DayKey : _HourKey] = vRunning;
            return vStore;
        }

        private List<byte> StatisticalStream(bool aDaily)
        {
            SortedDictionary<DateTime, Acc[]> vStore = Store(aDaily);
            List<byte> vStream = new List<byte>();
            if (vStore.Count > 0)
            {
                DateTime vLast = vStore.Keys.Last();
                for (DateTime t = vStore.Keys.First(); t <= vLast; t = aDaily ? t.AddDays(1) : t.AddHours(1))
                {
                    Acc[] vRecord;
                    vStore.TryGetValue(t, out vRecord);
                    for (int c = 0; c < 4; c++)
                    {
                        Acc a = vRecord == null ? null : vRecord[c];
                        if (a != null && a.On)
                        {
                            // The average over the whole period: for pulses the mean interval.
                            double vPeriodMs = aDaily ? 86400000.0 : 3600000.0;
                            int vAvg = Mode(c) != 'D' ? (int)Math.Round(a.Sum / vPeriodMs) : a.Sum > 0 ? (int)Math.Min(int.MaxValue, Math.Round(vPeriodMs / 20 / a.Sum)) : 0;
                            foreach (int v in new int[] { a.Lo, vAvg, a.Hi })
                            {
                                uint m = (uint)Math.Abs((long)v);
                                vStream.AddRange(new byte[] { (byte)(0x60 | a.Code << 1 | (v < 0 ? 1 : 0)), (byte)(m >> 24), (byte)(m >> 16), (byte)(m >> 8), (byte)m });
                            }
                        }
                        else
                        {
                            for (int i = 0; i < 3; i++)
                                vStream.AddRange(new byte[] { (byte)(0x70 | Code(c) << 1), 0, 0, 0, 0 });
                        }
                    }
                }
            }
            vStream.Add(0x0F);
            return vStream;
        }

        private DateTime? SavedTime(int aRequest)
        {
            switch (aRequest)
            {
                case 0:
                    return _FirstSaved;
                case 1:
                    return _LastSaved;
                case 2:
                    return _ReadoutStart ?? _FirstSaved;
            }
            SortedDictionary<DateTime, Acc[]> vStore = Store(aRequest >= 5);
            if (vStore.Count == 0)
                return null;
            return aRequest % 2 == 1 ? vStore.Keys.First() : vStore.Keys.Last();
        }

        // ---- replies built from the state ----

        private string DetailedBlock(string aKey)
        {
            int vBlock = Convert.ToInt32(aKey.Substring(1), 16);
            if (vBlock == 0)
                _ReadoutStart = Clock;
            List<byte> vStream = new List<byte>(Memory);
            vStream.Add(0x0F);
            return aKey + Block(vStream, vBlock);
        }

        private string StatisticalBlock(string aKey)
        {
            return aKey + Block(StatisticalStream(aKey[1] == '1'), Convert.ToInt32(aKey.Substring(2), 16));
        }

        private static string Block(List<byte> aStream, int aBlock)
        {
            StringBuilder vText = new StringBuilder();
            int vSum = 0;
            for (int i = aBlock * BlockSize; i < (aBlock + 1) * BlockSize; i++)
            {
                byte b = i < aStream.Count ? aStream[i] : (byte)0;
                vSum += b;
                vText.Append((char)b);
            }
            return vText.Append(vSum.ToString("X4")).ToString();
        }

        private int ActualValue(int aCode)
        {
            int c = aCode % 4;
            if (aCode < 4)
            {
                if (Mode(c) != 'D')
                    return 0;
                if (_LastPulse[c] == DateTime.MinValue)
                    return 0xFFFFFF;
                return Math.Min(0xFFFFFF, Math.Max(_Period[c], Ticks20(Clock - _LastPulse[c])));
            }
            return Mode(c) == 'A' ? Raw(c, Clock) : 0;
        }

        private string MinActMax(string aKey, int aCode, string aValue)
        {
            if (aValue.Length > 0)
            {
                if (aValue[0] != '>')
                    _QMin[aCode] = null;
                if (aValue[0] != '<')
                    _QMax[aCode] = null;
                return aKey + aValue;
            }
            int vAct = ActualValue(aCode);
            string vUnit = Get("O" + aCode).PadRight(21).Substring(8, 5);
            return aKey + (_QMin[aCode] ?? vAct).ToString("X8") + (_QMin[aCode] == null ? Clock : _QMinT[aCode]).ToString("yyyyMMddHHmmss")
                + (_QMax[aCode] ?? vAct).ToString("X8") + (_QMax[aCode] == null ? Clock : _QMaxT[aCode]).ToString("yyyyMMddHHmmss")
                + vAct.ToString("X8") + vUnit;
        }

        // aStore -1 everything, 0 detailed, 1 hourly, 2 daily; measuring goes on.
        private void Delete(int aStore)
        {
            if (aStore <= 0)
            {
                Memory.Clear();
                MemoryFull = false;
                _FirstSaved = _LastSaved = _ReadoutStart = null;
                _LastMarker = DateTime.MinValue;
                _NeedAnchor = true;
            }
            if (aStore < 0 || aStore == 1)
            {
                _Hours.Clear();
                _HourAcc = NewAccs();
                _HourKey = new DateTime(_Sim.Year, _Sim.Month, _Sim.Day, _Sim.Hour, 0, 0);
            }
            if (aStore < 0 || aStore == 2)
            {
                _Days.Clear();
                _DayAcc = NewAccs();
                _DayKey = _Sim.Date;
            }
            if (aStore < 0)
            {
                _QMin = new int?[8];
                _QMax = new int?[8];
            }
            Advance();
        }

        // A clock set starts new absolute values; statistics restart when the hour changes.
        private void SetClock(DateTime aTime)
        {
            DateTime vOld = _Sim;
            _Offset = aTime - DateTime.Now;
            _Sim = Clock;
            for (int c = 0; c < 4; c++)
            {
                if (_LastPulse[c] != DateTime.MinValue)
                    _LastPulse[c] += _Sim - vOld;
            }
            if (vOld.Date != _Sim.Date || vOld.Hour != _Sim.Hour)
            {
                _Hours.Clear();
                _Days.Clear();
                StartPeriods();
            }
            _NeedAnchor = true;
            Advance();
        }

        // ---- small helpers ----

        private void Set(string aKey, string aValue)
        {
            Settings[aKey] = aValue;
        }

        private string Get(string aKey)
        {
            string vValue;
            return Settings.TryGetValue(aKey, out vValue) ? vValue : "";
        }

        private static int Hex(string aText, int aDefault)
        {
            try
            {
                return Convert.ToInt32(aText.Trim(), 16);
            }
            catch (Exception)
            {
                return aDefault;
            }
        }

        private static string Fix(string aText, int aLength)
        {
            return aText.PadRight(aLength).Substring(0, aLength);
        }

        private static string LcdText(string aText)
        {
            return aText.PadRight(17, '\0').Substring(0, 17);
        }

        private static string Stamp(DateTime? aTime)
        {
            return aTime == null ? new string(' ', 14) : aTime.Value.ToString("yyyyMMddHHmmss");
        }

        private static string SignMagnitude(int aValue)
        {
            return aValue < 0 ? ((uint)(-(long)aValue) | 0x80000000u).ToString("X8") : aValue.ToString("X8");
        }
    }

    public static class Program
    {
        // LoggerStandIn <port> [logger ID] [hours of measured history]
        public static void Main(string[] args)
        {
            int vPort = args.Length > 0 ? int.Parse(args[0]) : 5555;
            Logger vLogger = new Logger(args.Length > 1 ? args[1] : "LOGGER01", args.Length > 2 ? double.Parse(args[2], System.Globalization.CultureInfo.InvariantCulture) : 2);
            vLogger.Start(vPort);
            Console.WriteLine("Logger stand-in '" + vLogger.LoggerID + "' listening on 127.0.0.1:" + vLogger.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
