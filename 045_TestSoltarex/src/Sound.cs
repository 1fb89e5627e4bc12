/*
 * Wraps native sound playback and wave-out volume calls from coredll.dll behind one lazily created
 * instance. Play starts a file asynchronously and Stop ends playback; both return false when the
 * native call returns zero. Volume is exposed as levels 0 to 5, each mapped to a fixed packed
 * device value in both directions.
 */
using System;
using System.Runtime.InteropServices;
using System.Media;
using System.Windows.Forms;

namespace TestSoltarex
{
    public class Sound
    {
        private static Sound instance;
        public static SoundPlayer player = new SoundPlayer();

        [Flags]
        private enum SoundFlags
        {
            Sync = 0,
            Async = 1,
            NoDefault = 2,
            Memory = 4,
            Loop = 8,
            NoStop = 0x10,
        }

        [DllImport("coredll.dll")]
        private static extern int sndPlaySound(string soundFile, SoundFlags flags);

        public bool Play(string wavSoundFile)
        {
            // Async returns at once while the sound keeps playing, so a later Stop can cut it off.
            if (Sound.sndPlaySound(wavSoundFile, SoundFlags.Async) == 0)
            {
                return false;
            }
            return true;
        }

        public bool Stop(string wavSoundFile)
        {
            // The argument is not passed on; giving sndPlaySound a null file name stops whatever
            // sound is playing.
            if (Sound.sndPlaySound(null, SoundFlags.Sync) == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each value repeats one byte across all four bytes, e.g. LOW is 0x33333333, so both
        /// 16-bit channel halves get the same level; the last three are negative only because their
        /// top bit is set.
        /// </summary>
        public enum Volumes
        {
            OFF = 0,
            LOW = 858993459,
            NORMAL = 1717986918,
            MEDIUM = -1717986919,
            HIGH = -858993460,
            VERY_HIGH = -1,
        }

        [DllImport("coredll.dll", SetLastError=true)]
        internal static extern int waveOutSetVolume(IntPtr device, int volume);

        [DllImport("coredll.dll", SetLastError=true)]
        internal static extern int waveOutGetVolume(IntPtr device, [In] [Out] ref int volume);
        
        public int get_volume()
        {
            int volume = 0;
            // The return code is not checked, so if the call fails, volume stays 0 and level 0 is
            // reported.
            waveOutGetVolume(IntPtr.Zero, ref volume);
            switch (volume)
            {
                case 0: return 0;
                case 858993459: return 1;
                case 1717986918: return 2;
                case -1717986919: return 3;
                case -858993460: return 4;
                case -1: return 5;
                // A device value outside the table, such as unequal left and right levels, also
                // reads as level 0.
                default: return 0;
            }
        }

        public bool set_volume(int value)
        {
            switch (value)
            {
                case 0: waveOutSetVolume(IntPtr.Zero, 0); break;
                case 1: waveOutSetVolume(IntPtr.Zero, 858993459); break;
                case 2: waveOutSetVolume(IntPtr.Zero, 1717986918); break;
                case 3: waveOutSetVolume(IntPtr.Zero, -1717986919); break;
                case 4: waveOutSetVolume(IntPtr.Zero, -858993460); break;
                case 5: waveOutSetVolume(IntPtr.Zero, -1); break;
                // A level outside 0 to 5 still mutes the device before returning false.
                default: waveOutSetVolume(IntPtr.Zero, 0); return false;
            }
            return true;
        }

        public static Sound Instance
        {
            get
            {
                // Created on first access and then reused for every later call.
                if (instance == null)
                {
                    instance = new Sound();
                }
                return instance;
            }
        }
    }
}
