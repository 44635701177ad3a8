// Stand-in for the Modbus.Device library, which is not served here. It speaks Modbus RTU function 3
// (read holding registers) over the SerialPort it is handed: the frame and its CRC, exception
// replies, the port's timeouts and the retries. It carries only the members that velleTo calls.
using System;
using System.IO;
using System.IO.Ports;

namespace Modbus
{
    /// <summary>A slave answered with an exception reply.</summary>
    public class SlaveException : Exception
    {
        public byte SlaveExceptionCode;

        public SlaveException(byte code) : base("Modbus slave exception code " + code)
        {
            SlaveExceptionCode = code;
        }
    }
}

namespace Modbus.Device
{
    public class ModbusTransport
    {
        /// <summary>How many more times a request is sent after a timeout or a bad frame.</summary>
        public int Retries = 3;
    }

    public class ModbusSerialMaster : IDisposable
    {
        private readonly SerialPort _port;
        private readonly ModbusTransport _transport = new ModbusTransport();

        private ModbusSerialMaster(SerialPort port)
        {
            _port = port;
        }

        public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
        {
            return new ModbusSerialMaster(serialPort);
        }

        public ModbusTransport Transport
        {
            get { return _transport; }
        }

        public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
        {
            byte[] request = { slaveAddress, 3, (byte)(startAddress >> 8), (byte)startAddress,
                (byte)(numberOfPoints >> 8), (byte)numberOfPoints, 0, 0 };
            AppendCrc(request);
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    _port.DiscardInBuffer();
                    _port.Write(request, 0, request.Length);
                    return ReadResponse(slaveAddress, numberOfPoints);
                }
                catch (Exception e) when ((e is TimeoutException || e is IOException) && attempt < _transport.Retries)
                {
                }
            }
        }

        private ushort[] ReadResponse(byte slaveAddress, ushort numberOfPoints)
        {
            byte[] head = ReadBytes(3);
            byte[] frame;
            if ((head[1] & 0x80) != 0)
            {
                frame = Join(head, ReadBytes(2));
                CheckFrame(frame, slaveAddress);
                throw new SlaveException(head[2]);
            }
            frame = Join(head, ReadBytes(head[2] + 2));
            CheckFrame(frame, slaveAddress);
            if (head[1] != 3 || head[2] != numberOfPoints * 2)
                throw new IOException("Unexpected Modbus response");
            ushort[] registers = new ushort[numberOfPoints];
            for (int i = 0; i < numberOfPoints; i++)
                registers[i] = (ushort)((frame[3 + 2 * i] << 8) | frame[4 + 2 * i]);
            return registers;
        }

        private static void CheckFrame(byte[] frame, byte slaveAddress)
        {
            ushort crc = Crc(frame, frame.Length - 2);
            if (frame[frame.Length - 2] != (byte)crc || frame[frame.Length - 1] != (byte)(crc >> 8))
                throw new IOException("Modbus CRC check failed");
            if (frame[0] != slaveAddress)
                throw new IOException("Modbus response from another slave");
        }

        private byte[] ReadBytes(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
                read += _port.Read(buffer, read, count - read);
            return buffer;
        }

        private static byte[] Join(byte[] a, byte[] b)
        {
            byte[] all = new byte[a.Length + b.Length];
            a.CopyTo(all, 0);
            b.CopyTo(all, a.Length);
            return all;
        }

        /// <summary>Writes the CRC of all but the last two bytes into them, low byte first.</summary>
        public static void AppendCrc(byte[] frame)
        {
            ushort crc = Crc(frame, frame.Length - 2);
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
        }

        public static ushort Crc(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }

        public void Dispose()
        {
            _port.Close();
        }
    }
}
