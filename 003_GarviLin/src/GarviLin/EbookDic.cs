/*
 * Groups ebook entries under a name and a path, and finds an entry by its SD path through a string
 * indexer.
 */
using System;
using System.Collections.Generic;

namespace GarviLin
{
    public class EbookDic
    {
        private string name;
        private string dicpaht;
        private List<Ebookitem> ebookList;
        /// <summary>
        /// Stored on its own: nothing here keeps it in step with the number of items in EbookList.
        /// </summary>
        private int ebookCount;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Dicpaht
        {
            get { return dicpaht; }
            set { dicpaht = value; }
        }	

        public List<Ebookitem> EbookList
        {
            get { return ebookList; }
            set { ebookList = value; }
        }
        public Ebookitem this[string ebookSdPath]
        {
            // Scans the list in order and returns the first entry whose EbookSdPath matches
            // exactly (ordinal, case-sensitive), or null if none matches; a null EbookList throws
            // when enumerated.
            get { foreach (Ebookitem item in ebookList)
                {
                    if (string.Equals(item.EbookSdPath, ebookSdPath))
                        return item;
                }
                return null;
            }
        }

        public int EbookCount
        {
            get { return ebookCount; }
            set { ebookCount = value; }
        }
	
    }
}
