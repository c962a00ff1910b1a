// Sensor stand-in (no sensor is attached to these machines): the state of one simulated
// temperature/humidity(/pressure) data logger and its answers to the program's requests. A public
// library class: the tests reference this project to build replies and HID reports from it.
//
// Readings come from the stand-in's own clock: temperature, humidity and (model 266) pressure are
// slow waves sampled every sensor period; the battery runs down slowly; an archive record is
// logged every archive period (records missed while nobody asked are logged when the next request
// comes). Every write command is applied to this state, so the next read shows it.
//
// Replies: poll -> 0x80 telemetry (S=46); 0x04 (sets the clock) -> 0x84 registers (S=46);
// 0x03 -> 0x83 calibration (S=289); 0x30..0x33 -> 0xB0..0xB3 calibration parts (S=37);
// 0x0D -> 0x8D archive (records from the requested index); any other code -> code|0x80 with an
// empty payload (0x05 -> 0x85, after which the program sends 0x06).
//
// Payload layouts of the write commands (TransmitPacket, Form1.Transmit.cs; each single value is
// Marshal.SizeOf(field) bytes of BitConverter.GetBytes(field), little-endian). Integer values are
// read from however many bytes arrive, so a wider field on the program side still works:
//   0x04 clock          6 x u8: UTC year-2000, month, day, hour, minute, second
//   0x05 coefficients   9 temperature then 9 humidity coefficients, f64 each = 144 bytes
//                       (72 bytes = 18 x f32 is accepted too)
//   0x06 points         9 temperature then 9 humidity calibration points, same
//   0x07/0x08           temperatureMax / temperatureMin, s8 degC
//   0x09/0x0A           humidityMax / humidityMin, s8 %RH
//   0x0B                isCalibration, u8: bit0 temperature, bit1 humidity
//   0x0C                period (sensor period), u16 s
//   0x0D archive read   flashAddress, u16 index of the first record wanted
//   0x0E archive delete no payload (Command.archiveRemove)
//   0x0F                logPeriod (archive period), u16 s
//   0x10                isColdChain, u8 0..11: cold-chain type, 0 = off
//   0x11                pendingTimeOut, u16: delayed start, in seconds here
//   0x12 inspection     no payload: logs a record now with status bit 0x8000
//   0x13                menu, u64 mask
//   0x14                periodSDLogging, u16 min
//   0x15                mode, u8 0..2
//   0x16                timeZone, s8 hours
//   0x17/0x18           pressureMax / pressureMin, s8 in 10 hPa
//   0x19                periphery, u8: bit0 BLE, bit1 SD, bit2/bit3 indications
//   0x20                isLocked, u8 0/1
//   0x21                ignoreLimits, u8: bit0 T, bit1 H, bit2 P (1 = no control)
//   0xF0                baudrate, any width: acknowledged only (a pty has no rate)
//   0xFB                levelBOR, u8 8..12
//   0xFF reset          password, u16 (0xAA55 from the program; any value resets)
// A cold chain: 0x10 n>0 starts a trip of type n at once (and remembers n); 0x11 T ends a running
// trip and marks "delayed start" (status 0x4000) for T seconds, after which a trip of the
// remembered type (11 until one is set) starts. The program keeps only trips that a delayed-start
// record precedes (Form1.Archive.cs backgroundProcessingArchive).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SensorStandIn;

public class Sensor
{
    public ulong SerialNumber;
    public ulong FactoryNumber;
    public int Model => (int)(FactoryNumber / 1000000000UL);
    public bool HasPressure => Model == 266;
    public string SwVersion = "2.1.7", HwVersion = "6.3";

    // Registers (restored by the reset command 0xFF).
    public sbyte TemperatureMax, TemperatureMin, HumidityMax, HumidityMin, PressureMax, PressureMin;
    public ushort SensorPeriod, ArchivePeriod, SdPeriod;
    public byte LevelBor, ColdChainType, IsLocked, IgnoreLimits, Mode, Periphery, IsCalibration, StartType;
    public sbyte TimeZone;
    public ulong Menu;
    public double[] TemperaturePoints, TemperatureCoefficients, HumidityPoints, HumidityCoefficients;

    /// <summary>Archive records, 16 bytes each as the 0x8D reply carries them, oldest first.</summary>
    public readonly List<byte[]> Archive = new List<byte[]>();
    /// <summary>Most records per 0x8D reply: 16 on the serial line, 2 fit a HID report.</summary>
    public int ArchiveRecordsPerReply = 16;

