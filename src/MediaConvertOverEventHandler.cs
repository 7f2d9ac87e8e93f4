/*
 * Handler signature receiving the sender and the finished conversion's result arguments.
 */
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public delegate void MediaConvertOverEventHandler(object sender, MediaConvertOverEventArgs e);
}
