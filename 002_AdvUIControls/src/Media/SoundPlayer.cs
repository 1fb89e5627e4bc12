/*
 * Plays WAV sound from a byte array or from a file through a single shared AudioPlayer. Each Play
 * call closes the previous player, and the byte-array overload also closes the previous stream, so
 * only one sound stays open at a time. Volume and Enabled are read only when a Play call opens a
 * new player, so changing them later does not alter a sound that is already playing. When Enabled
 * is false, the sound still plays, but at volume 0.
 */
using Renvaren.Audio;

namespace AdvUIControls.Media
{
    /// <summary>
    /// Singleton that plays WAV sound from memory or from a file through the Renvaren audio player.
    /// Only one sound is kept open at a time.
    /// </summary>
    public class SoundPlayer
    {
        private AudioPlayer pAudioPlayer;
        private System.IO.MemoryStream pStream;

        private static readonly SoundPlayer instance = new SoundPlayer();

        public static SoundPlayer Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// 65535 is the largest ushort value, so sounds start at the highest volume the player
        /// accepts.
        /// </summary>
        private ushort pVolume = 65535;
        private bool pEnabled = true;

        private SoundPlayer()
        {
        }

        public ushort Volume
        {
            get { return pVolume; }
            set { pVolume = value; }
        }

        /// <summary>
        /// Shows UIVolume as a modal dialog and disposes it after it closes; with uiVersion false
        /// the call does nothing.
        /// </summary>
        public void ChangeVolume(bool uiVersion)
        {
            if (!uiVersion) return;

            UIVolume f = new UIVolume();
            f.ShowDialog();
            f.Dispose();
        }

        public bool Enabled
        {
            get { return pEnabled; }
            set { pEnabled = value; }
        }

        public bool Play(byte[] sound)
        {
            if (sound == null) return false;
            // Closing the old player and stream first keeps only one sound open before a new one
            // starts.
            if (pAudioPlayer != null) pAudioPlayer.Close();
            if (pStream != null) pStream.Close();
            // A codec built from the WAV encoder and decoder types, so the in-memory bytes are
            // decoded as WAV.
            Codec codec = new Codec("", "", typeof(AudioEncoderWav), typeof(AudioDecoderWav));

            // Kept in a field so the stream stays open during playback and can be closed by the
            // next call.
            pStream = new System.IO.MemoryStream(sound);
            pAudioPlayer = new AudioPlayer(true);
            pAudioPlayer.Open(pStream, codec);
            // Enabled false mutes by passing volume 0; playback itself still starts.
            pAudioPlayer.Volume = (ushort)(pEnabled ? pVolume : 0);
            pAudioPlayer.Play();

            return true;
        }

        public bool Play(string wavSoundFile)
        {
            // A missing file returns false and leaves the current player untouched.
            if (!System.IO.File.Exists(wavSoundFile)) return false;
            if (pAudioPlayer != null) pAudioPlayer.Close();

            pAudioPlayer = new AudioPlayer(true);
            pAudioPlayer.Open(wavSoundFile);
            pAudioPlayer.Volume = (ushort)(pEnabled ? pVolume : 0);
            pAudioPlayer.Play();

            return true;
        }
    }
}