    TimeSpan clockOffset;                    // device clock - real UTC
    readonly DateTime started = DateTime.UtcNow;
    DateTime nextLog;                        // real UTC time of the next archive record
    DateTime? pendingUntil;                  // real UTC time at which a delayed start ends
    bool inspectionMark;
    int tripNumber;

    public Sensor(ulong serialNumber, ulong factoryNumber, int archivedReadings)
    {
        SerialNumber = serialNumber;
        FactoryNumber = factoryNumber;
        Defaults();
        nextLog = started.AddSeconds(ArchivePeriod);
        Seed(archivedReadings);
    }

    public void Defaults()
    {
        TemperatureMax = 25; TemperatureMin = 15; HumidityMax = 60; HumidityMin = 30;
        PressureMax = 105; PressureMin = 95;
        SensorPeriod = 10; ArchivePeriod = 60; SdPeriod = 0;
        LevelBor = 9; ColdChainType = 0; IsLocked = 0; IgnoreLimits = 0; Mode = 0; Periphery = 0;
        IsCalibration = 3; StartType = 11; TimeZone = 3; Menu = 0;
        pendingUntil = null;
        TemperaturePoints = new double[] { -40, -25, -10, 5, 20, 35, 50, 65, 80 };
        TemperatureCoefficients = new double[] { -0.55, -0.3, -0.29, -0.24, -0.17, 0.17, 0.2, 0.25, 0.3 };
        HumidityPoints = new double[] { 10, 20, 30, 40, 50, 60, 70, 80, 90 };
        HumidityCoefficients = new double[] { 0.5, 0.4, 0.3, 0.2, 0.1, -0.1, -0.2, -0.3, -0.4 };
    }

    public int DeviceTime => (int)new DateTimeOffset(DateTime.UtcNow + clockOffset).ToUnixTimeSeconds();
    public double Voltage => Math.Max(3.0, 3.58 - 0.02 * (DateTime.UtcNow - started).TotalHours);
    public byte Percent => (byte)Math.Round(Math.Min(100, (Voltage - 3.0) / 0.6 * 100));

    // ---- readings: slow waves of the device time (deterministic, so a sample is the same
    // whichever request asks for it) ----
    static double Wave(long t, double period, double phase) => Math.Sin(2 * Math.PI * t / period + phase);
    public static double RoomTemperature(long t) => 21 + 5 * Wave(t, 1200, 0) + 0.05 * Wave(t, 7.3, 0);
    public static double RoomHumidity(long t) => 45 + 12 * Wave(t, 1800, 1) + 0.1 * Wave(t, 5.3, 0);
    public static double PressureAt(long t) => 1013 + 4 * Wave(t, 3600, 2);

    /// <summary>The temperature band of a cold-chain type (as ColdChain.limits / regName).</summary>
    (double min, double max) TripRange(int type) => type switch
    {
        1 or 5 => (2, 8), 2 => (2, 30), 3 => (2, 25), 4 => (2, 15), 6 => (8, 25), 8 => (8, 15),
        7 => (15, 25), 9 => (-18, -5), 10 => (-25, -18), _ => (TemperatureMin, TemperatureMax),
    };

    /// <summary>During a trip the sensor sits in the trip's climate, otherwise in the room.</summary>
    double TemperatureAt(long t, int type)
    {
        if (type == 0) return RoomTemperature(t);
        var (min, max) = TripRange(type);
        return (min + max) / 2 + 0.35 * (max - min) * Wave(t, 900, 0) + 0.05 * Wave(t, 7.3, 0);
    }

    ushort StatusTH(double t, double h, sbyte tMax, sbyte tMin, sbyte hMax, sbyte hMin, bool pending, bool trip)
    {
        int status = 0;
        if ((IgnoreLimits & 1) == 0) status |= t > tMax ? 0x40 : t < tMin ? 0x80 : 0;
        if ((IgnoreLimits & 2) == 0) status |= h > hMax ? 0x200 : h < hMin ? 0x400 : 0;
        if (pending) status |= 0x4000;                     // delayed start
        if (trip) status |= 0x2000;                        // cold chain running: "отключить" shown
        return (ushort)status;
    }

    ushort StatusP(double p)
    {
        if (!HasPressure) return 0x0001;                   // no pressure sensor: "no data"
        if ((IgnoreLimits & 4) != 0) return 0;
        return (ushort)(p > PressureMax * 10 ? 0x02 : p < PressureMin * 10 ? 0x04 : 0);
    }

