/*
 * Handler signature receiving the sender and the arguments naming the media about to convert.
 */
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public delegate void MediaConvertBeginEventHandler(object sender, MediaConvertBeginEventArgs e);
}
