/*
 * Parses framed packets from the sensor out of a shared byte buffer and copies their fields into
 * the form's state; the packets arrive over a serial port or USB HID. Each packet starts with the
 * byte 0xFF. An eight-byte serial number, a command byte, a two-byte payload size and a CRC over
 * that header follow; then come the payload and a second CRC over the whole packet. ReadBuffer
 * scans for valid packets and dispatches on the command byte, and several replies immediately send
 * the next request, so telemetry, calibration and journal readouts run as chains of request and
 * reply. The USB HID handler copies each report into the buffer and hands it to ReadBuffer with
 * interface type 1.
 */
using System;
using System.Text;
using System.Drawing;
using System.Net.Mail;
using System.Net.Http;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Windows.Forms.DataVisualization.Charting;
using iText.IO.Font;
using iText.IO.Image;
using iText.Layout;
using iText.Layout.Borders;
using iText.Layout.Element;
using iText.Layout.Properties;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Font;
using iText.Kernel.Colors;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using Newtonsoft.Json;

namespace HumidityTemperatureSensorApp
{
    public partial class Form1 : Form
    {
        #region ReadBuffer
        /// <summary>
        /// Scans buffer up to index bytes for packets and parses every packet whose two CRCs match.
        /// It returns nothing: results land in form fields and in flags such as readTelemetry,
        /// readCalibrationData and readJournalData. interfaceType indexes the per-interface arrays
        /// byteReceivedTime and toTransmit and also chooses which calibration request is sent.
        /// Accepted packets are zeroed in place, so their bytes are not parsed a second time by a
        /// later call on the same buffer.
        /// </summary>
        private void ReadBuffer(byte[] buffer, int bytes, int interfaceType)      // 0 - SerialPort, 1 - UsbHid
        {                                                                         // Чтение принятых данных из буфера
            // Position of the candidate prelude byte. It jumps past each accepted packet and
            // otherwise moves one byte at a time, which resynchronises the scan after garbage or
            // partial data.
            int indexReceived = 0;
            byte commandReceived = 0;
            // Holds the payload size from the last header that passed its CRC. It starts at 0, so
            // the first prelude found is always examined.
            ushort sizeReceived = 0;
            ushort crc;
            // Journal page header fields, filled only by command 0x8D.
            ushort itemOffset = 0;
            ushort itemCount = 0;
            ushort itemTotal = 0;
            // Every packet begins with this byte; the header CRC, not the prelude alone, decides
            // whether a packet really starts here.
            const byte prelude = 0xFF;
            // Starts at the first 0xFF. If there is none, the buffer holds no packet start and the
            // method returns without touching any state.
            indexReceived = Array.IndexOf(buffer, prelude);
            if (indexReceived == -1)
                return;
            // The body runs at least once from the first prelude. It repeats while the index is
            // below bytes and bytes is below the buffer length.
            do
            {
                // A candidate needs the prelude at the current index. sizeReceived here is still
                // the size from the previous accepted header, so once a header announced 8178 or
                // more bytes, no later prelude in this call is parsed.
                if (buffer[indexReceived] == prelude && sizeReceived >= 0 && sizeReceived < 8178)
                {
                    // The header CRC sits right after the two size bytes, at offset 12 from the
                    // prelude, and is read in the byte order BitConverter uses on this machine.
                    crc = BitConverter.ToUInt16(buffer, indexReceived + 12);
                    // The header is 14 bytes: prelude, serial number, command, size and CRC. All
                    // 14 must lie inside the received count, and GetCRC16 over the range from the
                    // prelude index to offset 11 must equal the stored value.
                    if ((indexReceived + 14) <= bytes && crc == GetCRC16(buffer, indexReceived, indexReceived + 11))   // проверка CRC пакета без нагрузки
                    {
                        // The serial number occupies offsets 1 to 8. It stays local until the
                        // whole packet is accepted, so a rejected packet never changes the stored
                        // serial number.
                        var serialNumber = BitConverter.ToUInt64(buffer, indexReceived + 1);                        // Qn
                        commandReceived = buffer[indexReceived + 9];                                                // W
                        // Payload length in bytes. The payload starts at offset 14 and is followed
                        // by a two-byte CRC, so a full packet spans size + 16 bytes.
                        sizeReceived = BitConverter.ToUInt16(buffer, indexReceived + 10);                           // Size(data)
                        // Assumed true and cleared only by the payload checks below; the payload
                        // CRC is checked only for sizes under 8178.
                        var packetAccepted = true;
                        if (sizeReceived >= 0 && sizeReceived < 8178)
                        {
                            // Example: size 10 at index 0 needs at least 26 received bytes. The
                            // payload CRC is read from offsets 24 and 25 and must match GetCRC16
                            // over offsets 0 to 23. If the packet is still incomplete, it is
                            // rejected for now and its bytes stay in the buffer.
                            if ((indexReceived + sizeReceived + 16) <= bytes)
                            {
                                crc = BitConverter.ToUInt16(buffer, indexReceived + sizeReceived + 14);             // проверка CRC пакета с нагрузкой
                                packetAccepted = crc == GetCRC16(buffer, indexReceived, indexReceived + sizeReceived + 13);
                            }
                            else
                                packetAccepted = false;
                        }
                        if (packetAccepted)
                        {
                            // Command 0x00 packets are accepted but leave the stored serial number
                            // unchanged; every other accepted command overwrites it.
                            if (commandReceived != 0x00)
                            {
                                this.serialNumber = serialNumber;
                            }
                            switch (commandReceived)
                            {
                                // 0x80 and 0x84 share their first ten payload bytes: status word,
                                // temperature and humidity. Each field is read only if the payload
                                // is long enough to contain it, and otherwise keeps its previous
                                // value. The threshold for each field is its payload offset plus
                                // its width; temperature occupies payload bytes 2 to 5 and
                                // therefore needs size 6 or more.
                                case 0x80:
                                case 0x84:
                                    if (sizeReceived >= 2)
                                    {
                                        // The status word is payload bytes 0 and 1, at packet
                                        // offset 14.
                                        statusTH = BitConverter.ToUInt16(buffer, indexReceived + 14);               // Состояние измерительной системы датчиков температуры и влажности
                                    }
                                    if (sizeReceived >= 6)
                                    {
                                        temperature = BitConverter.ToSingle(buffer, indexReceived + 16);            // Последний результат измерений температуры
                                    }
                                    if (sizeReceived >= 10)
                                    {
                                        humidity = BitConverter.ToSingle(buffer, indexReceived + 20);               // Последний результат измерений влажности
                                    }
                                    // 0x84 carries the configuration registers from payload offset
                                    // 10 onward. readingRegisters records the furthest register
                                    // group the payload reached; a 34-byte payload, for example,
                                    // ends with readingRegisters at 8.
                                    if (commandReceived == 0x84)
                                    {
                                        if (sizeReceived >= 11)
                                        {
                                            readingRegisters = 1;
                                            // Thresholds are single signed bytes, so a byte of
                                            // 0xFB reads as -5.
                                            temperatureMax = (sbyte)buffer[indexReceived + 24];                     // Пороговое значение температуры «Максимум»
                                        }
                                        if (sizeReceived >= 12)
                                        {
                                            temperatureMin = (sbyte)buffer[indexReceived + 25];                     // Пороговое значение температуры «Минимум»
                                        }
                                        if (sizeReceived >= 13)
                                        {
                                            humidityMax = (sbyte)buffer[indexReceived + 26];                        // Пороговое значение влажности «Максимум»
                                        }
                                        if (sizeReceived >= 14)
                                        {
                                            humidityMin = (sbyte)buffer[indexReceived + 27];                        // Пороговое значение влажности «Минимум»
                                        }
                                        if (sizeReceived >= 16)
                                        {
                                            // The period register is two bytes at payload offsets
                                            // 14 and 15, hence the size 16 requirement.
                                            readingRegisters = 5;
                                            period = BitConverter.ToUInt16(buffer, indexReceived + 28);             // Регистр периода опроса датчиков   
                                        }
                                        if (sizeReceived >= 24)
                                        {
                                            readingRegisters = 6;
                                            // Version strings are fixed eight-byte ASCII fields
                                            // taken as they are, padding bytes included.
                                            swVersion.Release = Encoding.ASCII.GetString(buffer, indexReceived + 30, 8);              // Версия ПО прибора и библиотек
                                        }
                                        if (sizeReceived >= 32)
                                        {
                                            readingRegisters = 7;
                                            // The hardware version string follows the software
                                            // version at payload offsets 24 to 31.
                                            hwVersion.Release = Encoding.ASCII.GetString(buffer, indexReceived + 38, 8);              // Версия аппаратуры прибора
                                        }
                                        if (sizeReceived >= 34)
                                        {
                                            readingRegisters = 8;
                                            // The logging period is payload bytes 32 and 33.
                                            periodLogging = BitConverter.ToUInt16(buffer, indexReceived + 46);      // Период записи во flash память
                                        }
                                        if (sizeReceived >= 35)
                                        {
                                            readingRegisters = 9;
                                            // Single-byte registers from here on need only one
                                            // more byte of payload each: levelBOR at payload
                                            // offset 34 needs size 35.
                                            levelBOR = buffer[indexReceived + 48];                                  // Уровень напряжения BOR
                                        }
                                        if (sizeReceived >= 36)
                                        {
                                            readingRegisters = 10;
                                            typeColdChain = buffer[indexReceived + 49];                             // Тип холодовой цепи
                                        }
                                        if (sizeReceived >= 37)
                                        {
                                            // From this register on, a missing value resets the
                                            // field to 0 instead of keeping the old one, so values
                                            // read from an earlier, longer reply do not survive a
                                            // shorter one.
                                            readingRegisters = 11;
                                            isLocked = buffer[indexReceived + 50];                                  // Блокировка изменений в микроприложении
                                        }
                                        else
                                            isLocked = 0;
                                        if (sizeReceived >= 38)
                                        {
                                            readingRegisters = 12;
                                            ignoreLimits = buffer[indexReceived + 51];                             // Игнорирование выхода измерений за пределы LCD индикатора
                                        }
                                        else
                                            ignoreLimits = 0;
                                        if (sizeReceived >= 46)
                                        {
                                            readingRegisters = 13;
                                            // The factory number fills payload offsets 38 to 45,
                                            // the last field of a 0x84 reply.
                                            factoryNumber = BitConverter.ToUInt64(buffer, indexReceived + 52);      // Заводской номер логгера
                                        }
                                        else
                                            factoryNumber = 0;

                                        // Once the configuration is parsed, the calibration
                                        // readout starts. The serial path sends GetCalibration,
                                        // and the HID path sends 0x30; the 0xB0, 0xB1 and 0xB2
                                        // handlers below then send 0x31, 0x32 and 0x33 in turn.
                                        SendCommandToDevice(interfaceType == 0 ? CommandDataType.GetCalibration : (byte)0x30);
                                    }
                                    else
                                    {
                                        // 0x80 skips payload bytes 10 to 15 and reads the clock at
                                        // payload offset 16, so it needs size 20 or more.
                                        if (sizeReceived >= 20)
                                        {
                                            unixTimeGmt = BitConverter.ToInt32(buffer, indexReceived + 30);         // Системное время логгера в секундах
                                        }
                                        if (sizeReceived >= 24)
                                        {
                                            // Battery voltage is payload bytes 20 to 23. Like
                                            // every field after the clock, it falls back to a
                                            // default when absent instead of keeping its previous
                                            // value.
                                            voltage = BitConverter.ToSingle(buffer, indexReceived + 34);            // Напряжение батареи питания
                                        }
                                        else
                                            voltage = 0;
                                        if (sizeReceived >= 25)
                                        {
                                            percent = buffer[indexReceived + 38];                                   // Процент заряда батареи
                                        }
                                        else
                                            percent = 0;
                                        if (sizeReceived >= 26)
                                        {
                                            // The pressure subsystem status is a single byte at
                                            // payload offset 25. When the payload lacks it, the
                                            // field becomes 0xFFFF, which then fills the upper
                                            // half of the combined status below.
                                            statusPressure = buffer[indexReceived + 39];                            // Состояние измерительной системы датчика давления
                                        }
                                        else
                                            statusPressure = 0xFFFF;
                                        if (sizeReceived >= 28)
                                        {
                                            // The pressure reading is stored multiplied by 10, so
                                            // a value of 101.3 becomes 1013.
                                            pressure = BitConverter.ToSingle(buffer, indexReceived + 41) * 10;      // Последний результат измерений давления (Па)
                                        }
                                        else
                                            pressure = 0;
                                        if (sizeReceived >= 32)
                                        {
                                            // Pressure thresholds are signed bytes like the
                                            // temperature and humidity thresholds.
                                            pressureMax = (sbyte)buffer[indexReceived + 45];                        // Пороговое значение давления «Максимум»
                                        }
                                        else
                                            pressureMax = 0;
                                        if (sizeReceived >= 33)
                                        {
                                            pressureMin = (sbyte)buffer[indexReceived + 46];                        // Пороговое значение давления «Минимум»
                                        }
                                        else
                                            pressureMin = 0;
                                        if (sizeReceived >= 41)
                                        {
                                            // An eight-byte bit field at payload offsets 33 to 40.
                                            menu = BitConverter.ToUInt64(buffer, indexReceived + 47);               // Состояние web-сервера прибора
                                        }
                                        else
                                            menu = 0;
                                        if (sizeReceived >= 43)
                                        {
                                            // Two bytes at payload offsets 41 and 42.
                                            periodSDLogging = BitConverter.ToUInt16(buffer, indexReceived + 55);    // Регистр периода записи в карту памяти
                                        }
                                        else
                                            periodSDLogging = 0;
                                        if (sizeReceived >= 44)
                                        {
                                            operatingMode = buffer[indexReceived + 57];                             // Режим работы прибора
                                        }
                                        else
                                            operatingMode = 0;
                                        if (sizeReceived >= 45)
                                        {
                                            // The time zone is a signed whole-hour offset. When
                                            // the payload lacks it, the PC's own standard-time
                                            // offset is used instead, truncated toward zero by the
                                            // cast, so UTC+5:30 gives 5.
                                            timeZone = (sbyte)buffer[indexReceived + 58];                           // Настройки часового пояса прибора
                                        }
                                        else
                                            timeZone = (sbyte)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
                                        if (sizeReceived >= 46)
                                        {
                                            // The last telemetry byte, at payload offset 45.
                                            periphery = buffer[indexReceived + 59];                                 // Состояние подключённой периферии
                                        }
                                        else
                                            periphery = 0;
                                    }

                                    // Set for both 0x80 and 0x84. While journalFile.isReading is
                                    // true, each telemetry reply also sends 0x0D.
                                    readTelemetry = true;
                                    if (journalFile.isReading)
                                        SendCommandToDevice(0x0D);
                                    // Combines both subsystems into one word, with
                                    // temperature/humidity status in the low 16 bits and pressure
                                    // status in the high 16 bits. Example: statusTH 0x0002 with
                                    // statusPressure at 0xFFFF gives 0xFFFF0002. A 0x84 reply
                                    // never touches statusPressure, so it reuses whatever the last
                                    // 0x80 reply set.
                                    status = statusTH | (statusPressure << 16);
                                    break;
                                // Calibration blocks 0xB0 to 0xB3 share one layout. Payload byte 0
                                // is the calibration flag, followed by nine four-byte floats at
                                // payload offsets 1, 5, ..., 33, so the ninth value needs size 37
                                // or more. Entries beyond the payload keep their previous
                                // contents.
                                case 0xB0:
                                    if (sizeReceived >= 1)
                                        isCalibr = buffer[indexReceived + 14];
                                    if (sizeReceived >= 5)
                                        temperatures[0] = BitConverter.ToSingle(buffer, indexReceived + 15);
                                    if (sizeReceived >= 9)
                                        temperatures[1] = BitConverter.ToSingle(buffer, indexReceived + 19);
                                    if (sizeReceived >= 13)
                                        temperatures[2] = BitConverter.ToSingle(buffer, indexReceived + 23);
                                    if (sizeReceived >= 17)
                                        temperatures[3] = BitConverter.ToSingle(buffer, indexReceived + 27);
                                    if (sizeReceived >= 21)
                                        temperatures[4] = BitConverter.ToSingle(buffer, indexReceived + 31);
                                    if (sizeReceived >= 25)
                                        temperatures[5] = BitConverter.ToSingle(buffer, indexReceived + 35);
                                    if (sizeReceived >= 29)
                                        temperatures[6] = BitConverter.ToSingle(buffer, indexReceived + 39);
                                    if (sizeReceived >= 33)
                                        temperatures[7] = BitConverter.ToSingle(buffer, indexReceived + 43);
                                    if (sizeReceived >= 37)
                                        temperatures[8] = BitConverter.ToSingle(buffer, indexReceived + 47);
                                    // Each of the first three blocks requests the next, so the
                                    // four arrays fill in order. Only 0xB3, at the end of the
                                    // chain, sets readCalibrationData.
                                    SendCommandToDevice(0x31);
                                    break;
                                case 0xB1:
                                    if (sizeReceived >= 1)
                                        isCalibr = buffer[indexReceived + 14];
                                    if (sizeReceived >= 5)
                                        temperatureCoefficient[0] = BitConverter.ToSingle(buffer, indexReceived + 15);
                                    if (sizeReceived >= 9)
                                        temperatureCoefficient[1] = BitConverter.ToSingle(buffer, indexReceived + 19);
                                    if (sizeReceived >= 13)
                                        temperatureCoefficient[2] = BitConverter.ToSingle(buffer, indexReceived + 23);
                                    if (sizeReceived >= 17)
                                        temperatureCoefficient[3] = BitConverter.ToSingle(buffer, indexReceived + 27);
                                    if (sizeReceived >= 21)
                                        temperatureCoefficient[4] = BitConverter.ToSingle(buffer, indexReceived + 31);
                                    if (sizeReceived >= 25)
                                        temperatureCoefficient[5] = BitConverter.ToSingle(buffer, indexReceived + 35);
                                    if (sizeReceived >= 29)
                                        temperatureCoefficient[6] = BitConverter.ToSingle(buffer, indexReceived + 39);
                                    if (sizeReceived >= 33)
                                        temperatureCoefficient[7] = BitConverter.ToSingle(buffer, indexReceived + 43);
                                    if (sizeReceived >= 37)
                                        temperatureCoefficient[8] = BitConverter.ToSingle(buffer, indexReceived + 47);
                                    // Requests the block handled by 0xB2.
                                    SendCommandToDevice(0x32);
                                    break;
                                case 0xB2:
                                    if (sizeReceived >= 1)
                                        isCalibr = buffer[indexReceived + 14];
                                    if (sizeReceived >= 5)
                                        humidities[0] = BitConverter.ToSingle(buffer, indexReceived + 15);
                                    if (sizeReceived >= 9)
                                        humidities[1] = BitConverter.ToSingle(buffer, indexReceived + 19);
                                    if (sizeReceived >= 13)
                                        humidities[2] = BitConverter.ToSingle(buffer, indexReceived + 23);
                                    if (sizeReceived >= 17)
                                        humidities[3] = BitConverter.ToSingle(buffer, indexReceived + 27);
                                    if (sizeReceived >= 21)
                                        humidities[4] = BitConverter.ToSingle(buffer, indexReceived + 31);
                                    if (sizeReceived >= 25)
                                        humidities[5] = BitConverter.ToSingle(buffer, indexReceived + 35);
                                    if (sizeReceived >= 29)
                                        humidities[6] = BitConverter.ToSingle(buffer, indexReceived + 39);
                                    if (sizeReceived >= 33)
                                        humidities[7] = BitConverter.ToSingle(buffer, indexReceived + 43);
                                    if (sizeReceived >= 37)
                                        humidities[8] = BitConverter.ToSingle(buffer, indexReceived + 47);
                                    // Requests the block handled by 0xB3.
                                    SendCommandToDevice(0x33);
                                    break;
                                case 0xB3:
                                    if (sizeReceived >= 1)
                                        isCalibr = buffer[indexReceived + 14];
                                    if (sizeReceived >= 5)
                                        humidityCoefficient[0] = BitConverter.ToSingle(buffer, indexReceived + 15);
                                    if (sizeReceived >= 9)
                                        humidityCoefficient[1] = BitConverter.ToSingle(buffer, indexReceived + 19);
                                    if (sizeReceived >= 13)
                                        humidityCoefficient[2] = BitConverter.ToSingle(buffer, indexReceived + 23);
                                    if (sizeReceived >= 17)
                                        humidityCoefficient[3] = BitConverter.ToSingle(buffer, indexReceived + 27);
                                    if (sizeReceived >= 21)
                                        humidityCoefficient[4] = BitConverter.ToSingle(buffer, indexReceived + 31);
                                    if (sizeReceived >= 25)
                                        humidityCoefficient[5] = BitConverter.ToSingle(buffer, indexReceived + 35);
                                    if (sizeReceived >= 29)
                                        humidityCoefficient[6] = BitConverter.ToSingle(buffer, indexReceived + 39);
                                    if (sizeReceived >= 33)
                                        humidityCoefficient[7] = BitConverter.ToSingle(buffer, indexReceived + 43);
                                    if (sizeReceived >= 37)
                                        humidityCoefficient[8] = BitConverter.ToSingle(buffer, indexReceived + 47);
                                    // Marks the calibration arrays as complete, as far as the
                                    // device sent them.
                                    readCalibrationData = true;
                                    break;
                                // 0x83 delivers the whole calibration table in one packet as
                                // doubles. After the flag byte come nine eight-byte values each
                                // for temperatures, temperature coefficients, humidities and
                                // humidity coefficients, 36 values in all. A value at payload
                                // offset k needs size k + 8, so the last humidity coefficient, at
                                // payload offset 281, needs size 289.
                                case 0x83:
                                    if (sizeReceived >= 1)
                                        isCalibr = buffer[indexReceived + 14];
                                    if (sizeReceived >= 9)
                                        temperatures[0] = BitConverter.ToDouble(buffer, indexReceived + 15);
                                    if (sizeReceived >= 17)
                                        temperatures[1] = BitConverter.ToDouble(buffer, indexReceived + 23);
                                    if (sizeReceived >= 25)
                                        temperatures[2] = BitConverter.ToDouble(buffer, indexReceived + 31);
                                    if (sizeReceived >= 33)
                                        temperatures[3] = BitConverter.ToDouble(buffer, indexReceived + 39);
                                    if (sizeReceived >= 41)
                                        temperatures[4] = BitConverter.ToDouble(buffer, indexReceived + 47);
                                    if (sizeReceived >= 49)
                                        temperatures[5] = BitConverter.ToDouble(buffer, indexReceived + 55);
                                    if (sizeReceived >= 57)
                                        temperatures[6] = BitConverter.ToDouble(buffer, indexReceived + 63);
                                    if (sizeReceived >= 65)
                                        temperatures[7] = BitConverter.ToDouble(buffer, indexReceived + 71);
                                    if (sizeReceived >= 73)
                                        temperatures[8] = BitConverter.ToDouble(buffer, indexReceived + 79);
                                    if (sizeReceived >= 81)
                                        temperatureCoefficient[0] = BitConverter.ToDouble(buffer, indexReceived + 87);
                                    if (sizeReceived >= 89)
                                        temperatureCoefficient[1] = BitConverter.ToDouble(buffer, indexReceived + 95);
                                    if (sizeReceived >= 97)
                                        temperatureCoefficient[2] = BitConverter.ToDouble(buffer, indexReceived + 103);
                                    if (sizeReceived >= 105)
                                        temperatureCoefficient[3] = BitConverter.ToDouble(buffer, indexReceived + 111);
                                    if (sizeReceived >= 113)
                                        temperatureCoefficient[4] = BitConverter.ToDouble(buffer, indexReceived + 119);
                                    if (sizeReceived >= 121)
                                        temperatureCoefficient[5] = BitConverter.ToDouble(buffer, indexReceived + 127);
                                    if (sizeReceived >= 129)
                                        temperatureCoefficient[6] = BitConverter.ToDouble(buffer, indexReceived + 135);
                                    if (sizeReceived >= 137)
                                        temperatureCoefficient[7] = BitConverter.ToDouble(buffer, indexReceived + 143);
                                    if (sizeReceived >= 145)
                                        temperatureCoefficient[8] = BitConverter.ToDouble(buffer, indexReceived + 151);
                                    if (sizeReceived >= 153)
                                        humidities[0] = BitConverter.ToDouble(buffer, indexReceived + 159);
                                    if (sizeReceived >= 161)
                                        humidities[1] = BitConverter.ToDouble(buffer, indexReceived + 167);
                                    if (sizeReceived >= 169)
                                        humidities[2] = BitConverter.ToDouble(buffer, indexReceived + 175);
                                    if (sizeReceived >= 177)
                                        humidities[3] = BitConverter.ToDouble(buffer, indexReceived + 183);
                                    if (sizeReceived >= 185)
                                        humidities[4] = BitConverter.ToDouble(buffer, indexReceived + 191);
                                    if (sizeReceived >= 193)
                                        humidities[5] = BitConverter.ToDouble(buffer, indexReceived + 199);
                                    if (sizeReceived >= 201)
                                        humidities[6] = BitConverter.ToDouble(buffer, indexReceived + 207);
                                    if (sizeReceived >= 209)
                                        humidities[7] = BitConverter.ToDouble(buffer, indexReceived + 215);
                                    if (sizeReceived >= 217)
                                        humidities[8] = BitConverter.ToDouble(buffer, indexReceived + 223);
                                    if (sizeReceived >= 225)
                                        humidityCoefficient[0] = BitConverter.ToDouble(buffer, indexReceived + 231);
                                    if (sizeReceived >= 233)
                                        humidityCoefficient[1] = BitConverter.ToDouble(buffer, indexReceived + 239);
                                    if (sizeReceived >= 241)
                                        humidityCoefficient[2] = BitConverter.ToDouble(buffer, indexReceived + 247);
                                    if (sizeReceived >= 249)
                                        humidityCoefficient[3] = BitConverter.ToDouble(buffer, indexReceived + 255);
                                    if (sizeReceived >= 257)
                                        humidityCoefficient[4] = BitConverter.ToDouble(buffer, indexReceived + 263);
                                    if (sizeReceived >= 265)
                                        humidityCoefficient[5] = BitConverter.ToDouble(buffer, indexReceived + 271);
                                    if (sizeReceived >= 273)
                                        humidityCoefficient[6] = BitConverter.ToDouble(buffer, indexReceived + 279);
                                    if (sizeReceived >= 281)
                                        humidityCoefficient[7] = BitConverter.ToDouble(buffer, indexReceived + 287);
                                    if (sizeReceived >= 289)
                                        humidityCoefficient[8] = BitConverter.ToDouble(buffer, indexReceived + 295);
                                    // Unlike the float chain, this single packet completes the
                                    // calibration readout and requests nothing further.
                                    readCalibrationData = true;
                                    break;
                                // 0x85 is answered only by sending 0x06; no payload is read.
                                case 0x85:
                                    SendCommandToDevice(0x06);
                                    break;
                                // 0x8D is a journal page. Payload offsets 0, 2 and 4 hold the
                                // index of the first record, the record count and the total number
                                // of records in the device, and 16-byte records follow from
                                // payload offset 6. An empty payload takes the else branch.
                                case 0x8D:
                                    if (sizeReceived > 0)
                                    {
                                        itemOffset = BitConverter.ToUInt16(buffer, indexReceived + 14);
                                        itemCount = BitConverter.ToUInt16(buffer, indexReceived + 16);
                                        itemTotal = BitConverter.ToUInt16(buffer, indexReceived + 18);
                                        // The count is capped by what actually fits in the
                                        // payload. A 70-byte payload holds (70 - 6) / 16 = 4
                                        // records, so a claimed count of 5 is cut to 4 and no
                                        // record read goes past the payload.
                                        var itemsInPacket = sizeReceived >= 6 ? (sizeReceived - 6) / 16 : 0;
                                        if (itemCount > itemsInPacket)
                                            itemCount = (ushort)itemsInPacket;
                                        // total is refreshed from every page, so it follows the
                                        // device's current record count.
                                        journalFile.total = itemTotal;
                                        for (int item = 0; item < itemCount; item++)
                                        {
                                            // pos becomes the one-based number of the record just
                                            // handled; with offset 20 and four records, it ends at
                                            // 24. It advances even for records that are skipped
                                            // below.
                                            journalFile.pos = itemOffset + 0x0001 + item;
                                            var journalItem = new Journal();
                                            // On every model except 0x010A, each record is a
                                            // complete sample and becomes its own journal item.
                                            if (typeModel != 0x010A)
                                            {
                                                // Record layout: bytes 0 to 3 are the time, 4 and 5
                                                // raw temperature, 6 and 7 raw humidity, 8 and 9
                                                // status, 10 and 11 packed nibbles, and 12 to 15
                                                // signed thresholds.
                                                journalItem.unixTime = BitConverter.ToInt32(buffer, indexReceived + 20 + item * 16);                    // Время
                                                journalItem.rawTemperature = BitConverter.ToInt16(buffer, indexReceived + 24 + item * 16);              // Сырое значение температуры
                                                journalItem.rawHumidity = BitConverter.ToInt16(buffer, indexReceived + 26 + item * 16);                 // Сырое значение влажности (Относительная влажность в процентах, конвертированная в двухбайт. Учитывать 2 десятичных знака).
                                                journalItem.status = BitConverter.ToUInt16(buffer, indexReceived + 28 + item * 16);
                                                // In byte 10 the low nibble is the code and the high
                                                // nibble is the percentage in tens, so 0x73 gives
                                                // code 3 and 70 percent.
                                                journalItem.code = (byte)(buffer[indexReceived + 30 + item * 16] & 0x0F);
                                                journalItem.percent = (byte)(((buffer[indexReceived + 30 + item * 16] >> 4) & 0x0F) * 10);
                                                // In byte 11 the low nibble is the type and the high
                                                // nibble is the number.
                                                journalItem.type = (byte)(buffer[indexReceived + 31 + item * 16] & 0x0F);
                                                journalItem.number = (byte)((buffer[indexReceived + 31 + item * 16] >> 4) & 0x0F);
                                                journalItem.maxTemperature = (sbyte)buffer[indexReceived + 32 + item * 16];                             // Верхняя граница
                                                journalItem.minTemperature = (sbyte)buffer[indexReceived + 33 + item * 16];                             // Нижняя граница
                                                journalItem.maxHumidity = (sbyte)buffer[indexReceived + 34 + item * 16];                                // Верхняя граница
                                                journalItem.minHumidity = (sbyte)buffer[indexReceived + 35 + item * 16];                                // Нижняя граница
                                                // Raw values are hundredths: 2345 gives 23.45 and
                                                // -512 gives -5.12.
                                                journalItem.temperature = journalItem.rawTemperature / 100.0f;                                          // Температура с датчика   
                                                journalItem.humidity = journalItem.rawHumidity / 100.0f;                                                // Влажность с датчика
                                                journalFile.items.Add(journalItem);
                                            }
                                            else
                                            {
                                                // Model 0x010A writes separate records for the
                                                // pressure channel and for the temperature/humidity
                                                // channel. They are assembled in journalTemporary
                                                // and merged by timestamp before they become items.
                                                // The time, code and nibble fields common to both
                                                // kinds are taken first.
                                                journalFile.journalTemporary.unixTime = BitConverter.ToInt32(buffer, indexReceived + 20 + item * 16);
                                                journalFile.journalTemporary.code = (byte)(buffer[indexReceived + 30 + item * 16] & 0x0F);
                                                journalFile.journalTemporary.percent = (byte)(((buffer[indexReceived + 30 + item * 16] >> 4) & 0x0F) * 10);
                                                journalFile.journalTemporary.type = (byte)(buffer[indexReceived + 31 + item * 16] & 0x0F);
                                                journalFile.journalTemporary.number = (byte)((buffer[indexReceived + 31 + item * 16] >> 4) & 0x0F);
                                                var matchIndex = -1;
                                                // Records with time -1 are skipped entirely: they
                                                // neither advance channel nor add an item, though
                                                // pos still counts them.
                                                if (journalFile.journalTemporary.unixTime != -1)
                                                {
                                                    journalFile.channel++;
                                                    var isTemperatureHumidity = false;
                                                    // The top bit of byte 11, which is also the top bit
                                                    // of the number nibble, marks a pressure record.
                                                    // Such a record uses the humidity slot for raw
                                                    // pressure and the humidity threshold bytes for
                                                    // pressure thresholds.
                                                    if ((buffer[indexReceived + 31 + item * 16] & 0x80) > 0)
                                                    {
                                                        journalFile.journalTemporary.unixTimePressure = BitConverter.ToInt32(buffer, indexReceived + 20 + item * 16);
                                                        journalFile.journalTemporary.statusPressure = BitConverter.ToUInt16(buffer, indexReceived + 28 + item * 16);
                                                        journalFile.journalTemporary.rawPressure = BitConverter.ToInt16(buffer, indexReceived + 26 + item * 16);
                                                        journalFile.journalTemporary.maxPressure = (sbyte)buffer[indexReceived + 34 + item * 16];
                                                        journalFile.journalTemporary.minPressure = (sbyte)buffer[indexReceived + 35 + item * 16];
                                                        // Raw pressure is in tenths, so 1013 gives 101.3,
                                                        // while the thresholds are scaled up by 10, so a
                                                        // threshold byte of 20 becomes 200.
                                                        journalFile.journalTemporary.pressure = journalFile.journalTemporary.rawPressure / 10.0f;
                                                        journalFile.journalTemporary.maxPressure *= 10;
                                                        journalFile.journalTemporary.minPressure *= 10;
                                                        // A pressure record that arrives after its
                                                        // temperature/humidity record is merged into the
                                                        // existing item with the same time that has no
                                                        // pressure yet. The pressure status goes into the
                                                        // upper 16 bits of that item's status.
                                                        matchIndex = journalFile.items.FindIndex(u => u.unixTime == journalFile.journalTemporary.unixTime && u.pressure == 0.0f);
                                                        if (matchIndex >= 0)
                                                        {
                                                            journalFile.items[matchIndex].status |= (uint)journalFile.journalTemporary.statusPressure << 16;
                                                            journalFile.items[matchIndex].pressure = journalFile.journalTemporary.pressure;
                                                            journalFile.items[matchIndex].maxPressure = journalFile.journalTemporary.maxPressure;
                                                            journalFile.items[matchIndex].minPressure = journalFile.journalTemporary.minPressure;
                                                            // After a merge, the temporary is reset so the
                                                            // pressure values are not applied again. Without a
                                                            // match they stay in journalTemporary, and the next
                                                            // temperature/humidity record folds its
                                                            // statusPressure into its own status.
                                                            journalFile.journalTemporary = new Journal();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Temperature and humidity share one record, laid
                                                        // out as on other models.
                                                        isTemperatureHumidity = true;
                                                        journalFile.journalTemporary.unixTimeTemperatureHumidity = BitConverter.ToInt32(buffer, indexReceived + 20 + item * 16);
                                                        journalFile.journalTemporary.statusTH = BitConverter.ToUInt16(buffer, indexReceived + 28 + item * 16);
                                                        journalFile.journalTemporary.rawTemperature = BitConverter.ToInt16(buffer, indexReceived + 24 + item * 16);
                                                        journalFile.journalTemporary.rawHumidity = BitConverter.ToInt16(buffer, indexReceived + 26 + item * 16);
                                                        journalFile.journalTemporary.maxTemperature = (sbyte)buffer[indexReceived + 32 + item * 16];
                                                        journalFile.journalTemporary.minTemperature = (sbyte)buffer[indexReceived + 33 + item * 16];
                                                        journalFile.journalTemporary.maxHumidity = (sbyte)buffer[indexReceived + 34 + item * 16];
                                                        journalFile.journalTemporary.minHumidity = (sbyte)buffer[indexReceived + 35 + item * 16];
                                                        journalFile.journalTemporary.temperature = journalFile.journalTemporary.rawTemperature / 100.0f;
                                                        journalFile.journalTemporary.humidity = journalFile.journalTemporary.rawHumidity / 100.0f;
                                                    }

                                                    // Only a temperature/humidity record produces a new
                                                    // item. Its status combines statusTH with any
                                                    // pressure status still held from an earlier
                                                    // unmatched pressure record, and AddItem is called
                                                    // once the temporary is complete.
                                                    if (isTemperatureHumidity)
                                                    {
                                                        journalFile.journalTemporary.status = journalFile.journalTemporary.statusTH | ((uint)journalFile.journalTemporary.statusPressure << 16);
                                                        // The item takes the temperature/humidity time, so
                                                        // later pressure records match it by that timestamp.
                                                        journalFile.journalTemporary.unixTime = journalFile.journalTemporary.unixTimeTemperatureHumidity;
                                                        journalFile.AddItem();
                                                    }
                                                }
                                            }
                                        }
                                        // pos never exceeds the device's total, even if a page
                                        // reports more records than remain.
                                        if (journalFile.pos > journalFile.total)
                                            journalFile.pos = journalFile.total;
                                        // Set after every page, whether or not any item was added.
                                        readJournalData = true;
                                        // flashAddress advances by the number of records actually
                                        // taken from this page after the cap, skipped records
                                        // included.
                                        parametres.flashAddress += itemCount;
                                    }
                                    else
                                    {
                                        // An empty page still sets readJournalData, with total and
                                        // pos both reset to 0.
                                        journalFile.total = 0;
                                        journalFile.pos = 0;
                                        readJournalData = true;
                                    }
                                    break;
                                // Command 0x00 is accepted but triggers nothing.
                                case 0x00:
                                    break;
                                // Any other command is answered with NONE followed by a device
                                // status request.
                                default:
                                    SendCommandToDevice(CommunicationLanguage.HTSensor.NONE);
                                    SendCommandToDevice(CommandDataType.GetDeviceStatus);
                                    break;
                            }
                            // Zeroes all size + 16 bytes of the packet so that neither this scan
                            // nor a later call sees its prelude again. The index then moves to the
                            // packet's last byte, and the increment at the end of the loop lands
                            // on the first byte after it. Example: size 10 at index 0 clears 26
                            // bytes, and the next candidate is index 26.
                            if (sizeReceived >= 0 && sizeReceived < 8176)
                            {
                                Array.Clear(buffer, indexReceived, sizeReceived + 16);
                                indexReceived += sizeReceived + 15;
                            }
                            // These timestamps and the toTransmit flag change only when a packet
                            // is accepted; byteReceivedTime and toTransmit are per interface.
                            packetReceivedTime = DateTime.Now;
                            byteReceivedTime[interfaceType] = DateTime.Now;
                            toTransmit[interfaceType] = true;

                            // Every accepted packet sets both port selection indices to -1.
                            serialPortNameSelectedIndex = -1;
                            serialPortBaudRateSelectedIndex = -1;
                            // command and connectionSource record the last accepted command and
                            // the interface it came on.
                            command = commandReceived;
                            connectionSource = interfaceType;
                        }
                    }
                }
                // Advances one byte. After a rejected candidate, this resumes the search at the
                // next byte instead of jumping to the next 0xFF.
                indexReceived++;
            } while (indexReceived < bytes && bytes < buffer.Length);
        }
        #endregion

        #region CustomUsbHid_OnDataRecieved
        /// <summary>
        /// Handles a USB HID report. count bytes of data, starting at index 1, are copied into the
        /// shared buffer at offset, so data[0] is never parsed. ReadBuffer then runs with count as
        /// the number of valid bytes and interface type 1.
        /// </summary>
        private void CustomUsbHid_OnDataRecieved(byte[] data, int offset, int count)
        {                                                                       // Чтение принятых данных по USB HID
            // Array.Copy throws if data holds fewer than count + 1 bytes or buffer has no room for
            // count bytes past offset.
            Array.Copy(data, 1, buffer, offset, count);
            // Packets that an earlier call already parsed were zeroed there, so only new or still
            // incomplete packets in the buffer are examined.
            ReadBuffer(buffer, count, 1);
        }
        #endregion
    }
}
