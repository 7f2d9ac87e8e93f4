/*
 * Result codes for a finished conversion, passed in MediaConvertOverEventArgs.
 */
namespace Nova.VideoSwitch
{
    public enum MediaConvertResultType
    {
        NoExist,
        LoadFailed,
        ConvertFailed,
        ConvertOK
    }
}