    // ---- the archive ----
    void AddRecord(int t, double temp, double hum, double p, ushort status, int type,
                   sbyte tMax, sbyte tMin, sbyte hMax, sbyte hMin)
    {
        byte battery = (byte)(Percent / 10 << 4);          // low nibble: event code 0
        byte typeNumber = (byte)(type & 0x0F | (tripNumber & 7) << 4);
        Archive.Add(Record(t, (short)Math.Round(temp * 100), (short)Math.Round(hum * 100), status,
                           battery, typeNumber, tMax, tMin, hMax, hMin));
        if (HasPressure)                                   // model 266: pressure record follows, bit 7 set
            Archive.Add(Record(t, (short)Math.Round(temp * 100), (short)Math.Round(p * 10), StatusP(p),
                               battery, (byte)(typeNumber | 0x80), tMax, tMin, PressureMax, PressureMin));
        while (Archive.Count > ushort.MaxValue) Archive.RemoveAt(0);   // the count goes out as u16
    }

    static byte[] Record(int t, short a, short b, ushort status, byte codePercent, byte typeNumber,
                         sbyte max1, sbyte min1, sbyte max2, sbyte min2)
    {
        var w = new Writer();
        w.Write(t); w.Write(a); w.Write(b); w.Write(status); w.Write(codePercent); w.Write(typeNumber);
        w.Write(max1); w.Write(min1); w.Write(max2); w.Write(min2);
        return w.Bytes;
    }

    void LogReading(int t, bool pending)
    {
        int type = pending ? 0 : ColdChainType;
        double temp = TemperatureAt(t, type), hum = RoomHumidity(t);
        var status = StatusTH(temp, hum, TemperatureMax, TemperatureMin, HumidityMax, HumidityMin, pending, type > 0);
        if (inspectionMark) status |= 0x8000;
        inspectionMark = false;
        AddRecord(t, temp, hum, PressureAt(t), status, type, TemperatureMax, TemperatureMin, HumidityMax, HumidityMin);
    }

    /// <summary>
    /// The archive held at start: cycles of 40 readings, newest first: 8 idle (one above the
    /// temperature limit), a 24-reading trip (types 11, 5, 1, 7 in turn; its limits are the trip's
    /// band; one inspection mark; every trip but the type-11 ones leaves its band: two readings
    /// above it, one below), 3 delayed-start readings, 5 idle (one above the humidity limit).
    /// The newest trip (type 11) is still running: it takes the 8 newest readings too, and the
    /// sensor goes on logging it. Only the oldest trip may be cut.
    /// </summary>
    void Seed(int readings)
    {
        int now = DeviceTime;
        int[] types = { 11, 5, 1, 7 };
        for (int pos = readings - 1; pos >= 0; pos--)
        {
            int t = now - pos * ArchivePeriod, cyclePos = pos % 40;
            tripNumber = pos / 40;
            bool trip = cyclePos >= 8 && cyclePos < 32 || pos < 8, pending = cyclePos >= 32 && cyclePos < 35;
            int type = trip ? types[tripNumber % types.Length] : 0;
            var (min, max) = trip ? TripRange(type) : (TemperatureMin, TemperatureMax);
            sbyte tMax = (sbyte)Math.Round(max), tMin = (sbyte)Math.Round(min);
            double temp = TemperatureAt(t, type), hum = RoomHumidity(t);
            bool excursions = type != 11;
            if (cyclePos == 3 && !trip || excursions && (cyclePos == 12 || cyclePos == 13)) temp = tMax + 1.5;
            if (excursions && cyclePos == 20) temp = tMin - 1.5;
            if (cyclePos == 37) hum = HumidityMax + 5;
            var status = StatusTH(temp, hum, tMax, tMin, HumidityMax, HumidityMin, pending, trip);
            if (cyclePos == 30) status |= 0x8000;
            AddRecord(t, temp, hum, PressureAt(t), status, type, tMax, tMin, HumidityMax, HumidityMin);
        }
        tripNumber = readings / 40 + 1;
        if (readings > 0) { ColdChainType = (byte)types[0]; tripNumber = 0; }
    }

    /// <summary>Logs what fell due since the last request and ends a delayed start that is over.</summary>
    public void Update()
    {
        var now = DateTime.UtcNow;
        while (nextLog <= now)
        {
            if (pendingUntil <= nextLog) EndDelayedStart();
            LogReading((int)new DateTimeOffset(nextLog + clockOffset).ToUnixTimeSeconds(), pendingUntil != null);
            nextLog = nextLog.AddSeconds(ArchivePeriod);
        }
        if (pendingUntil <= now) EndDelayedStart();
    }

