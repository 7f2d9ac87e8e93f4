/*
 * Reports the outcome of converting one media item: the item, a result code, the list of produced
 * files and a conversion string. Every value comes from the constructor and is exposed through
 * getter-only properties, so handlers can read but not replace them.
 */
using System;
using System.Collections.Generic;
using Nova.MediaItem;

namespace Nova.VideoSwitch
{
    public class MediaConvertOverEventArgs : EventArgs
    {
        private IMedia _media;
        private List<string> _fileList;
        private string _convertString;

        public MediaConvertResultType Result
        {
            get { return _res; }
        }

        public string ConvertString
        {
            get { return _convertString; }
        }

        public List<string> ConvertedFileList
        {
            get { return _fileList; }
        }

        public IMedia Media
        {
            get { return _media; }
        }

        /// <summary>
        /// The ConvertOK initializer is overwritten by the only constructor, which always assigns
        /// the passed result.
        /// </summary>
        private MediaConvertResultType _res = MediaConvertResultType.ConvertOK;

        public MediaConvertOverEventArgs(IMedia media, MediaConvertResultType res, List<string> convertedFileList,string convertString)
            : base()
        {
            _media = media;
            _res = res;
            // The list is kept by reference, so later changes to it by the caller show through
            // ConvertedFileList.
            _fileList = convertedFileList;
            _convertString = convertString;
        }
    }

}
