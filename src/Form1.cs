/*
 * Drives a stereo DAC over SPI through serial-port lines, using the spi object. After Open
 * succeeds, the hidden panel appears. The scroll bars set one left or right value, and each
 * waveform button draws a preview into pic_Graf and then sends values in rounds until Stop is
 * pressed. The loops run on the UI thread and call Application.DoEvents after each round, which
 * lets the Stop click set b_stop; Stop_Message then reports the round count i_cnt with the
 * stopwatch time and clears both flags. A timer polls three input lines, and the WAV load fills
 * the wav_ fields and ab_wav for playback of mono files.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace Stereo_DAC_PORT_DLL
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by every handler. The form reopens and closes it through btn_Open_Click and asks
        /// it for isOpen when polling and when closing.
        /// </summary>
        private Cla_SPI spi = new Cla_SPI();
        /// <summary>
        /// Reset and started by each waveform loop and read by Stop_Message, so only one timed run
        /// should be in progress at a time.
        /// </summary>
        Stopwatch sw = new Stopwatch();
        /// <summary>
        /// Precomputed in the constructor as 180 values in 0..1022, so the send loops only index
        /// the tables instead of calling Math.Sin.
        /// </summary>
        int[] ai_sin2 = new int[180];
        int[] ai_sin4 = new int[180];
        int[] ai_sin6 = new int[180];
        /// <summary>
        /// The value -1 in these fields means no wave is loaded yet, and btn_WAV_Click checks
        /// wav_channels for that.
        /// </summary>
        int wav_channels = -1;
        int wav_bitDepth = -1;
        int wav_fileSize = -1;
        int wav_fmtAvgBPS = -1;
        int wav_values = -1;
        double wav_playtime = -1.0;
        /// <summary>
        /// Raw data-chunk bytes of the loaded file, indexed by Read_Sample as bytes for 8-bit files
        /// or byte pairs for 16-bit files.
        /// </summary>
        byte[] ab_wav;
        /// <summary>
        /// Text pictures: each non-space character is one point, whose column sets the left value
        /// and whose row sets the right value. Every row must be at least as long as row 0, because
        /// the loops index each row up to that length.
        /// </summary>
        string[] as_RBS_ULM = { "RRRR    BBBB     SSSS      U    U  L     M   M",
                                "R   R   B   B   S          U    U  L     MM MM",
                                "RRRR    BBBB     SSS       U    U  L     M M M",
                                "R  R    B   B       S      U    U  L     M   M",
                                "R   R   BBBB    SSSS        UUUU   LLLLL M   M" };
        string[] as_Spatz = { "       #                  ",
                              "      # #                 ",
                              "     ##  #        #       ",
                              "     #     #     #####    ",
                              "     #      #   ##    #   ",
                              "     #      ##  #   #  # #",
                              "     #       ###       # #",
                              "     ##               ####",
                              "      #             ### ##",
                              "      ##           #    ##",
                              "       ##          #    # ",
                              "        #         #       ",
                              "        #        ##       ",
                              "       #         #        ",
                              "      #         #         ",
                              "     #         #          ",
                              "   ##  ########           ",
                              "  ##  #                   ",
                              "##   #                    ",
                              "  # #                     ",
                              "  ##                      " };

        private Pen p_Lime = new Pen(Color.Lime);
        private Pen p_Yellow = new Pen(Color.Yellow);
        private Pen p_Magenta = new Pen(Color.Magenta);
        /// <summary>
        /// Created once from pic_Graf in the constructor. Drawings made through it are not kept
        /// when the control repaints.
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Set by the Stop button or by closing the port, checked by each send loop after every
        /// round, and cleared again in Stop_Message.
        /// </summary>
        private bool b_stop = false;
        /// <summary>
        /// Counts completed send rounds. A nonzero value also tells Form1_FormClosing that output
        /// is still running.
        /// </summary>
        private int i_cnt = 0;

        private string s_title = "Stereo DAC via SPI an COMx mit PORT.DLL (fast)";    

        public Form1()
        {
            InitializeComponent();

            string[] portNames = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string s in portNames)
            {
                cob_ComSel.Items.Add(s);
            }
            // With no serial port the list stays empty and Open shows the failed state.
            if (portNames.Length > 0) cob_ComSel.SelectedIndex = 0;

            this.Text = s_title;
            // Polls the input lines every 100 ms for timer1_Tick. That handler also copes with a
            // port that is not yet open.
            timer1.Interval = 100; timer1.Enabled = true;

            // Kept hidden until btn_Open_Click opens the port, so no output control can be used
            // without a port.
            panel1.Visible = false;

            // 10-bit DAC range. A scroll bar's value reachable by the user stops at Maximum -
            // LargeChange + 1, which is set to 1023.
            hsb_Right.Maximum = 1023 + hsb_Right.LargeChange - 1;
            hsb_Left.Maximum = 1023 + hsb_Left.LargeChange - 1;

            // Degrees-to-radians factor, e.g. 90 * f = π/2.
            double f = 2.0 * Math.PI / 360.0;

            btn_Stop.Visible = false;
            btn_Stop.BackColor = Color.Red;

            pic_Graf.BackColor = Color.Black;

            // All later preview drawing goes through this one Graphics object.
            g = pic_Graf.CreateGraphics();

            // Each table spans 0..1022 around 511, e.g. ai_sin2[45] = 511 + 511*sin(90°) = 1022.
            // Over 180 entries a factor k gives k/2 periods: ai_sin2 has one, ai_sin4 two, and
            // ai_sin6 three.
            for (int x = 0; x < 180; x++)
            {
                ai_sin2[x] = (int)(511.0 + 511.0 * Math.Sin(2 * x * f));
                ai_sin4[x] = (int)(511.0 + 511.0 * Math.Sin(4 * x * f));
                ai_sin6[x] = (int)(511.0 + 511.0 * Math.Sin(6 * x * f));
            }

           
            // The dialog shows only .wav files and starts in the user's Music folder.
            openFileDialog1.Filter = "Wav files (*.wav)|*.wav";
            openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        }
      

        /// <summary>
        /// The button colour holds the state. Red means the last open failed, and a click only
        /// clears it; Lime means open, and a click closes the port. Any other colour means a click
        /// tries to open the port named in cob_ComSel.
        /// </summary>
        private void btn_Open_Click(object sender, EventArgs e)
        {
            panel1.Visible = false;
            btn_Open.Text = "Open";
            cob_ComSel.Visible = true;

            if (btn_Open.BackColor==Color.Red) btn_Open.BackColor = SystemColors.ButtonFace;
            else if (btn_Open.BackColor==Color.Lime)
            {
                // b_stop ends a running loop at its next round, and i_cnt is zeroed so that the
                // form may close once the port is shut.
                btn_Open.BackColor = SystemColors.ButtonFace; b_stop = true; i_cnt=0;
                spi.Close();
            }
            else
            {
                try
                {
                    string portName = cob_ComSel.Items[cob_ComSel.SelectedIndex].ToString();
                    spi.Open(portName, 115200, 'n', 8, 1); btn_Open.Text = portName; b_stop = false;
                    // On success the combo box is hidden, so the port cannot be changed until the
                    // port is closed again.
                    btn_Open.BackColor = Color.Lime; cob_ComSel.Visible = false; panel1.Visible = true;
                }
                catch { btn_Open.BackColor = Color.Red; }
            }
        }

        private void btn_RST_High_Click(object sender, EventArgs e)
        {
            spi.RSTi(true);
        }

        private void btn_RST_Low_Click(object sender, EventArgs e)
        {
            spi.RSTi(false);
        }

        private void btn_MOSI_High_Click(object sender, EventArgs e)
        {
            spi.MOSI(true);
        }

        private void btn_MOSI_Low_Click(object sender, EventArgs e)
        {
            spi.MOSI(false);
        }


        private void btn_SCK_High_Click(object sender, EventArgs e)
        {
            spi.SCK(true);
        }

        private void btn_SCK_Low_Click(object sender, EventArgs e)
        {
            spi.SCK(false);
        }

        private void btn_Interface_Click(object sender, EventArgs e)
        {
            Form_Interface infoFenster = new Form_Interface();
            infoFenster.Show();
        }

        /// <summary>
        /// Redraws both positions as crosshair lines scaled from 0..1023 down to the 256-pixel box.
        /// For example, left 1023 gives a vertical line at x = 255, and right 512 gives a
        /// horizontal line at y = 256 - 128 = 128. The new left value then goes to the DAC.
        /// </summary>
        private void hsb_Left_ValueChanged(object sender, EventArgs e)
        {
            g.Clear(Color.Black);
            g.DrawLine(p_Yellow, hsb_Left.Value / 4, 0, hsb_Left.Value / 4, 255);
            g.DrawLine(p_Lime, 0, 256 - hsb_Right.Value / 4, 255, 256 - hsb_Right.Value / 4);
            spi.set_DA_L(hsb_Left.Value);
        }

        /// <summary>
        /// Same drawing as the left handler, so both lines stay visible. Only the right channel is
        /// sent.
        /// </summary>
        private void hsb_Right_ValueChanged(object sender, EventArgs e)
        {
            g.Clear(Color.Black);
            g.DrawLine(p_Yellow, hsb_Left.Value / 4, 0, hsb_Left.Value / 4, 255);
            g.DrawLine(p_Lime, 0, 256 - hsb_Right.Value / 4, 255, 256 - hsb_Right.Value / 4);
            spi.set_DA_R(hsb_Right.Value);
        }

        /// <summary>
        /// Shows the three read-back input lines as HIGH or LOW while the port is open, and "undef"
        /// otherwise.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
          
                if (!spi.isOpen())
                {
                    lbl_DCD.Text = "DCD is undef"; lbl_DSR.Text = "DSR is undef"; lbl_CTS.Text = "CTS is undef";
                }
                else
                {
                    if (spi.MOSIin()) lbl_DCD.Text = "DCD/MOSI is HIGH"; else lbl_DCD.Text = "DCD/MOSI is LOW";
                    if (spi.SCKin()) lbl_DSR.Text = "DSR/SCK is HIGH"; else lbl_DSR.Text = "DSR/SCK is LOW";
                    if (spi.RSTiin()) lbl_CTS.Text = "CTS/RSTi is HIGH"; else lbl_CTS.Text = "CTS/RSTi is LOW";
                }
        }
        /// <summary>
        /// Ends every waveform run. It hides Stop and clears b_stop so that the next run can start,
        /// and it shows rounds and milliseconds, e.g. "57 Quadrate in 2034 ms". Zeroing i_cnt
        /// afterwards lets the form close.
        /// </summary>
        private void Stop_Message(string s_msg)
        {
            btn_Stop.Visible = false; b_stop = false;
            sw.Stop();
            System.Media.SystemSounds.Beep.Play();
            MessageBox.Show(i_cnt + s_msg + " in " + sw.ElapsedMilliseconds + " ms");
            i_cnt = 0;
        }

        private void btn_Quadrat_Click(object sender, EventArgs e)
        {
            g.Clear(Color.Black);
            // The preview divides DAC values by 4, so the range 100..1000 becomes the pixel range
            // 25..250 along the four sides of a square.
            for (int x = 100; x <= 1000; x += 20)
                g.DrawLine(p_Yellow, x / 4, 25, x / 4, 26);
            for (int y = 1000; y >= 100; y -= 50)
                g.DrawLine(p_Yellow, 250, y / 4, 251, y / 4);

            for (int x = 1000; x >= 100; x -= 20)
                g.DrawLine(p_Yellow, x / 4, 250, x / 4, 251);
            for (int y = 100; y <= 1000; y += 50)
                g.DrawLine(p_Yellow, 25, y / 4, 26, y / 4);

            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            // One round traces the square. Left rises 100..1000 in steps of 20 (46 values), right
            // falls 1000..100 in steps of 50 (19 values), and then both go back the same way.
            while (!b_stop)
            {
           
                    for (int x = 100; x <= 1000; x += 20) spi.set_DA_L(x); 
                    for (int x = 1000; x >= 100; x -= 50) spi.set_DA_R(x); 
                    for (int x = 1000; x >= 100; x -= 20) spi.set_DA_L(x); 
                    for (int x = 100; x <= 1000; x += 50) spi.set_DA_R(x); 
                
                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" Quadrate");
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            b_stop = true;
        }

        private void btn_Lissajou_Click(object sender, EventArgs e)
        {
            g.Clear(Color.Black);
            int index;
            // Plots ai_sin4 against ai_sin6, i.e. 2 periods against 3, as a 2:3 figure.
            for (int x = 0; x < 180; x++)
                g.DrawLine(p_Yellow, ai_sin4[x] / 4, ai_sin6[x] / 4, 1 + ai_sin4[x] / 4, 1 + ai_sin6[x] / 4);

            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            while (!b_stop)
            {
                // 1800 steps pass through the 180-entry tables 10 times per round, and the left
                // and right values are sent as a pair each step.
                for (int x = 0; x < 1800; x++)
                {
                    index = x % 180;
                    spi.set_DA_L(ai_sin4[index]);
                    spi.set_DA_R(ai_sin6[index]);
                }
                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" Lissajou");
        }

        private void btn_Sinus_Click(object sender, EventArgs e)
        {
            g.Clear(Color.Black);

            // Each of the three tables is drawn 2 pixels per entry across 360 pixels, scaled by 4
            // and flipped so that high values appear at the top.
            for (int x = 0; x < 180; x++)
            {
                g.DrawLine(p_Lime, 2 * x, 256 - ai_sin2[x] / 4, 2 * x + 1, 256 - ai_sin2[x] / 4);
                g.DrawLine(p_Yellow, 2 * x, 256 - ai_sin4[x] / 4, 2 * x + 1, 256 - ai_sin4[x] / 4);
                g.DrawLine(p_Magenta, 2 * x, 256 - ai_sin6[x] / 4, 2 * x + 1, 256 - ai_sin6[x] / 4);
            }

            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            while (!b_stop)
            {
                // Right gets ten sine periods from ai_sin2, while left gets x/2, a ramp from 0 to
                // 899 that serves as a time axis for the same round.
                for (int x = 0; x < 1800; x++)
                {
                    spi.set_DA_R(ai_sin2[x % 180]);
                    spi.set_DA_L(x / 2);
                }
                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" 100*Sinus");
        }

        private void btn_RbsUlm_Click(object sender, EventArgs e)
        {
            // The preview spaces points 5 pixels apart. Row 0 sets the column count, 46 for this
            // text.
            int length = as_RBS_ULM[0].Length;
            g.Clear(Color.Black);
            for (int y = 0; y < as_RBS_ULM.Length; y++)
            {
                int yp = 10 + 5 * y;
                for (int x = 0; x < length; x++)
                    if (as_RBS_ULM[y].Substring(x, 1) != " ") g.DrawLine(p_Yellow, 10 + 5 * x, yp, 10 + 5 * x + 1, yp + 1);
            }
            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            // Each row sets right to 700 - 100*y (700, 600, ... 300 for the 5 rows), and then each
            // marked column in that row sends left 15*x, up to 15*45 = 675.
            while (!b_stop)
            {
                for (int y = 0; y < as_RBS_ULM.Length; y++)
                {
                    spi.set_DA_R(700 - 100 * y);
                    for (int x = 0; x < length; x++)
                        if (as_RBS_ULM[y].Substring(x, 1) != " ") spi.set_DA_L(15 * x);
                }
                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" RBS-ULM");
        }

        private void btn_Spatz_Click(object sender, EventArgs e)
        {
            // Rows are drawn 3 pixels apart but columns 5 apart, which squeezes the picture
            // vertically in the preview.
            int length = as_Spatz[0].Length;
            g.Clear(Color.Black);
            for (int y = 0; y < as_Spatz.Length; y++)
            {
                int yp = 10 + 3 * y;
                for (int x = 0; x < length; x++)
                    if (as_Spatz[y].Substring(x, 1) != " ") g.DrawLine(p_Yellow, 10 + 5 * x, yp, 10 + 5 * x + 1, yp + 1);

            }
            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            // 21 rows give right values from 700 down to 700 - 20*20 = 300, and the 26 columns
            // give left values up to 20*25 = 500.
            while (!b_stop)
            {
                for (int y = 0; y < as_Spatz.Length; y++)
                {
                    spi.set_DA_R(700 - 20 * y);
                    for (int x = 0; x < length; x++)
                        if (as_Spatz[y].Substring(x, 1) != " ") spi.set_DA_L(20 * x);
                }
                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" Spatz");
        }

        private void btn_Saegezahn_Click(object sender, EventArgs e)
        {
            g.Clear(Color.Black);
            // Draws one short diagonal segment per pixel as the preview line.
            for (int x = 0; x < 360; x++)
                g.DrawLine(p_Yellow, x - 1, x, x, x);

            sw.Reset(); sw.Start();
            btn_Stop.Visible = true; btn_Stop.Focus();
            Application.DoEvents();
            while (!b_stop)
            {
                // Left rises 0, 32, ... 992 (32 values) and then falls 1020, 988, ... 28 (32
                // values) in each round. Right is left unchanged.
                for (int x = 0; x < 1024; x += 32)
                    spi.set_DA_L(x);
                for (int x = 1020; x > 0; x -= 32)
                    spi.set_DA_L(x);

                i_cnt++;
                Application.DoEvents();
            }
            Stop_Message(" Sägezahn");

        }


        /// <summary>
        /// Times 10000 high/low pairs on SCK. Pairs per millisecond equal kHz, so 500 ms gives
        /// 10000 / 500 = 20.00 kHz.
        /// </summary>
        private void btn_MaxSCK_Click(object sender, EventArgs e)
        {
            sw.Reset(); sw.Start();
            for (int i = 0; i < 10000; i++)
            {
                spi.SCK(true);
                spi.SCK(false);
            }
            sw.Stop();

            double fmax = 10000.0 / sw.ElapsedMilliseconds;
            MessageBox.Show("SCK fmax=" + fmax.ToString("F2") + " kHz");

        }

        private void btn_LoadWav_Click(object sender, EventArgs e)
        {
            int iValue;
            int min, max;
            string s = "";
            // Reads the header fields in their fixed RIFF/WAVE order, so the ReadInt32/ReadInt16
            // sequence below must not be reordered.
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                var fileStream = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                var reader = new System.IO.BinaryReader(fileStream);

                // A file too short for its header, or a negative size, ends the load with a
                // message, and the file is closed in any case.
                try
                {
                    // RIFF
                    int chunkID = reader.ReadInt32();
                    // The label is built up step by step while fields are read, so it still shows
                    // the fields read before any exception.
                    wav_fileSize = reader.ReadInt32();
                    lbl_WavInfo.Text= openFileDialog1.FileName + " FileSize=" + wav_fileSize;
                    int riffType = reader.ReadInt32();

                    // FMT
                    int fmtID = reader.ReadInt32();
                    int fmtSize = reader.ReadInt32();
                    int fmtCode = reader.ReadInt16();
                    wav_channels = reader.ReadInt16();
                    lbl_WavInfo.Text += " Channels=" + wav_channels; 
                    int sampleRate = reader.ReadInt32();
                    wav_fmtAvgBPS = reader.ReadInt32();
                    lbl_WavInfo.Text += "\n AvgBPS=" + wav_fmtAvgBPS; 
                    int fmtBlockAlign = reader.ReadInt16();
                    wav_bitDepth = reader.ReadInt16();
                    lbl_WavInfo.Text += " Bits=" + wav_bitDepth; 

                    // A format chunk of size 18 carries a 2-byte extra-size field followed by that
                    // many bytes, which must be consumed before the data chunk ID.
                    if (fmtSize == 18)
                    {
                        // Buffer nur ueberspringen
                        int fmtExtraSize = reader.ReadInt16();
                        reader.ReadBytes(fmtExtraSize);
                    }

                    // Data chunk
                    int dataID = reader.ReadInt32();
                    int dataSize = reader.ReadInt32();
                    // Values per channel. 88200 data bytes of 16-bit stereo give 88200/2/2 = 22050
                    // values. Playtime divides the data bytes by the average bytes per second, so the
                    // 88200 bytes at 22050 Hz (88200 B/s) give 1.000 sec.
                    wav_values = dataSize;
                    if (wav_channels==2) wav_values /= 2;
                    if (wav_bitDepth == 16) wav_values /= 2;
                    wav_playtime = (double)dataSize/wav_fmtAvgBPS;
                    lbl_WavInfo.Text += " Vals=" + wav_values+" Playtime="+wav_playtime.ToString("F3")+" sec";
                
                    // These four constants are compared with the IDs as read. Each mismatch adds
                    // its own text, and all the texts appear in one message, but loading still
                    // continues.
                    if (chunkID != 1179011410) s += " fehlerhafte ID not RIFF";
                    if (riffType != 1163280727) s += " fehlerhafte type not WAVE";
                    if (fmtID != 544501094) s += " fehlerhafte ID not fmt";
                    if (dataID != 1635017060) s += "  fehlerhafte ID not data";
                    if (s != "") MessageBox.Show(s);

                    // Holds the whole data chunk. ReadBytes returns fewer bytes if the file ends
                    // early.
                    ab_wav = reader.ReadBytes(dataSize);
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); return; }
                finally { reader.Close(); }

                // nachsehen
                max = -99999; min = 99999;
                // Scans up to the first 639 sample positions for the extreme values, and the
                // result is shown only for two-channel files.
                for (int j = 1; j < Math.Min(640, wav_values); j += 1)
                {
                    iValue = Read_Sample(j, wav_bitDepth); if (iValue > max) max = iValue; if (iValue < min) min = iValue;
                    if (wav_channels == 2)
                    {
                        iValue = Read_Sample(j, wav_bitDepth); if (iValue > max) max = iValue; if (iValue < min) min = iValue;
                    }
                }
                if (wav_channels == 2) MessageBox.Show("Max=" + max + " Min=" + min);
            }
        }

        /// <summary>
        /// Returns sample x as a value. 8-bit gives the byte 0..255; 16-bit joins the little-endian
        /// byte pair as a signed value. For example, bytes 24 and 252 give 256*252 + 24 - 65536 =
        /// -1000. x counts samples across the interleaved data, not per channel.
        /// </summary>
        public int Read_Sample(int x, int bitDepth)
        {
            int valL, valH;
            if (bitDepth == 8) return ab_wav[x];
            else
            {
                valL = ab_wav[2 * x]; valH = ab_wav[2 * x + 1];
                if (valH >= 128) return 256 * valH + valL - 65536; else return 256 * valH + valL;
            }
        }

        private void btn_WAV_Click(object sender, EventArgs e)
        {
            if (wav_channels<0) MessageBox.Show("No Wave loaded");
            else
            { 
                // At most 4096 values are played per round, so longer files are cut to their
                // start.
                int[] ai_Value = new int[4096];
                int value = 0, valOld = value;
                int i_maxValues = Math.Min(ai_Value.Length,wav_values);

                if (wav_channels == 1)
                {
                    g.Clear(Color.Black);
                    value = Read_Sample(0, wav_bitDepth); valOld = value;
                    for (int j = 1; j < i_maxValues; j += 1)
                    {
                        value = Read_Sample(j, wav_bitDepth);
                        // 16-bit samples -32768..32767 are brought to the 8-bit range 0..255 around
                        // 128, so 1000 becomes 131, and times 4 below that is DAC value 524. 8-bit
                        // samples 0..255 map to 0..1020.
                        if (wav_bitDepth == 16 ) value = 128 + value / 256;
                        // Only the first 360 samples fit the preview, drawn as lines joining each
                        // sample to the one before it.
                        if (j < 360) { g.DrawLine(p_Yellow, j - 1, 255 - valOld, j, 255 - value); valOld = value; }
                        ai_Value[j] = 4*value;
                    }
                    sw.Reset(); sw.Start();
                    btn_Stop.Visible = true; btn_Stop.Focus();
                    Application.DoEvents();
                    // Playback also ends by itself after 100 rounds, and Stop_Message then runs as
                    // for a manual stop.
                    while (!b_stop && i_cnt < 100)
                    {
                        for (int x = 0; x < i_maxValues; x++) spi.set_DA_L(ai_Value[x]);
                        i_cnt++;
                        Application.DoEvents();
                    }
                    Stop_Message(" WAV ");
                }
            }
        }

        /// <summary>
        /// Cancels closing while a run is counting rounds or while the port is still open, so the
        /// port is closed only through the Open button.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (i_cnt != 0)
            {
                MessageBox.Show("Stop DAC first");
                e.Cancel = true;
            }
            else if (spi.isOpen())
            {
                MessageBox.Show("Close COM fisrst");
                e.Cancel = true;
            }
        } 

    }
}