    void EndDelayedStart()
    {
        pendingUntil = null;
        ColdChainType = StartType;
        tripNumber++;
    }

    // ---- replies ----
    public byte[] Frame(byte code, byte[] payload) => SensorFrames.Response(SerialNumber, code, payload);

    /// <summary>The reply frame to one request; code 0 is the poll.</summary>
    public byte[] Respond(byte code, byte[] payload)
    {
        payload ??= new byte[0];
        Update();
        switch (code)
        {
            case 0x00: return Frame(0x80, Telemetry());
            case 0x04: SetClock(payload); return Frame(0x84, Registers());
            case 0x03: return Frame(0x83, Calibration());
            case 0x30: case 0x31: case 0x32: case 0x33: return Frame((byte)(code | 0x80), CalibrationPart(code - 0x30));
            case 0x0D: return Frame(0x8D, ArchivePart((int)Unsigned(payload)));
            default: Apply(code, payload); return Frame((byte)(code | 0x80), new byte[0]);
        }
    }

    void SetClock(byte[] payload)
    {
        if (payload.Length < 6) return;
        try { clockOffset = new DateTime(2000 + payload[0], payload[1], payload[2], payload[3], payload[4], payload[5], DateTimeKind.Utc) - DateTime.UtcNow; }
        catch (ArgumentException) { }                      // not a date: the clock keeps running
    }

    void Apply(byte code, byte[] payload)
    {
        if (code == 0x0E) { Archive.Clear(); return; }
        if (code == 0x12) { inspectionMark = true; LogReading(DeviceTime, pendingUntil != null); return; }
        if (payload.Length == 0) return;
        switch (code)
        {
            case 0x05: ReadPairs(payload, TemperatureCoefficients, HumidityCoefficients); break;
            case 0x06: ReadPairs(payload, TemperaturePoints, HumidityPoints); break;
            case 0x07: TemperatureMax = (sbyte)payload[0]; break;
            case 0x08: TemperatureMin = (sbyte)payload[0]; break;
            case 0x09: HumidityMax = (sbyte)payload[0]; break;
            case 0x0A: HumidityMin = (sbyte)payload[0]; break;
            case 0x0B: IsCalibration = payload[0]; break;
            case 0x0C: SensorPeriod = (ushort)Math.Max(1, Unsigned(payload)); break;
            case 0x0F:
                ArchivePeriod = (ushort)Math.Max(1, Unsigned(payload));
                nextLog = DateTime.UtcNow.AddSeconds(ArchivePeriod);
                break;
            case 0x10:
                if (payload[0] == 0) { ColdChainType = 0; pendingUntil = null; break; }
                StartType = payload[0];
                if (pendingUntil == null && ColdChainType != payload[0]) { ColdChainType = payload[0]; tripNumber++; }
                break;
            case 0x11:
                ColdChainType = 0;
                pendingUntil = DateTime.UtcNow.AddSeconds(Math.Max(1, Unsigned(payload)));
                LogReading(DeviceTime, true);              // the delayed-start mark is in the archive at once
                break;
            case 0x13: Menu = Unsigned(payload); break;
            case 0x14: SdPeriod = (ushort)Unsigned(payload); break;
            case 0x15: Mode = payload[0]; break;
            case 0x16: TimeZone = (sbyte)payload[0]; break;
            case 0x17: PressureMax = (sbyte)payload[0]; break;
            case 0x18: PressureMin = (sbyte)payload[0]; break;
            case 0x19: Periphery = payload[0]; break;
            case 0x20: IsLocked = payload[0]; break;
            case 0x21: IgnoreLimits = payload[0]; break;
            case 0xFB: LevelBor = payload[0]; break;
            case 0xFF: Defaults(); nextLog = DateTime.UtcNow.AddSeconds(ArchivePeriod); break;
        }
    }

    /// <summary>Little-endian unsigned value of all the payload's bytes (up to 8).</summary>
    static ulong Unsigned(byte[] payload)
    {
        ulong value = 0;
        for (int i = Math.Min(payload.Length, 8) - 1; i >= 0; i--) value = value << 8 | payload[i];
        return value;
    }

    /// <summary>18 numbers, f64 (144 bytes) or f32 (72 bytes): 9 into temperature, then 9 into humidity.</summary>
    static void ReadPairs(byte[] payload, double[] temperature, double[] humidity)
    {
        int size = payload.Length / 18;
        if (payload.Length % 18 != 0 || (size != 4 && size != 8)) return;
        for (int i = 0; i < 18; i++)
        {
            double value = size == 8 ? BitConverter.ToDouble(payload, i * 8) : BitConverter.ToSingle(payload, i * 4);
            if (i < 9) temperature[i] = value; else humidity[i - 9] = value;
        }
    }

