/*
 * Groups Imageitem records under a name and a path string, and finds one record by its Datapath.
 * Each property only stores what callers assign; ImageCount is kept apart from ImageList.Count,
 * and lookups read the list at call time, so items added later are found too.
 */
namespace GarviLin
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ImageDic
    {
        private string dicpaht;
        private int imageCount;
        /// <summary>
        /// Null until ImageList is set, and the string indexer throws a NullReferenceException if
        /// used before then.
        /// </summary>
        private System.Collections.Generic.List<GarviLin.Imageitem> imageList;
        private string name;

        public string Dicpaht
        {
            get { return  this.dicpaht ; }
            set { this.dicpaht = value; }
        }

        public int ImageCount
        {
            get { return  this.imageCount ; }
            set { this.imageCount = value; }
        }

        public System.Collections.Generic.List<GarviLin.Imageitem> ImageList
        {
            get { return  this.imageList ; }
            set { this.imageList = value; }
        }

        /// <summary>
        /// Linear scan that returns the first match or null; a second item with the same path,
        /// later in the list, is never returned.
        /// </summary>
        public Imageitem this[string datapath]
        {
            get
            {
                Imageitem item;
                IEnumerator<Imageitem> enumerator = this.imageList.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        item = enumerator.Current;
                        // Ordinal, case-sensitive comparison: "a.jpg" does not match "A.jpg", and
                        // a null key matches an item whose Datapath is null.
                        if (string.Equals(item.Datapath, datapath))
                        {
                            return item;
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
                return null;
            }
        }

        public string Name
        {
            get { return  this.name ; }
            set { this.name = value; }
        }
    }
}
