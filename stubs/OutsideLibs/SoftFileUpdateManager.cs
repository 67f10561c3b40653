// Stand-in for the SoftFileUpdateManager library: the description of the program the updater is started for.
namespace SoftFileUpdateManager
{
    public class SoftWare
    {
        public string Softid { get; set; }
        public string Filename { get; set; }
        public string Processname { get; set; }
        public string Softname { get; set; }
        public string Verson { get; set; }
    }
}
