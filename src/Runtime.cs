using System;
using System.Collections;
using System.Diagnostics;
using System.Media;

namespace Dbasic {
    /// <summary>
    /// The program's controls and objects by name. Keys are "__" + module + "_" + the control's
    /// name in lower case, e.g. "__main_form1"; a missing key reads as null.
    /// </summary>
    public class CHtControls : Hashtable {
    }
    public class CCompareNumbers {
    }
    /// <summary>
    /// A file or stream that the program opened; CloseProgram closes each one in htStreams.
    /// </summary>
    public interface IStream {
        void Close();
    }
    /// <summary>
    /// The statements that reach outside the program: starting another program and playing a
    /// sound.
    /// </summary>
    public class Other {
        public Other(b4p b4p) {
        }
        public void Shell(string file, string args) {
            Process.Start(file, args);
        }
        /// <summary>
        /// Plays a wave file without waiting for it to end. The file is loaded here, on the
        /// caller's thread, so that a missing or broken file throws to the calling sub.
        /// </summary>
        public void Sound(string file) {
            SoundPlayer player = new SoundPlayer(file);
            player.Load();
            player.Play();
        }
    }
}
