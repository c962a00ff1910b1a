// Sensor stand-in (no sensor is attached to these machines): the wire frames of the sensor's
// serial / USB-HID protocol, as the program's TransmitPacket builds requests and ReadBuffer
// parses responses. A public library class: the tests reference this project to build frames and
// HID reports.
//
// Request  (program -> sensor): FF, type (1 poll, 2 command), code, u16 L, payload[L], CRC16 of
//          bytes 0..4+L. A poll is FF 01 00 00 00 31 E8.
// Response (sensor -> program): FF, u64 serial, code, u16 S, CRC16 of bytes 0..11,
//          payload[S], CRC16 of bytes 0..13+S.
// CRC16 is CRC-16/MODBUS (init 0xFFFF, reflected poly 0xA001); every number is little-endian.
// HID report: 65 bytes, [0] = report ID 0, [1..64] = the frame zero-padded; Form1's
// CustomUsbHid_OnDataRecieved copies report bytes 1..64 into its buffer, so a frame must be
// at most 64 bytes (S <= 48).
using System;
using System.Collections.Generic;

namespace SensorStandIn;

public static class SensorFrames
{
    public const int HidReportLength = 65;

    /// <summary>CRC-16/MODBUS of array[beg..end], end inclusive (as Form1.GetCRC16).</summary>
    public static ushort Crc16(byte[] array, int beg, int end)
    {
        int crc = 0xFFFF;
        for (int i = beg; i <= end; i++)
        {
            crc ^= array[i];
            for (int k = 0; k < 8; k++)
                crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
        }
        return (ushort)crc;
    }

    /// <summary>A request frame as TransmitPacket sends it; code 0 gives the poll frame.</summary>
    public static byte[] Request(byte code, params byte[] payload)
    {
        payload ??= new byte[0];
        if (code == 0) payload = new byte[0];
        var frame = new byte[payload.Length + 7];
        frame[0] = 0xFF;
        frame[1] = (byte)(code == 0 ? 1 : 2);
        frame[2] = code;
        frame[3] = (byte)payload.Length;
        frame[4] = (byte)(payload.Length >> 8);
        Array.Copy(payload, 0, frame, 5, payload.Length);
        PutCrc(frame, payload.Length + 4);
        return frame;
    }

    /// <summary>A response frame as ReadBuffer accepts it.</summary>
    public static byte[] Response(ulong serial, byte code, byte[] payload)
    {
        payload ??= new byte[0];
        var frame = new byte[payload.Length + 16];
        frame[0] = 0xFF;
        Array.Copy(BitConverter.GetBytes(serial), 0, frame, 1, 8);
        frame[9] = code;
        frame[10] = (byte)payload.Length;
        frame[11] = (byte)(payload.Length >> 8);
        PutCrc(frame, 11);
        Array.Copy(payload, 0, frame, 14, payload.Length);
        PutCrc(frame, payload.Length + 13);
        return frame;
    }

    /// <summary>The 65-byte HID input report carrying one response frame (at most 64 bytes).</summary>
    public static byte[] HidReport(byte[] frame)
    {
        if (frame.Length > HidReportLength - 1)
            throw new ArgumentException($"a {frame.Length}-byte frame does not fit a 64-byte HID report");
        var report = new byte[HidReportLength];
        Array.Copy(frame, 0, report, 1, frame.Length);
        return report;
    }

    /// <summary>
    /// Takes the first complete request frame with a good CRC out of the received bytes. Bytes
    /// before it (noise, broken frames) are dropped; an incomplete frame at the end is kept.
    /// A poll comes back as code 0 with an empty payload.
    /// </summary>
    public static bool TryTakeRequest(List<byte> received, out byte code, out byte[] payload)
    {
        code = 0;
        payload = null;
        var bytes = received.ToArray();
        int keepFrom = -1;
        for (int i = 0; i < bytes.Length; i++)
        {
            if (bytes[i] != 0xFF) continue;
            if (i + 5 > bytes.Length) { if (keepFrom < 0) keepFrom = i; continue; }
            int length = bytes[i + 3] | bytes[i + 4] << 8;
            if ((bytes[i + 1] != 1 && bytes[i + 1] != 2) || length > 255) continue;
            if (i + length + 7 > bytes.Length) { if (keepFrom < 0) keepFrom = i; continue; }
            if (Crc16(bytes, i, i + length + 4) != (bytes[i + length + 5] | bytes[i + length + 6] << 8)) continue;
            code = bytes[i + 1] == 1 ? (byte)0 : bytes[i + 2];
            payload = new byte[length];
            Array.Copy(bytes, i + 5, payload, 0, length);
            received.RemoveRange(0, i + length + 7);
            return true;
        }
        received.RemoveRange(0, keepFrom < 0 ? bytes.Length : keepFrom);
        return false;
    }

    static void PutCrc(byte[] frame, int end)
    {
        ushort crc = Crc16(frame, 0, end);
        frame[end + 1] = (byte)crc;
        frame[end + 2] = (byte)(crc >> 8);
    }
}
