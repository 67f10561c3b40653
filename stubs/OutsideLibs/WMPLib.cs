// Stand-in for WMPLib (the COM library of Windows Media Player, Interop.WMPLib): there is no COM here, so
// WindowsMediaPlayerClass is a plain class. newMedia reads a file's tags (Title, Author), its size (FileSize)
// and its length (durationString, "mm:ss") with ffprobe. Marshal.FinalReleaseComObject on it throws.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace WMPLib
{
    public interface IWMPMedia
    {
        int attributeCount { get; }
        string getAttributeName(int index);
        string getItemInfo(string name);
        string durationString { get; }
    }

    public class WindowsMediaPlayerClass
    {
        private class Media : IWMPMedia
        {
            public List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
            public string duration = "";

            public int attributeCount
            {
                get { return attributes.Count; }
            }

            public string getAttributeName(int index)
            {
                return attributes[index].Key;
            }

            public string getItemInfo(string name)
            {
                foreach (KeyValuePair<string, string> kv in attributes)
                {
                    if (kv.Key == name)
                    {
                        return kv.Value;
                    }
                }
                return "";
            }

            public string durationString
            {
                get { return duration; }
            }
        }

        public IWMPMedia newMedia(string url)
        {
            Media m = new Media();
            m.attributes.Add(new KeyValuePair<string, string>("FileSize", new FileInfo(url).Length.ToString()));
            ProcessStartInfo psi = new ProcessStartInfo("ffprobe",
                "-v quiet -show_entries format=duration:format_tags=title,artist -of default=noprint_wrappers=1 \"" + url + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                {
                    int eq = line.IndexOf('=');
                    if (eq < 0)
                    {
                        continue;
                    }
                    string key = line.Substring(0, eq);
                    string value = line.Substring(eq + 1);
                    if (key == "TAG:title")
                    {
                        m.attributes.Add(new KeyValuePair<string, string>("Title", value));
                    }
                    else if (key == "TAG:artist")
                    {
                        m.attributes.Add(new KeyValuePair<string, string>("Author", value));
                    }
                    else if (key == "duration")
                    {
                        double seconds;
                        if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                        {
                            int s = (int)seconds;
                            m.duration = (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
                        }
                    }
                }
                p.WaitForExit();
            }
            return m;
        }

        public void close()
        {
        }
    }
}
