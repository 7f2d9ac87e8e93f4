/*
 * Opens FormMain with "zh-CN#VideoSwitch" the way Program does, then fills its fields and clicks
 * its buttons by control name. It pumps the message loop with Application.DoEvents, so UI work
 * runs on the test thread. A WinForms timer on that same loop answers each visible
 * CustomMessageBox and records it in Messages, so modal boxes never block a test. Static helpers
 * make temporary folders, build a cached source video with mencoder, run external tools and look
 * for a running mencoder process. Test parallelization is off for the assembly because tests share
 * OpenForms, mencoder processes and the cached video.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Nova.VideoSwitch;
using Nova.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoSwitch.Tests
{
    /// <summary>
    /// Starts FormMain the way Program does and drives it as a user would.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public FormMain Form { get; private set; }
        public List<string> Messages { get; private set; }
        /// <summary>
        /// The timer ticks only while messages are pumped. ShowDialog runs its own modal loop, so
        /// the timer still fires while a box is open and can close it.
        /// </summary>
        private readonly System.Windows.Forms.Timer _boxTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Every message box that opens is recorded as "caption|text|buttons" and answered with
        /// the button of AnswerResult.
        /// </summary>
        public DialogResult AnswerResult { get; set; }

        public FormDriver()
        {
            Messages = new List<string>();
            AnswerResult = DialogResult.OK;
            _boxTimer.Interval = 50;
            _boxTimer.Tick += AnswerBoxes;
            _boxTimer.Start();
            // Starting in zh-CN makes the tests expect Chinese captions and texts.
            Form = new FormMain("zh-CN#VideoSwitch");
            Form.Show();
            // Processes pending messages so the window has finished showing before a test reads
            // its controls.
            Application.DoEvents();
        }

        private void AnswerBoxes(object sender, EventArgs e)
        {
            // ToList copies the boxes first, because clicking a button closes a box and changes
            // OpenForms during the loop.
            foreach (CustomMessageBox box in Application.OpenForms.OfType<CustomMessageBox>().Where(b => b.Visible).ToList())
            {
                // Ordered left to right; CustomMessageBox places No rightmost and Yes to its left,
                // so a YesNo box records "是,否".
                List<Button> buttons = box.Controls.OfType<Button>().OrderBy(b => b.Left).ToList();
                Messages.Add(box.Text + "|" + box.Controls.OfType<Label>().Single().Text + "|" + string.Join(",", buttons.Select(b => b.Text)));
                // Single throws if the box has no button with AnswerResult, e.g. answering No to a
                // box that has only OK.
                buttons.Single(b => b.DialogResult == AnswerResult).PerformClick();
            }
        }

        public T Find<T>(string name) where T : System.Windows.Forms.Control
        {
            // Searches all nested controls; Single throws when the name matches none or several.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Click(string buttonName)
        {
            Find<Button>(buttonName).PerformClick();
            // Pumps messages so work the click handler queued is processed before the caller
            // continues.
            Application.DoEvents();
        }

        public void Convert(string source, string save)
        {
            Find<TextBox>("tb_SelMediaPath").Text = source;
            Find<TextBox>("tb_saveMediaPath").Text = save;
            Click("btnConvert");
        }

        /// <summary>
        /// Polls every 20 ms while pumping messages, so the box timer and UI callbacks keep
        /// running, and throws TimeoutException after 60 seconds.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(60))
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public void WaitForMessage()
        {
            WaitFor(() => Messages.Count > 0);
        }

        public void Dispose()
        {
            // Disposed before closing so no more boxes are answered during teardown.
            _boxTimer.Dispose();
            Form.Close();
            Application.DoEvents();
        }

        private static string _sourceVideo;

        /// <summary>
        /// A 64x48 video of 20 frames, encoded by mencoder from PNG frames drawn here.
        /// </summary>
        public static string SourceVideo()
        {
            // Cached in a static field, so every test in the run shares one file.
            if (_sourceVideo != null)
                return _sourceVideo;
            string folder = NewFolder();
            for (int i = 0; i < 20; i++)
            {
                using (Bitmap frame = new Bitmap(64, 48))
                {
                    using (Graphics g = Graphics.FromImage(frame))
                        g.Clear(Color.FromArgb(i * 12, 80, 160));
                    // Zero-padded names, f00 to f19, sort in frame order.
                    frame.Save(Path.Combine(folder, "f" + i.ToString("00") + ".png"), ImageFormat.Png);
                }
            }
            string video = Path.Combine(folder, "source.avi");
            // 20 frames at fps=10 make a two-second clip.
            Run("mencoder", "\"mf://" + folder + "/f*.png\" -mf w=64:h=48:fps=10:type=png -ovc lavc -lavcopts vcodec=mpeg4 -o \"" + video + "\"");
            return _sourceVideo = video;
        }

        /// <summary>
        /// Mono names a process by the path of its program.
        /// </summary>
        public static bool MencoderRuns()
        {
            foreach (Process process in Process.GetProcesses())
            {
                try
                {
                    // GetFileName strips the path, so "/usr/bin/mencoder" matches.
                    if (Path.GetFileName(process.ProcessName) == "mencoder")
                        return true;
                }
                catch (InvalidOperationException)
                {
                    // The process ended while the list was read.
                }
            }
            return false;
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, a new folder on each call.
            string folder = Path.Combine(Path.GetTempPath(), "videoswitch-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Reads all output before waiting so a full pipe cannot stall the child; standard
                // error is not captured.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
