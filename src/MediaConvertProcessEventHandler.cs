/*
 * Handler signature receiving the sender and one progress report of a conversion.
 */
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public delegate void MediaConvertProcessEventHandler(object sender, MediaConvertProcessEventArgs e);
}
