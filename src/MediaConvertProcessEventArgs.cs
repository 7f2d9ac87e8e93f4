/*
 * Carries one progress report, a percentage and a text, both set once in the constructor and read
 * back through getter-only properties.
 */
using System;
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public class MediaConvertProcessEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as passed; nothing here limits it to the 0 to 100 range.
        /// </summary>
        private int _percent;
        private string _processString;

        public int Percent
        {
            get { return _percent; }
        }

        public string ProcessString
        {
            get { return _processString; }
        }

        public MediaConvertProcessEventArgs(int percent, string processString) : base()
        {
            _percent = percent;
            _processString = processString;
        }
    }
}
