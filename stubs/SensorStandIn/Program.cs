// Sensor stand-in (no sensor is attached to these machines): the console program. It opens its
// end of a pty pair (socat links the other end to /dev/ttyUSB90, see ../start-sensor.sh), reads
// the program's request frames and writes the sensor's replies. Any baud rate works on a pty.
//
//   mono SensorStandIn.exe [--serial HEX] [--factory N] [--records N] [--pty PATH]
//     --serial   serial number, hex (default 123456789ABC)
//     --factory  factory number; model = factory / 10^9, 266 has pressure (default 252000000001)
//     --records  readings already in the archive at start (default 100; model 266 keeps two
//                records per reading: temperature/humidity, then pressure)
//     --pty      the stand-in's end of the pty pair (default /tmp/sensor-pty)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SensorStandIn;

static class Program
{
    static int Main(string[] args)
    {
        ulong serial = 0x123456789ABC, factory = 252000000001;
        int records = 100;
        string pty = "/tmp/sensor-pty";
        try
        {
            if (args.Length % 2 != 0) throw new FormatException();
            for (int i = 0; i < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--serial": serial = ulong.Parse(value.StartsWith("0x") ? value.Substring(2) : value, NumberStyles.HexNumber); break;
                    case "--factory": factory = ulong.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--records": records = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--pty": pty = value; break;
                    default: throw new FormatException();
                }
            }
        }
        catch (Exception e) when (e is FormatException || e is OverflowException)
        {
            Console.Error.WriteLine("usage: mono SensorStandIn.exe [--serial HEX] [--factory N] [--records N] [--pty PATH]");
            return 2;
        }

        var sensor = new Sensor(serial, factory, records);
        using var port = new FileStream(pty, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        Console.WriteLine($"sensor stand-in ready on {pty}: serial {serial:X12}, factory {factory} (model {sensor.Model}), {sensor.Archive.Count} archive records");

        var received = new List<byte>();
        var chunk = new byte[4096];
        while (true)
        {
            int read = port.Read(chunk, 0, chunk.Length);
            if (read <= 0) { Console.WriteLine("pty closed"); return 0; }
            for (int i = 0; i < read; i++) received.Add(chunk[i]);
            while (SensorFrames.TryTakeRequest(received, out byte code, out byte[] payload))
            {
                var reply = sensor.Respond(code, payload);
                port.Write(reply, 0, reply.Length);
                port.Flush();
                if (code != 0x00 && code != 0x0D)
                    Console.WriteLine($"{DateTime.Now:HH:mm:ss} command 0x{code:X2} [{BitConverter.ToString(payload)}] -> 0x{reply[9]:X2}");
            }
        }
    }
}
