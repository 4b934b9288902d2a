// Stand-in for the Modbus RTU slave device that the master talks to over a serial line.
// It runs on the far end of the virtual serial line that stubs/device makes and answers
// as a slave would: 10000 registers served to 03H and 04H, 10000 bits served to 01H and 02H,
// all zero at start. Usage: mono ModbusSlave.exe PORT [SLAVE_ADDRESS]  (address 1 by default)
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

class ModbusSlave
{
    const int Size = 10000;
    static ushort[] registers = new ushort[Size];
    static bool[] bits = new bool[Size];
    static byte address = 1;

    static void Main(string[] args)
    {
        if (args.Length > 1)
        {
            address = byte.Parse(args[1]);
        }
        FileStream line = new FileStream(args[0], FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        List<byte> received = new List<byte>();
        DateTime last = DateTime.Now;
        Thread reader = new Thread(() =>
        {
            byte[] buffer = new byte[512];
            int n;
            while ((n = line.Read(buffer, 0, buffer.Length)) > 0)
            {
                lock (received)
                {
                    for (int i = 0; i < n; i++)
                    {
                        received.Add(buffer[i]);
                    }
                    last = DateTime.Now;
                }
            }
        });
        reader.IsBackground = true;
        reader.Start();
        while (reader.IsAlive)
        {
            Thread.Sleep(2);
            byte[] frame = null;
            // The Modbus RTU standard ends a frame after 3.5 character times of silence, or a
            // fixed 1.75 ms above 19200 baud, but this stub waits for more than 15 ms, checked
            // about every 2 ms, so requests sent closer together than that are taken as one frame.
            lock (received)
            {
                // A frame ends at a short silence on the line.
                if (received.Count > 0 && (DateTime.Now - last).TotalMilliseconds > 15)
                {
                    frame = received.ToArray();
                    received.Clear();
                }
            }
            byte[] reply = frame == null ? null : Answer(frame);
            if (reply != null)
            {
                line.Write(reply, 0, reply.Length);
                line.Flush();
            }
        }
    }

    // The whole reply frame, or null where a slave keeps silent.
    static byte[] Answer(byte[] f)
    {
        // While this stub's address is not 0, a broadcast frame to address 0 fails this test and
        // changes nothing, unlike a Modbus slave, which carries out broadcast writes without
        // replying.
        if (f.Length < 4 || f[0] != address || Crc(f, f.Length) != 0)
        {
            return null;
        }
        byte fc = f[1];
        try
        {
            return Frame(fc, Execute(fc, f));
        }
        catch (ModbusException e)
        {
            return Frame((byte)(fc | 0x80), new byte[] { e.Code });
        }
        catch (IndexOutOfRangeException)
        {
            return Frame((byte)(fc | 0x80), new byte[] { 3 });
        }
    }

    // The reply's data after the function code.
    static byte[] Execute(byte fc, byte[] f)
    {
        int start = Word(f, 2), count = Word(f, 4);
        List<byte> data = new List<byte>();
        switch (fc)
        {
            case 0x01:
            case 0x02:
                Check(start, count, 2000);
                data.Add((byte)((count + 7) / 8));
                for (int i = 0; i < count; i += 8)
                {
                    byte b = 0;
                    for (int j = 0; j < 8 && i + j < count; j++)
                    {
                        if (bits[start + i + j]) b |= (byte)(1 << j);
                    }
                    data.Add(b);
                }
                return data.ToArray();
            case 0x03:
            case 0x04:
                Check(start, count, 125);
                return ReadRegisters(start, count);
            case 0x05:
                if (count != 0xFF00 && count != 0) throw new ModbusException(3);
                Check(start, 1, 1);
                bits[start] = count == 0xFF00;
                return Echo(f);
            case 0x06:
                Check(start, 1, 1);
                registers[start] = (ushort)count;
                return Echo(f);
            case 0x0F:
                Check(start, count, 1968);
                if (f[6] != (count + 7) / 8) throw new ModbusException(3);
                for (int i = 0; i < count; i++)
                {
                    bits[start + i] = (f[7 + i / 8] & (1 << (i % 8))) != 0;
                }
                return Echo(f);
            case 0x10:
                Check(start, count, 123);
                if (f[6] != count * 2) throw new ModbusException(3);
                WriteRegisters(f, 7, start, count);
                return Echo(f);
            case 0x17:
                int writeStart = Word(f, 6), writeCount = Word(f, 8);
                Check(start, count, 125);
                Check(writeStart, writeCount, 121);
                if (f[10] != writeCount * 2) throw new ModbusException(3);
                WriteRegisters(f, 11, writeStart, writeCount);
                return ReadRegisters(start, count);
            default:
                throw new ModbusException(1);
        }
    }

    // A quantity out of the Modbus range is exception 03H, a range past the table 02H.
    static void Check(int start, int count, int most)
    {
        if (count < 1 || count > most) throw new ModbusException(3);
        if (start + count > Size) throw new ModbusException(2);
    }

    static byte[] ReadRegisters(int start, int count)
    {
        byte[] data = new byte[1 + count * 2];
        data[0] = (byte)(count * 2);
        for (int i = 0; i < count; i++)
        {
            data[1 + i * 2] = (byte)(registers[start + i] >> 8);
            data[2 + i * 2] = (byte)registers[start + i];
        }
        return data;
    }

    static void WriteRegisters(byte[] f, int offset, int start, int count)
    {
        for (int i = 0; i < count; i++)
        {
            registers[start + i] = (ushort)Word(f, offset + i * 2);
        }
    }

    // Address and value (or quantity) as the request gave them.
    static byte[] Echo(byte[] f)
    {
        return new byte[] { f[2], f[3], f[4], f[5] };
    }

    static byte[] Frame(byte fc, byte[] data)
    {
        byte[] frame = new byte[data.Length + 4];
        frame[0] = address;
        frame[1] = fc;
        data.CopyTo(frame, 2);
        ushort crc = Crc(frame, frame.Length - 2);
        frame[frame.Length - 2] = (byte)crc;
        frame[frame.Length - 1] = (byte)(crc >> 8);
        return frame;
    }

    static int Word(byte[] f, int i)
    {
        return (f[i] << 8) | f[i + 1];
    }

    // CRC-16/MODBUS; over a whole frame with its CRC (low byte first) it gives 0.
    static ushort Crc(byte[] data, int length)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < length; i++)
        {
            crc ^= data[i];
            for (int j = 0; j < 8; j++)
            {
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
        }
        return crc;
    }

    class ModbusException : Exception
    {
        public readonly byte Code;

        public ModbusException(byte code)
        {
            Code = code;
        }
    }
}
