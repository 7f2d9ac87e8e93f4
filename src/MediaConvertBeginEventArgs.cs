/*
 * Carries the media item whose conversion is starting; the constructor stores it and the read-only
 * Media property returns it unchanged.
 */
using System;
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public class MediaConvertBeginEventArgs : EventArgs
    {
        private IMedia _media;

        public IMedia Media
        {
            get { return _media; }
        }

        public MediaConvertBeginEventArgs(IMedia media) : base()
        {
            _media = media;
        }
    }
}
