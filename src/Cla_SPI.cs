using System;
using System.Runtime.InteropServices;

namespace Stereo_DAC_PORT_DLL
{
    /// <summary>
    /// SPI over the modem lines of a COM port, switched and read through PORT.DLL:
    /// TxD = RESET/RSTi, DTR = MOSI, RTS = SCK; CTS, DCD and DSR read RSTi, MOSI and SCK back.
    /// </summary>
    public class Cla_SPI
    {
        [DllImport("port.dll")] private static extern int OPENCOM(string s_open);
        [DllImport("port.dll")] private static extern void CLOSECOM();
        [DllImport("port.dll")] private static extern void TXD(int i_bit);
        [DllImport("port.dll")] private static extern void DTR(int i_bit);
        [DllImport("port.dll")] private static extern void RTS(int i_bit);
        [DllImport("port.dll")] private static extern int CTS();
        [DllImport("port.dll")] private static extern int DSR();
        [DllImport("port.dll")] private static extern int DCD();

        private bool b_open = false;

        /// <summary>
        /// Opens the port with PORT.DLL's open string, e.g. "COM1:115200,N,8,1". Throws when
        /// OPENCOM answers 0.
        /// </summary>
        public void Open(string portName, int baud, char parity, int dataBits, int stopBits)
        {
            string s_open = portName + ":" + baud + "," + parity + "," + dataBits + "," + stopBits;
            if (OPENCOM(s_open) == 0) throw new InvalidOperationException("OPENCOM " + s_open + " failed");
            b_open = true;
        }

        public void Close()
        {
            CLOSECOM();
            b_open = false;
        }

        public bool isOpen()
        {
            return b_open;
        }

        public void RSTi(bool b_high)
        {
            TXD(b_high ? 1 : 0);
        }

        public void MOSI(bool b_high)
        {
            DTR(b_high ? 1 : 0);
        }

        public void SCK(bool b_high)
        {
            RTS(b_high ? 1 : 0);
        }

        public bool RSTiin()
        {
            return CTS() != 0;
        }

        public bool MOSIin()
        {
            return DCD() != 0;
        }

        public bool SCKin()
        {
            return DSR() != 0;
        }

        public void set_DA_L(int value)
        {
            Write(0x0000, value);
        }

        public void set_DA_R(int value)
        {
            Write(0x8000, value);
        }

        /// <summary>
        /// One SPI frame to the dual 10-bit DAC: bit 15 the channel (0 = left/A, 1 = right/B),
        /// bits 14..12 = 011 (unbuffered, gain 1, active), bits 11..2 the value, bits 1..0 zero.
        /// RSTi low selects the DAC, each bit goes out MSB first on MOSI while SCK is low and is
        /// taken on SCK's rising edge, and RSTi's rising edge latches the word.
        /// </summary>
        private void Write(int i_channel, int value)
        {
            int i_word = i_channel | 0x3000 | ((value & 0x3FF) << 2);
            RSTi(false);
            for (int i = 15; i >= 0; i--)
            {
                SCK(false);
                MOSI(((i_word >> i) & 1) == 1);
                SCK(true);
            }
            RSTi(true);
        }
    }
}
