using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One Form1 and one stand-in port at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Stereo_DAC_PORT_DLL.Tests
{
    /// <summary>
    /// Form1 shown as Program.Main shows it, with the stand-in's DAC trace in a temp file. A
    /// WinForms timer answers what waits for a person: it closes message boxes and keeps their
    /// texts, answers the open-file dialog with s_wavFile, and runs onTick once the DAC has put
    /// out a value (e.g. a click on Stop while a pattern plays).
    /// </summary>
    public class Cla_Harness : IDisposable
    {
        public Form1 form;
        public string s_trace = Path.GetTempFileName();
        public string s_wavFile;
        public List<string> messages = new List<string>();
        public Action onTick;
        private Timer timer = new Timer();

        public Cla_Harness()
        {
            Environment.SetEnvironmentVariable("DAC_TRACE", s_trace);
            form = new Form1();
            form.Show();
            timer.Interval = 20;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        public T Get<T>(string s_name) where T : Control
        {
            return (T)form.Controls.Find(s_name, true).Single();
        }

        public void Click(string s_name)
        {
            Get<Button>(s_name).PerformClick();
        }

        public string[] Trace()
        {
            return File.ReadAllLines(s_trace);
        }

        /// <summary>
        /// Runs the message loop for at least ms milliseconds, so that timer1 ticks.
        /// </summary>
        public void Wait(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) Application.DoEvents();
        }

        /// <summary>
        /// Plays the pattern of button s_name until Stop is clicked after its first values.
        /// </summary>
        public void Play(string s_name)
        {
            onTick = () => { onTick = null; Click("btn_Stop"); };
            Click(s_name);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Mono's message box is a form that keeps its text in msgbox_text.
                FieldInfo fi_text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (fi_text != null)
                {
                    messages.Add((string)fi_text.GetValue(f));
                    f.Close();
                }
                else if (f.Text == "Open" && f.ActiveControl is ComboBox)
                {
                    f.ActiveControl.Text = s_wavFile;
                    f.AcceptButton.PerformClick();
                }
            }
            if (onTick != null && new FileInfo(s_trace).Length > 0) onTick();
        }

        public void Dispose()
        {
            timer.Dispose();
            form.Dispose();
            File.Delete(s_trace);
        }
    }
}
