/*
 * Holds the descriptive fields of one image as plain get/set properties with no validation, so
 * sizes and times stay text and are never parsed here. ImageDic's indexer matches items by
 * Datapath, so that is the field lookups depend on.
 */
using System;
using System.Runtime.CompilerServices;

namespace GarviLin
{
    using System;

    public class Imageitem
    {
        private string dataLocalPath;
        private string datapath;
        /// <summary>
        /// Starts at -1 rather than the int default of 0, so an item whose index was never assigned
        /// can be told apart from one at position 0.
        /// </summary>
        private int index = -1;
        private string information;
        private string loaclPath;
        /// <summary>
        /// Stored as text, so an ordinal comparison of two sizes puts "9" after "10".
        /// </summary>
        private string size;
        private string thumbnails;
        private string type;
        private string writeTime;

        public string DataLocalPath
        {
            get { return  this.dataLocalPath ; }
            set { this.dataLocalPath = value; }
        }

        public string Datapath
        {
            get { return  this.datapath ; }
            set { this.datapath = value; }
        }

        public int Index
        {
            get { return  this.index ; }
            set { this.index = value; }
        }

        public string Information
        {
            get { return  this.information ; }
            set { this.information = value; }
        }

        public string LoaclPath
        {
            get { return  this.loaclPath ; }
            set { this.loaclPath = value; }
        }

        public string Size
        {
            get { return  this.size ; }
            set { this.size = value; }
        }

        public string Thumbnails
        {
            get { return  this.thumbnails ; }
            set { this.thumbnails = value; }
        }

        public string Type
        {
            get { return  this.type ; }
            set { this.type = value; }
        }

        public string WriteTime
        {
            get { return  this.writeTime ; }
            set { this.writeTime = value; }
        }
    }
}
