/*
 * Converts SelectFilePath to OutputFile by running mencoder as a child process on a background
 * thread, and reports progress parsed from its standard output. SetMencoderCommandArg must run
 * before StartCurrentConvert, because Convert launches mencoder with whatever _commandArg holds at
 * that moment. The worker thread and StopCurrentConvert share _process and _stopped under a lock
 * on this. A stop that comes before the process is stored still kills it once it starts, and a
 * stopped run raises no over event. The over event reports NoExist, ConvertOK or ConvertFailed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Nova.VideoSwitch
{
    /// <summary>
    /// 调用MEncoder进行视频转换，所有事件都在转换线程中触发
    /// </summary>
    public class MediaConvertor : IDisposable
    {
        /// <summary>
        /// Matches a percentage in parentheses with optional spaces inside, e.g. "( 42%)" captures
        /// 42.
        /// </summary>
        private static readonly Regex PercentRegex = new Regex(@"\(\s*(\d+)%\)");
        private Process _process;
        /// <summary>
        /// Set by StopCurrentConvert and cleared by StartCurrentConvert; Convert checks it after
        /// starting mencoder and again after it exits.
        /// </summary>
        private bool _stopped;
        private string _commandArg;

        public event MediaConvertBeginEventHandler MediaConvertBeginEvent;
        public event MediaConvertProcessEventHandler MediaConvertProcessEvent;
        public event MediaConvertOverEventHandler MediaConvertOverEvent;

        public string MenCoderPath { get; set; }
        public string SelectFilePath { get; set; }
        /// <summary>
        /// 存储路径，不含后缀
        /// </summary>
        public string SaveConvertPath { get; set; }
        /// <summary>
        /// 存储格式，不含点
        /// </summary>
        public string SaveFormat { get; set; }
        public Size VideoScale { get; set; }
        /// <summary>
        /// xvid 或 mpeg4
        /// </summary>
        public string VideoCodec { get; set; }
        public int VideoBitrate { get; set; }

        private string OutputFile
        {
            // E.g. SaveConvertPath "C:\out\movie" with SaveFormat "avi" gives "C:\out\movie.avi".
            get { return SaveConvertPath + "." + SaveFormat; }
        }

        /// <summary>
        /// 设置MEncoder参数，为null时按当前属性生成
        /// </summary>
        public void SetMencoderCommandArg(string commandArg)
        {
            // A non-null argument is used verbatim, so the size, codec and bitrate properties then
            // have no effect on the command; OutputFile is still used for the success check.
            if (commandArg != null)
            {
                _commandArg = commandArg;
                return;
            }

            StringBuilder arg = new StringBuilder();
            // The paths are quoted so spaces survive; e.g. an 800x600 VideoScale yields "-vf
            // scale=800:600".
            arg.AppendFormat("\"{0}\" -o \"{1}\" -vf scale={2}:{3}", SelectFilePath, OutputFile, VideoScale.Width, VideoScale.Height);
            // The comparison is case-sensitive: only exactly "xvid" selects the xvid encoder, and
            // any other value, e.g. "mpeg4", is passed to lavc as vcodec.
            if (VideoCodec == "xvid")
                arg.AppendFormat(" -ovc xvid -xvidencopts bitrate={0}", VideoBitrate);
            else
                arg.AppendFormat(" -ovc lavc -lavcopts vcodec={0}:vbitrate={1}", VideoCodec, VideoBitrate);
            arg.Append(" -oac mp3lame");
            // Any format other than avi in any case, e.g. "mp4", adds the lavf muxer; "AVI" does
            // not.
            if (!string.Equals(SaveFormat, "avi", StringComparison.OrdinalIgnoreCase))
                arg.Append(" -of lavf");
            _commandArg = arg.ToString();
        }

        /// <summary>
        /// 在新线程中开始转换
        /// </summary>
        public void StartCurrentConvert()
        {
            // Cleared before the thread starts so a stop from an earlier run does not cancel this
            // one.
            _stopped = false;
            Thread thread = new Thread(Convert);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Convert()
        {
            // A missing source raises only the over event, with NoExist, an empty file list and an
            // empty string; the begin event is skipped.
            if (!File.Exists(SelectFilePath))
            {
                RaiseOver(MediaConvertResultType.NoExist, new List<string>(), "");
                return;
            }

            if (MediaConvertBeginEvent != null)
                MediaConvertBeginEvent(this, new MediaConvertBeginEventArgs(null));

            ProcessStartInfo info = new ProcessStartInfo(MenCoderPath, _commandArg);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            // Only standard output is redirected; progress is read from it.
            info.RedirectStandardOutput = true;
            Process process = Process.Start(info);
            // If StopCurrentConvert ran between Process.Start and here, it saw a null _process and
            // could not kill it, so the stop is applied here.
            lock (this)
            {
                _process = process;
                if (_stopped)
                    process.Kill();
            }

            // MEncoder ends its progress lines with \r and its other lines with \n.
            string lastLine = "";
            StringBuilder line = new StringBuilder();
            int percent = -1;
            int ch;
            // The loop ends when mencoder closes its output, and Read returns -1.
            while ((ch = process.StandardOutput.Read()) >= 0)
            {
                if (ch != '\r' && ch != '\n')
                {
                    line.Append((char)ch);
                    continue;
                }
                // Skips empty segments, such as the second character of "\r\n", so lastLine keeps
                // the last non-empty line.
                if (line.Length == 0)
                    continue;
                lastLine = line.ToString();
                line.Length = 0;
                Match match = PercentRegex.Match(lastLine);
                // MEncoder prints 101% at the end; the progress bar takes 0 to 100.
                int newPercent = match.Success ? Math.Min(int.Parse(match.Groups[1].Value), 100) : percent;
                // The event is raised only when the value changes. A line without a percentage
                // keeps the previous value, and percent starts at -1, so the first match always
                // raises it.
                if (newPercent != percent && MediaConvertProcessEvent != null)
                    MediaConvertProcessEvent(this, new MediaConvertProcessEventArgs(newPercent, lastLine));
                percent = newPercent;
            }
            // The wait comes after end of output so that ExitCode is available.
            process.WaitForExit();

            lock (this)
            {
                _process = null;
                // A stopped run ends here without an over event.
                if (_stopped)
                    return;
            }
            // Success needs both exit code 0 and an existing output file; the last output line
            // travels as the message text.
            bool ok = process.ExitCode == 0 && File.Exists(OutputFile);
            RaiseOver(ok ? MediaConvertResultType.ConvertOK : MediaConvertResultType.ConvertFailed, new List<string> { OutputFile }, lastLine);
        }

        private void RaiseOver(MediaConvertResultType result, List<string> fileList, string convertString)
        {
            if (MediaConvertOverEvent != null)
                MediaConvertOverEvent(this, new MediaConvertOverEventArgs(null, result, fileList, convertString));
        }

        /// <summary>
        /// 停止当前转换，不触发完成事件
        /// </summary>
        public void StopCurrentConvert()
        {
            lock (this)
            {
                _stopped = true;
                // The HasExited check skips killing a process that has already finished.
                if (_process != null && !_process.HasExited)
                    _process.Kill();
            }
        }

        public void Dispose()
        {
            StopCurrentConvert();
        }
    }
}
