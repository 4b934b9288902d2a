using System;

namespace ModbusTools
{
    //Modbus 例外碼; ACKNOWLEDGE 代表回應正確
    public enum Exception_Codes
    {
        ILLEGAL_FUNCTION = 1,
        ILLEGAL_DATA_ADDRESS = 2,
        ILLEGAL_DATA_VALUE = 3,
        SLAVE_DEVICE_FAILURE = 4,
        ACKNOWLEDGE = 5,
        SLAVE_DEVICE_BUSY = 6
    }

    //Modbus RTU 指令及回應解碼
    public class ModbusRTU
    {
        // The whole frame last sent (address to CRC); replies are read against it.
        public byte[] TxData;

        //Fun 01H
        public byte[] Read_Coil_Status(ushort start, ushort quantity)
        {
            return Request(0x01, start, quantity);
        }

        //Fun 02H
        public byte[] Read_Input_Status(ushort start, ushort quantity)
        {
            return Request(0x02, start, quantity);
        }

        //Fun 03H
        public byte[] Read_Holding_Registers(ushort start, ushort quantity)
        {
            return Request(0x03, start, quantity);
        }

        //Fun 04H
        public byte[] Read_Input_Registers(ushort start, ushort quantity)
        {
            return Request(0x04, start, quantity);
        }

        //Fun 05H
        public byte[] Force_Single_Coil(ushort address, bool value)
        {
            return Request(0x05, address, (ushort)(value ? 0xFF00 : 0x0000));
        }

        //Fun 06H
        public byte[] Preset_Single_Register(ushort address, ushort value)
        {
            return Request(0x06, address, value);
        }

        //Fun 0FH
        public byte[] Force_Multiple_Coils(ushort address, short count, bool[] values)
        {
            // Bits are packed least significant bit first, eight coils a byte.
            byte[] bits = new byte[(count + 7) / 8];
            for (int i = 0; i < count; i++)
            {
                if (values[i])
                {
                    bits[i / 8] |= (byte)(1 << (i % 8));
                }
            }
            return WithData(Request(0x0F, address, (ushort)count), bits);
        }

        //Fun 10H
        public byte[] Preset_Multiple_Regs(ushort address, short count, ushort[] values)
        {
            return WithData(Request(0x10, address, (ushort)count), Words(values, count));
        }

        //Fun 17H
        public byte[] Read_Write_Multiple_Regs(ushort readAddress, short readCount, ushort writeAddress, short writeCount, ushort[] values)
        {
            byte[] head = Request(0x17, readAddress, (ushort)readCount, writeAddress, (ushort)writeCount);
            return WithData(head, Words(values, writeCount));
        }

        //解碼 Fun 01H/02H 回應
        public bool[] decodeRead_Input_Coil_Status(byte[] frame, out Exception_Codes code)
        {
            if (!IsNormal(frame, out code))
            {
                return new bool[0];
            }
            // Exactly the quantity asked for, never the padding bits of the last byte.
            int quantity = Math.Min(Word(TxData, 4), frame[2] * 8);
            bool[] result = new bool[quantity];
            for (int i = 0; i < quantity; i++)
            {
                result[i] = (frame[3 + i / 8] & (1 << (i % 8))) != 0;
            }
            return result;
        }

        //解碼 Fun 03H/04H/17H 回應
        public ushort[] decodeRead_Input_Holding_Registers(byte[] frame, out Exception_Codes code)
        {
            if (!IsNormal(frame, out code))
            {
                return new ushort[0];
            }
            ushort[] result = new ushort[frame[2] / 2];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = Word(frame, 3 + i * 2);
            }
            return result;
        }

        //解碼 Fun 05H/06H/0FH/10H 回應
        public void decodeWriteCommand(byte[] frame, out Exception_Codes code)
        {
            // The reply echoes the address, then the value (05H/06H) or the quantity (0FH/10H).
            if (IsNormal(frame, out code))
            {
                if (Word(frame, 2) != Word(TxData, 2))
                {
                    code = Exception_Codes.ILLEGAL_DATA_ADDRESS;
                }
                else if (Word(frame, 4) != Word(TxData, 4))
                {
                    code = Exception_Codes.ILLEGAL_DATA_VALUE;
                }
            }
        }

        // A reply whose function code has 0x80 set carries the slave's exception code.
        private bool IsNormal(byte[] frame, out Exception_Codes code)
        {
            code = (frame[1] & 0x80) != 0 ? (Exception_Codes)frame[2] : Exception_Codes.ACKNOWLEDGE;
            return code == Exception_Codes.ACKNOWLEDGE;
        }

        // Function code, then each field big-endian.
        private byte[] Request(byte function, params ushort[] fields)
        {
            byte[] pdu = new byte[1 + fields.Length * 2];
            pdu[0] = function;
            Words(fields, (short)fields.Length).CopyTo(pdu, 1);
            return pdu;
        }

        // Appends the byte count and the data.
        private byte[] WithData(byte[] head, byte[] data)
        {
            byte[] pdu = new byte[head.Length + 1 + data.Length];
            head.CopyTo(pdu, 0);
            pdu[head.Length] = (byte)data.Length;
            data.CopyTo(pdu, head.Length + 1);
            return pdu;
        }

        // The first count values, big-endian.
        private byte[] Words(ushort[] values, short count)
        {
            byte[] data = new byte[count * 2];
            for (int i = 0; i < count; i++)
            {
                data[i * 2] = (byte)(values[i] >> 8);
                data[i * 2 + 1] = (byte)(values[i] & 0xff);
            }
            return data;
        }

        private ushort Word(byte[] data, int index)
        {
            return (ushort)((data[index] << 8) | data[index + 1]);
        }
    }
}
