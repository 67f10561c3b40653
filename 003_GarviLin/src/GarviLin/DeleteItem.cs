/*
 * Carries a file path given at construction, plus a second path and a success flag, all read and
 * written through plain accessors with no checks.
 */
namespace GarviLin
{
    public class DeleteItem
    {
        public DeleteItem(string _filepath)
        {
            this.filepath = _filepath;
        }
        private string filepath;

        public string Filepath
        {
            get { return filepath; }
            set { filepath = value; }
        }

        private string fileEbookImagepath;

        public string FileEbookImagepath
        {
            get { return fileEbookImagepath; }
            set { fileEbookImagepath = value; }
        }
        //EBookManager 用这个名字，同 FileEbookImagepath
        public string FileEbookpath
        {
            // Shares the fileEbookImagepath field with FileEbookImagepath, so a value set through
            // either property reads back through both.
            get { return fileEbookImagepath; }
            set { fileEbookImagepath = value; }
        }
        private bool succses;

        public bool Succses
        {
            get { return succses; }
            set { succses = value; }
        }
    }
}