    (int t, double temp, double hum, double p, ushort statusTH) Sample()
    {
        int now = DeviceTime, t = now - now % Math.Max(1, (int)SensorPeriod);
        bool pending = pendingUntil != null;
        double temp = TemperatureAt(t, ColdChainType), hum = RoomHumidity(t), p = HasPressure ? PressureAt(t) : 0;
        return (now, temp, hum, p, StatusTH(temp, hum, TemperatureMax, TemperatureMin, HumidityMax, HumidityMin, pending, ColdChainType > 0));
    }

    /// <summary>0x80 payload, S = 46 (ReadBuffer, Form1.Receive.cs 0x80/0x84 branch).</summary>
    public byte[] Telemetry()
    {
        var s = Sample();
        var w = new Writer();
        w.Write(s.statusTH); w.Write((float)s.temp); w.Write((float)s.hum);   // p0, p2, p6
        w.Write(TemperatureMax); w.Write(TemperatureMin); w.Write(HumidityMax); w.Write(HumidityMin);
        w.Write(SensorPeriod);                                                 // p10..p15, not read
        w.Write(s.t); w.Write((float)Voltage); w.Write(Percent);               // p16, p20, p24
        w.Write(StatusP(s.p)); w.Write((float)(s.p / 10));                     // p25 (u16), p27 hPa/10
        w.Write(PressureMax); w.Write(PressureMin); w.Write(Menu);             // p31, p32, p33
        w.Write(SdPeriod); w.Write(Mode); w.Write(TimeZone); w.Write(Periphery); // p41, p43, p44, p45
        return w.Bytes;
    }

    /// <summary>0x84 payload, S = 46.</summary>
    public byte[] Registers()
    {
        var s = Sample();
        var w = new Writer();
        w.Write(s.statusTH); w.Write((float)s.temp); w.Write((float)s.hum);
        w.Write(TemperatureMax); w.Write(TemperatureMin); w.Write(HumidityMax); w.Write(HumidityMin);
        w.Write(SensorPeriod);                                                 // p14
        w.Write(Ascii8(SwVersion)); w.Write(Ascii8(HwVersion));                // p16, p24
        w.Write(ArchivePeriod); w.Write(LevelBor); w.Write(ColdChainType);     // p32, p34, p35
        w.Write(IsLocked); w.Write(IgnoreLimits); w.Write(FactoryNumber);      // p36, p37, p38
        return w.Bytes;
    }

    /// <summary>0x83 payload, S = 289: isCalibration, then 4 x 9 f64.</summary>
    public byte[] Calibration()
    {
        var w = new Writer();
        w.Write(IsCalibration);
        foreach (var array in new[] { TemperaturePoints, TemperatureCoefficients, HumidityPoints, HumidityCoefficients })
            foreach (var v in array) w.Write(v);
        return w.Bytes;
    }

    /// <summary>0xB0..0xB3 payload, S = 37: isCalibration, then 9 x f32 of temperature points,
    /// temperature coefficients, humidity points or humidity coefficients (part 0..3).</summary>
    public byte[] CalibrationPart(int part)
    {
        var w = new Writer();
        w.Write(IsCalibration);
        foreach (var v in new[] { TemperaturePoints, TemperatureCoefficients, HumidityPoints, HumidityCoefficients }[part])
            w.Write((float)v);
        return w.Bytes;
    }

    /// <summary>0x8D payload: u16 offset, u16 count, u16 total, then count 16-byte records.</summary>
    public byte[] ArchivePart(int offset)
    {
        int count = Math.Max(0, Math.Min(ArchiveRecordsPerReply, Archive.Count - offset));
        var w = new Writer();
        w.Write((ushort)offset); w.Write((ushort)count); w.Write((ushort)Archive.Count);
        for (int i = 0; i < count; i++) w.Write(Archive[offset + i]);
        return w.Bytes;
    }

    static byte[] Ascii8(string s)
    {
        var b = new byte[8];
        Encoding.ASCII.GetBytes(s, 0, Math.Min(8, s.Length), b, 0);
        return b;
    }

    sealed class Writer : BinaryWriter                      // BinaryWriter is little-endian
    {
        public Writer() : base(new MemoryStream()) { }
        public byte[] Bytes => ((MemoryStream)BaseStream).ToArray();
    }
}
