/*
 * Checks the 10-bit value mask of the SPI frame on the first serial port, using the trace file
 * named by DAC_TRACE.
 */
using System;
using System.IO;
using System.IO.Ports;
using Xunit;

namespace Stereo_DAC_PORT_DLL.Tests
{
    public class Cla_SPITests
    {
        [Fact]
        public void Frame_KeepsTheLow10BitsForTheNamedChannel()
        {
            string s_trace = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("DAC_TRACE", s_trace);
            Cla_SPI spi = new Cla_SPI();
            spi.Open(SerialPort.GetPortNames()[0], 115200, 'n', 8, 1);
            // 1029 & 0x3FF gives 5, and -1 & 0x3FF gives 1023 on the right.
            spi.set_DA_L(1024 + 5);
            spi.set_DA_R(-1);
            spi.Close();
            Assert.Equal(new[] { "L 5", "R 1023" }, File.ReadAllLines(s_trace));
            File.Delete(s_trace);
        }
    }
}
