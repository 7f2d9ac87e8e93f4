// Stand-in for the maker's Nova.MediaItem library: the conversion events carry an IMedia, and
// nothing in VideoSwitch calls a member of it.
namespace Nova.MediaItem
{
    public interface IMedia
    {
    }
}
