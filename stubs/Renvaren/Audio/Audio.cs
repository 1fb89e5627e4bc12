// Replacement for the missing part of the Renvaren UI toolkit: namespace Renvaren.Audio, WAV playback (through
// System.Media.SoundPlayer; without a sound device it stays silent) and the volume dialog.
using System;
using System.IO;
using System.Windows.Forms;

namespace Renvaren.Audio
{
	public class AudioEncoderWav { }

	public class AudioDecoderWav { }

	/// <summary>A named audio format with its encoder and decoder types.</summary>
	public class Codec
	{
		public Codec(string name, string extension, Type encoderType, Type decoderType)
		{
			Name = name;
			Extension = extension;
			EncoderType = encoderType;
			DecoderType = decoderType;
		}

		public string Name { get; private set; }
		public string Extension { get; private set; }
		public Type EncoderType { get; private set; }
		public Type DecoderType { get; private set; }
	}

	public class AudioPlayer : IDisposable
	{
		/// <summary>Volume set in the UIVolume dialog (0 = mute), applied to every player.</summary>
		internal static ushort SystemVolume = ushort.MaxValue;
		System.Media.SoundPlayer m_player;

		public AudioPlayer(bool asynchronous)
		{
			Asynchronous = asynchronous;
			Volume = ushort.MaxValue;
		}

		public bool Asynchronous { get; private set; }
		public ushort Volume { get; set; }

		public void Open(Stream stream, Codec codec)
		{
			Close();
			m_player = new System.Media.SoundPlayer(stream);
		}

		public void Open(string fileName)
		{
			Close();
			m_player = new System.Media.SoundPlayer(fileName);
		}

		public void Play()
		{
			if (m_player == null || Volume == 0 || SystemVolume == 0)
				return;
			try
			{
				if (Asynchronous)
					m_player.Play();
				else
					m_player.PlaySync();
			}
			catch (Exception)
			{
				// no sound device on this machine: silence
			}
		}

		public void Close()
		{
			if (m_player != null)
			{
				m_player.Stop();
				m_player.Dispose();
				m_player = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}

	/// <summary>Dialog with a slider for the sound volume.</summary>
	public class UIVolume : Form
	{
		public UIVolume()
		{
			Text = "Volume";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new System.Drawing.Size(300, 90);
			TrackBar bar = new TrackBar { Minimum = 0, Maximum = 10, Value = AudioPlayer.SystemVolume * 10 / ushort.MaxValue, Dock = DockStyle.Top };
			bar.ValueChanged += delegate { AudioPlayer.SystemVolume = (ushort)(bar.Value * ushort.MaxValue / 10); };
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			Controls.Add(bar);
			Controls.Add(ok);
			AcceptButton = ok;
		}
	}
}
