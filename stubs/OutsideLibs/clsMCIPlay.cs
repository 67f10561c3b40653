// Stand-in for the clsMCIPlay library (an MCI audio player): there is no sound device here, so clsMCI keeps the
// player's state and clock, playing position and length of the file, the length read with ffprobe.
using System;
using System.Diagnostics;
using System.Globalization;

namespace clsMCIPlay
{
    public class clsMCI
    {
        public enum State
        {
            Stopped,
            Playing,
            Paused
        }

        public class MciInfo
        {
            public State state = State.Stopped;
        }

        public MciInfo mc = new MciInfo();

        private string fileName;
        private int duration;
        private int startPosition;
        private readonly Stopwatch clock = new Stopwatch();
        private uint volume = 0xFFFFFFFF;

        /// <summary>
        /// The file to play; setting it stops the player and reads the file's length.
        /// </summary>
        public string FileName
        {
            get { return fileName; }
            set
            {
                StopT();
                fileName = value;
                duration = ReadDuration(value);
            }
        }

        /// <summary>
        /// Length of the file in milliseconds (0 when it can't be read).
        /// </summary>
        public int Duration
        {
            get { return duration; }
        }

        /// <summary>
        /// Playing position in milliseconds.
        /// </summary>
        public int CurrentPosition
        {
            get { return (int)Math.Min(startPosition + clock.ElapsedMilliseconds, duration); }
        }

        /// <summary>
        /// Seeks to the position in milliseconds and plays from there.
        /// </summary>
        public int SetPosition
        {
            set
            {
                startPosition = Math.Max(0, Math.Min(value, duration));
                clock.Reset();
                clock.Start();
                mc.state = State.Playing;
            }
        }

        public void play()
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }
            clock.Start();
            mc.state = State.Playing;
        }

        public void Puase()
        {
            clock.Stop();
            mc.state = State.Paused;
        }

        public void StopT()
        {
            clock.Reset();
            startPosition = 0;
            mc.state = State.Stopped;
        }

        /// <summary>
        /// Volume as MCI takes it: right channel in the high word, left in the low word.
        /// </summary>
        public void SoundVolume(uint volume)
        {
            this.volume = volume;
        }

        private static int ReadDuration(string file)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo("ffprobe", "-v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 \"" + file.Replace('\\', System.IO.Path.DirectorySeparatorChar) + "\"");
                psi.UseShellExecute = false;
                psi.RedirectStandardOutput = true;
                psi.RedirectStandardError = true;
                psi.CreateNoWindow = true;
                using (Process p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    double seconds;
                    if (double.TryParse(output.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        return (int)(seconds * 1000);
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
    }
}
