/*
 * Drives Form1 the way a user would, through its buttons, scroll bars and port list, while
 * Cla_Harness answers message boxes and the open-file dialog and collects the box texts in
 * messages. Each test checks the window's colours, labels and messages, or the DAC values in the
 * trace file, each line a channel letter and a value such as "L 1023". WriteWav builds the WAV
 * files that the load and play tests pass in through the dialog. Most tests click btn_Open first,
 * so the port is open before lines are switched or values written.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Stereo_DAC_PORT_DLL.Tests
{
    /// <summary>
    /// The jobs of the window, driven through its controls; the stand-in's trace shows what the
    /// DAC put out.
    /// </summary>
    public class Cla_Form1Tests
    {
        [Fact]
        public void Start_ShowsTitleIconAndPortsWithPanelHidden()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                // Expected at start: the title, a 16-pixel icon, a filled port list with its first
                // entry selected, and the control panel hidden until a port opens.
                Assert.Equal("Stereo DAC via SPI an COMx mit PORT.DLL (fast)", h.form.Text);
                Assert.Equal(16, h.form.Icon.Width);
                Assert.NotEmpty(h.Get<ComboBox>("cob_ComSel").Items);
                Assert.Equal(0, h.Get<ComboBox>("cob_ComSel").SelectedIndex);
                Assert.False(h.Get<Panel>("panel1").Visible);
            }
        }

        [Fact]
        public void Interface_OpensTheWiringWindow()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Interface");
                // Single fails if the wiring window is missing or open twice; it is closed at the
                // end so later tests don't find it in OpenForms.
                Form f = Application.OpenForms.OfType<Form_Interface>().Single();
                Assert.Equal("Interface", f.Text);
                Assert.Contains("TxD", f.Controls.Find("lbl_Interface", false).Single().Text);
                f.Close();
            }
        }

        [Fact]
        public void Open_TurnsLimeWithPanel_ClickOnLimeCloses()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                Button btn = h.Get<Button>("btn_Open");
                h.Click("btn_Open");
                Assert.Equal(Color.Lime, btn.BackColor);
                // An open port shows its name on a lime button, and a second click on the same
                // button closes it and brings back ButtonFace and "Open".
                Assert.Equal(h.Get<ComboBox>("cob_ComSel").Text, btn.Text);
                Assert.True(h.Get<Panel>("panel1").Visible);

                h.Click("btn_Open");
                Assert.Equal(SystemColors.ButtonFace, btn.BackColor);
                Assert.Equal("Open", btn.Text);
                Assert.False(h.Get<Panel>("panel1").Visible);
            }
        }

        [Fact]
        public void Open_MissingPortTurnsRed_ClickOnRedClears()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                ComboBox cob = h.Get<ComboBox>("cob_ComSel");
                Button btn = h.Get<Button>("btn_Open");
                // Adding and selecting a name that no port answers to makes the open fail, so the
                // button turns red and the panel stays hidden; the next click brings back
                // ButtonFace.
                cob.SelectedIndex = cob.Items.Add("/dev/no_such_tty");
                h.Click("btn_Open");
                Assert.Equal(Color.Red, btn.BackColor);
                Assert.False(h.Get<Panel>("panel1").Visible);

                h.Click("btn_Open");
                Assert.Equal(SystemColors.ButtonFace, btn.BackColor);
            }
        }

        [Fact]
        public void Open_WithEmptyPortListTurnsRed()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                // With nothing to select, the open fails in the same way as it does for a missing
                // port.
                h.Get<ComboBox>("cob_ComSel").Items.Clear();
                h.Click("btn_Open");
                Assert.Equal(Color.Red, h.Get<Button>("btn_Open").BackColor);
            }
        }

        [Fact]
        public void ReadBack_UndefWhileClosed_LowAfterOpen()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                // Waiting lets timer1 tick and refresh the read-back labels: undef while closed,
                // and all three LOW once the port is open.
                h.Wait(250);
                Assert.Equal("DCD is undef", h.Get<Label>("lbl_DCD").Text);
                h.Click("btn_Open");
                h.Wait(250);
                Assert.Equal("DCD/MOSI is LOW", h.Get<Label>("lbl_DCD").Text);
                Assert.Equal("DSR/SCK is LOW", h.Get<Label>("lbl_DSR").Text);
                Assert.Equal("CTS/RSTi is LOW", h.Get<Label>("lbl_CTS").Text);
            }
        }

        [Fact]
        public void HighLowButtons_SwitchTheLines()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                foreach (string s_level in new[] { "High", "Low" })
                {
                    // The board feeds each driven line back to a modem input (RSTi to CTS, MOSI to
                    // DCD, SCK to DSR), so each label follows its button; ToUpper turns "High"
                    // into "HIGH".
                    h.Click("btn_MOSI_" + s_level); h.Click("btn_SCK_" + s_level); h.Click("btn_RST_" + s_level);
                    h.Wait(250);
                    string s_is = " is " + s_level.ToUpper();
                    Assert.Equal("DCD/MOSI" + s_is, h.Get<Label>("lbl_DCD").Text);
                    Assert.Equal("DSR/SCK" + s_is, h.Get<Label>("lbl_DSR").Text);
                    Assert.Equal("CTS/RSTi" + s_is, h.Get<Label>("lbl_CTS").Text);
                }
            }
        }

        [Fact]
        public void ScrollBars_SetTheDacUpTo1023()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                HScrollBar hsb_Left = h.Get<HScrollBar>("hsb_Left");
                HScrollBar hsb_Right = h.Get<HScrollBar>("hsb_Right");
                // The highest value a user reaches by scrolling.
                hsb_Left.Value = hsb_Left.Maximum - hsb_Left.LargeChange + 1;
                hsb_Right.Value = hsb_Right.Maximum - hsb_Right.LargeChange + 1;
                // Each change of Value writes one frame, so the whole trace holds exactly these
                // three values, and the top scroll position comes out as 1023, the highest 10-bit
                // value.
                hsb_Right.Value = 700;
                Assert.Equal(new[] { "L 1023", "R 1023", "R 700" }, h.Trace());
            }
        }

        /// <summary>
        /// Each row gives the pattern's button, the text that follows the count in its closing
        /// message, and the first four values of the trace; for example, Quadrate climbs on the
        /// left in steps of 20 and Sägezahn in steps of 32.
        /// </summary>
        [Theory]
        [InlineData("btn_Quadrat", " Quadrate", "L 100", "L 120", "L 140", "L 160")]
        [InlineData("btn_Sinus", " 100*Sinus", "R 511", "L 0", "R 528", "L 0")]
        [InlineData("btn_Lissajou", " Lissajou", "L 511", "R 511", "L 546", "R 564")]
        [InlineData("btn_RbsUlm", " RBS-ULM", "R 700", "L 0", "L 15", "L 30")]
        [InlineData("btn_Spatz", " Spatz", "R 700", "L 140", "R 680", "L 120")]
        [InlineData("btn_Saegezahn", " Sägezahn", "L 0", "L 32", "L 64", "L 96")]
        public void Pattern_PlaysUntilStop(string s_button, string s_msg, params string[] as_first)
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                // Play has the harness click Stop as soon as the trace holds a value, so every
                // pattern runs only briefly.
                h.Play(s_button);
                // The message is a count of at least 1, then the pattern's name, then the run time
                // in ms.
                Assert.Matches("^[1-9][0-9]*" + Regex.Escape(s_msg) + " in [0-9]+ ms$", h.messages.Single());
                Assert.Equal(as_first, h.Trace().Take(4));
                Assert.False(h.Get<Button>("btn_Stop").Visible);
            }
        }

        [Fact]
        public void Pattern_PlaysAfterThePortWasClosedAndOpenedAgain()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                // Open, close, then open again; the pattern must still play on the reopened port.
                h.Click("btn_Open"); h.Click("btn_Open"); h.Click("btn_Open");
                h.Play("btn_Quadrat");
                Assert.Matches("^[1-9][0-9]* Quadrate in", h.messages.Single());
            }
        }

        [Fact]
        public void MaxSCK_ShowsFrequencyOfSckCycles()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                h.Click("btn_MOSI_High");
                h.Click("btn_MaxSCK");
                // With RSTi low the board shifted in every SCK cycle: the last 16 are all ones.
                h.Click("btn_RST_High");
                Assert.Matches("^SCK fmax=.+ kHz$", h.messages.Single());
                // The latched word is 0xFFFF: bit 15 set selects the right channel and bits 11..2,
                // all ones, give 1023, and it is the only frame in the trace.
                Assert.Equal(new[] { "R 1023" }, h.Trace());
            }
        }

        [Fact]
        public void LoadWav_ShowsFiguresAndMaxMinOfStereo()
        {
            // 16-bit stereo at 8000 Hz: 3200 data bytes are 800 values a channel, 0.1 sec.
            byte[] ab_data = new byte[3200];
            for (int k = 0; k < 1600; k++)
            {
                // Sample k is 10*k - 3000, written low byte first, so the values run from -3000
                // upward in steps of 10.
                short value = (short)(10 * k - 3000);
                ab_data[2 * k] = (byte)value; ab_data[2 * k + 1] = (byte)(value >> 8);
            }
            using (Cla_Harness h = new Cla_Harness())
            {
                h.s_wavFile = WriteWav("RIFF", "WAVE", 2, 16, 8000, ab_data);
                h.Click("btn_LoadWav");
                // FileSize matches the RIFF size field, 36 + 3200 = 3236; AvgBPS = 8000*2*16/8 =
                // 32000; Vals = 3200 / (2 channels * 2 bytes) = 800; 800 / 8000 Hz = 0.100 sec.
                Assert.Equal(h.s_wavFile + " FileSize=3236 Channels=2\n AvgBPS=32000 Bits=16 Vals=800 Playtime=0.100 sec",
                             h.Get<Label>("lbl_WavInfo").Text);
                // The expected figures are samples 639 and 1: 10*639 - 3000 = 3390 and 10*1 - 3000
                // = -2990.
                Assert.Equal("Max=3390 Min=-2990", h.messages.Single());
            }
        }

        [Fact]
        public void LoadWav_WrongChunkIdsGiveMessage()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                // Both chunk ids are wrong, and the single message names both failures, so the
                // type check still runs after a bad RIFF id.
                h.s_wavFile = WriteWav("RIFX", "WAVX", 1, 8, 8000, new byte[640]);
                h.Click("btn_LoadWav");
                Assert.Equal(" fehlerhafte ID not RIFF fehlerhafte type not WAVE", h.messages.Single());
            }
        }

        [Fact]
        public void Wav_PlaysMonoBufferHundredTimesOnLeft()
        {
            byte[] ab_data = new byte[640];
            for (int k = 0; k < 640; k++) ab_data[k] = (byte)k;
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                h.Click("btn_WAV");
                Assert.Equal("No Wave loaded", h.messages.Single());

                h.s_wavFile = WriteWav("RIFF", "WAVE", 1, 8, 8000, ab_data);
                h.Click("btn_LoadWav");
                h.Click("btn_WAV");
                // 640 one-byte mono samples played 100 times give 64000 left values; byte k goes
                // out as k*4, so 255 gives 1020, and index 640 starts the second pass at 0.
                Assert.Matches("^100 WAV  in [0-9]+ ms$", h.messages.Last());
                string[] as_trace = h.Trace();
                Assert.Equal(64000, as_trace.Length);
                Assert.Equal(new[] { "L 0", "L 4", "L 8" }, as_trace.Take(3));
                Assert.Equal("L 1020", as_trace[255]);
                Assert.Equal("L 0", as_trace[640]);

                // High bytes 128, 129, ... make the 16-bit samples -32768, -32512, ..., which come to
                // 8-bit values 0, 1, ... and so to DAC values 0, 4, ...
                byte[] ab_data16 = new byte[1280];
                for (int k = 0; k < 640; k++) ab_data16[2 * k + 1] = (byte)(k + 128);
                h.s_wavFile = WriteWav("RIFF", "WAVE", 1, 16, 8000, ab_data16);
                h.Click("btn_LoadWav");
                h.Click("btn_WAV");
                // The trace still holds the first playback's 64000 lines, so they are skipped.
                as_trace = h.Trace().Skip(64000).ToArray();
                Assert.Equal(new[] { "L 0", "L 4", "L 8" }, as_trace.Take(3));
                Assert.Equal("L 1020", as_trace[255]);
            }
        }

        [Fact]
        public void Closing_RefusedWhilePatternRunsOrPortIsOpen()
        {
            using (Cla_Harness h = new Cla_Harness())
            {
                h.Click("btn_Open");
                // While the port is open, closing the window is refused with a message and the
                // form stays.
                h.form.Close();
                Assert.Equal("Close COM fisrst", h.messages.Single());

                // A timer's tick does not come again while its handler runs, so the refusal's message
                // box is shown from the pattern's own message loop.
                h.onTick = () =>
                {
                    h.onTick = null;
                    h.form.BeginInvoke((Action)(() => { h.form.Close(); h.Click("btn_Stop"); }));
                };
                h.Click("btn_Quadrat");
                // messages[0] is the earlier refusal; the close tried while the pattern plays
                // gives the second message.
                Assert.Equal("Stop DAC first", h.messages[1]);
                Assert.False(h.form.IsDisposed);

                // Once this click has closed the port, closing the window goes through and
                // disposes it.
                h.Click("btn_Open");
                h.form.Close();
                Assert.True(h.form.IsDisposed);
            }
        }

        /// <summary>
        /// Writes a 44-byte PCM WAV header and the data to a temp file: RIFF size 36 + data length,
        /// a 16-byte fmt chunk with format 1, byte rate rate*channels*bits/8 and block align
        /// channels*bits/8, for example 32000 and 4 for 16-bit stereo at 8000 Hz. The ids are
        /// written as given, so broken ones can be tested.
        /// </summary>
        private static string WriteWav(string s_riff, string s_wave, short channels, short bits, int rate, byte[] ab_data)
        {
            string s_file = Path.GetTempFileName();
            using (BinaryWriter w = new BinaryWriter(File.Create(s_file)))
            {
                w.Write(Encoding.ASCII.GetBytes(s_riff)); w.Write(36 + ab_data.Length); w.Write(Encoding.ASCII.GetBytes(s_wave));
                w.Write(Encoding.ASCII.GetBytes("fmt ")); w.Write(16); w.Write((short)1); w.Write(channels);
                w.Write(rate); w.Write(rate * channels * bits / 8); w.Write((short)(channels * bits / 8)); w.Write(bits);
                w.Write(Encoding.ASCII.GetBytes("data")); w.Write(ab_data.Length); w.Write(ab_data);
            }
            return s_file;
        }
    }
}
