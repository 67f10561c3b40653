/*
 * Data record for one ebook: local and SD paths for the book and its image, a position index, and
 * text fields for size, type, information and write time.
 */
using System;

namespace GarviLin
{
    public class Ebookitem
    {
        private string ebookLocalPath;
        private string imageLocalPath;
        private string ebookSdPath;
        private string imageSdPath;
        /// <summary>
        /// Starts at -1, so an item never given a position differs from one at index 0.
        /// </summary>
        private int index=-1;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        /// <summary>
        /// Size and WriteTime are kept as plain text; nothing here parses or checks them.
        /// </summary>
        private string size;

        public string Size
        {
            get { return size; }
            set { size = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string information;

        public string Information
        {
            get { return information; }
            set { information = value; }
        }
        private string writeTime;

        public string WriteTime
        {
            get { return writeTime; }
            set { writeTime = value; }
        }
        public string EbookLocalPath
        {
            get { return ebookLocalPath; }
            set { ebookLocalPath = value; }
        }

        public string ImageLocalPath
        {
            get { return imageLocalPath; }
            set { imageLocalPath = value; }
        }

        /// <summary>
        /// EbookDic's indexer matches on this value, so only the first entry with a given path is
        /// reachable through it.
        /// </summary>
        public string EbookSdPath
        {
            get { return ebookSdPath; }
            set { ebookSdPath = value; }
        }
        public string ImageSdPath
        {
            get { return imageSdPath; }
            set { imageSdPath = value; }
        }
    }
}
