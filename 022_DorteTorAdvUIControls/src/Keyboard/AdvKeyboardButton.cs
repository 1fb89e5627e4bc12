using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Renvaren.UIElements;
#if DORTETOR
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls.Media;
#else
using AdvUIControls.Drawing;
using AdvUIControls.Media;
#endif
using System.IO;
using System.Xml;
using System.Collections;

#if DORTETOR
namespace DorteTor.AdvUIControls.Keyboard
#else
namespace AdvUIControls.Keyboard
#endif
{
	internal class AdvKeyboardButton
		: UIButton
	{
		// Field variable for the element args property
		AdvKeyboardButtonInfo m_Info;

		// Property for the ElementArgs
		public AdvKeyboardButtonInfo Info
		{
			get { return m_Info; }
		}

		// Constructor
		public AdvKeyboardButton(AdvKeyboardButtonInfo i_buttonInfo, KeyboardButtonEventHandler i_handler)
		{
			// Store the Origin properties
			m_Info = i_buttonInfo;
			KeyboardClick += i_handler;

			// A key with neither a key code nor text is shown disabled.
			Enabled = (i_buttonInfo.Key != 0x00 || !string.IsNullOrEmpty(i_buttonInfo.KeyText));

			// Define the appearance properties
			this.Font = new Font("Roboto Medium", 22f, FontStyle.Regular);
			RoundedCornerRadius = 3;
			TextImageSpacing = 0;
			BorderThickness = 0;
			PressedBackground.BorderThickness = 0;
			DisabledBackground.BorderThickness = 0;
			FocusedBackground.BorderThickness = 0;
			Padding = new Thickness(0, 0, 0, 0);
			IsFocusable = false;
			ImageTransparentColor = Color.Magenta;

			// Disabled, system, special and normal keys each use fixed light and dark theme
			// colours; special keys use the theme primary colour and a bold font.
			DisabledBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(190, 190, 190) : Color.FromArgb(40, 40, 40);
			DisabledText.ForeColor = Color.FromArgb(120, 120, 120);

			if (i_buttonInfo.KeyStyle == KeyStyle.System)
			{
				NormalBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(130, 130, 130) : Color.FromArgb(90, 90, 90);
				PressedBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(110, 110, 110) : Color.FromArgb(80, 80, 80);
				ForeColor = PressedText.ForeColor = BorderColor = Color.FromArgb(33, 33, 33);
			}
			else if (i_buttonInfo.KeyStyle == KeyStyle.Special)
			{
				NormalBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(220, 220, 220) : Color.FromArgb(55, 50, 55);
				PressedBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(200, 200, 200) : Color.FromArgb(45, 40, 45);
				ForeColor = PressedText.ForeColor = BorderColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? ColorSet.ThemePrimaryDarkColor : ColorSet.ThemePrimaryLightColor;
				this.Font = new Font("Roboto", 22f, FontStyle.Bold);
			}
			else
			{
				NormalBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(220, 220, 220) : Color.FromArgb(55, 50, 55);
				PressedBackground.BackColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(200, 200, 200) : Color.FromArgb(45, 40, 45);
				ForeColor = PressedText.ForeColor = BorderColor = ColorSet.Theme == ColorSet.ThemeShade.Light ? Color.FromArgb(40, 40, 40) : Color.FromArgb(200, 200, 200);
			}

			// Define the transparency color background
			//DesignMode engine test
			if (i_buttonInfo.KeyImage != null)
			{
				// Outside design mode, key images are processed once per key code and image and then
				// reused from the FormManager cache.
				if (Site == null || Site != null && !Site.DesignMode)
				{
					string keyCacheName = string.Empty;
					// Keys with code 0x00 build no cache name, so they are never looked up; their
					// images are stored under the empty name, where only the first such key is
					// kept.
					if (i_buttonInfo.Key != 0x00)
					{
						// Example: key 0x41 uses the name "<full type name>.41".
						keyCacheName = this.GetType().FullName + "." + i_buttonInfo.Key.ToString("x");
						ButtonImageCacheObject obj = FormManager.Instance.GetCacheObject(keyCacheName);
						if (obj != null && obj.IsMadeFrom(i_buttonInfo.KeyImage))
						{
							ImageTransparentColor = obj.TransparentColor;
							Image = obj.StandardImage;
							DisabledImage.Image = obj.DisabledImage;
							// On a cache hit the constructor returns early, so Text is left as it
							// is rather than cleared.
							return;
						}
					}

					//Create button images and enqueue them
					Bitmap standardBitMap;
					Bitmap disabledBitMap;
					Color imageColor;

					// Builds the standard and disabled bitmaps against the current background
					// colour, which is set just above by the key style.
					Utility.MakeFixedImages((Bitmap)i_buttonInfo.KeyImage,
											BackColor,
											out imageColor,
											out standardBitMap,
											out disabledBitMap);

					FormManager.Instance.StoreCacheObject(keyCacheName, new ButtonImageCacheObject(i_buttonInfo.KeyImage, standardBitMap, disabledBitMap, imageColor));

					ImageTransparentColor = imageColor;
					Image = standardBitMap;
					DisabledImage.Image = disabledBitMap;

				}
				else
				{
					Image = i_buttonInfo.KeyImage;
				}

				// Image keys show no caption.
				Text = string.Empty;
			}
		}

		private KeyboardButtonEventHandler KeyboardClickHandler;
		public event KeyboardButtonEventHandler KeyboardClick
		{
			add
			{
				// Make this code subject to the lock
				lock (this)
				{
					KeyboardClickHandler += value;
				}
			}
			remove
			{
				// Make this code subject to the lock
				lock (this)
				{
					KeyboardClickHandler -= value;
				}
			}
		}

		protected override void OnClick(UIMouseEventArgs e)
		{
			base.OnClick(e);

			// Listeners receive the shared info object, not a copy.
			KeyboardButtonEventArgs args = new KeyboardButtonEventArgs(m_Info);
			if (KeyboardClickHandler != null)
				KeyboardClickHandler(this, args);
		}

		protected override void OnMouseDown(UIMouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Repaints at once so the pressed look appears before the beep.
			Update();
			Beeper.Instance.Play();
		}

		public override string Text
		{
			get
			{
				// Key text is lower-cased unless caps lock is on; the setter stores the text
				// unchanged in the shared info.
				if (!AdvKeyboardCB_Layout.IsCapsLock)
					return this.Info.KeyText.ToLower();
				else
					return this.Info.KeyText;
			}
			set
			{
				this.Info.KeyText = value;
			}
		}

		public byte KeyboardChar
		{
			get
			{
				return m_Info.Key;
			}
			set
			{
				m_Info.Key = value;
			}
		}

		private static IEnumerable<string> GetLayoutResourceList()
		{
			return System.IO.Directory.GetFiles(Path.EnvironmentInfo.Instance.KeyboardXmlPath, "*.xml");
		}

		private static string GetDefaultLayout()
		{
			string defaultLayout = string.Empty;

			// The fallback layout is the file named exactly en.xml in the keyboard folder.
			var resPaths = System.IO.Directory.GetFiles(Path.EnvironmentInfo.Instance.KeyboardXmlPath, "en.xml");
			if (resPaths.Any())
				defaultLayout = resPaths.First();

			return defaultLayout;
		}

		private static void setResourceFile(string i_lang)
		{
			IEnumerable<string> resourceList = GetLayoutResourceList();
			// Example: "IT" becomes "it.xml"; a substring test, so a file such as "xit.xml" would
			// also match, and the first match in directory order wins.
			string filterString = i_lang.ToLower() + ".xml";

			foreach (string s in resourceList)
			{
				string fileName = s.Replace(Path.EnvironmentInfo.Instance.KeyboardXmlPath, "").ToLower();
				if (fileName.Contains(filterString))
				{
					m_currentXmlSource = s;
					return;
				}
			}

			m_currentXmlSource = GetDefaultLayout();
			if (string.IsNullOrEmpty(m_currentXmlSource))
			{
				// Thrown when neither the requested language nor the fallback file exists.
				throw new Exception("Default keyboard layout not found!");
			}
		}

		private const string xml_char = "char";
		private const string xml_key = "key";
		private const string xml_VK = "VK";
		private const string xml_type = "type";
		private const string xml_page = "page";
		private const string xml_style = "style";
		private const string xml_column = "column";
		private const string xml_row = "row";
		private static string m_currentXmlSource;

		public static List<XmlKeyInfo> dictionarySimbols = new List<XmlKeyInfo>();

		public static void LoadXmlLanguage(string i_lang)
		{
			setResourceFile(i_lang);
			//load dictionarySimbols with datas from xml
			//file.xml contains characters table 
			//that are displayed on keys.
			dictionarySimbols.Clear();

			XmlDocument xmlDoc = new XmlDocument();
			// No external resolver: DTDs and external entities in layout files are not fetched.
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(m_currentXmlSource);// xml file
			foreach (XmlNode xmlNode in xmlDoc.DocumentElement.ChildNodes)
			{
				// Only direct children named VK are read; absent attributes keep the XmlKeyInfo
				// defaults.
				if (xmlNode.Name == xml_VK)
				{
					XmlKeyInfo xmlKeyInfo = new XmlKeyInfo();
					if (xmlNode.Attributes[xml_char] != null)
						xmlKeyInfo.charValue = xmlNode.Attributes[xml_char].Value;// character

					if (xmlNode.Attributes[xml_page] != null)
						xmlKeyInfo.positionPage = int.Parse(xmlNode.Attributes[xml_page].Value);//page

					if (xmlNode.Attributes[xml_column] != null)
						xmlKeyInfo.positionColumn = int.Parse(xmlNode.Attributes[xml_column].Value);//column

					if (xmlNode.Attributes[xml_row] != null)
						xmlKeyInfo.positionRow = int.Parse(xmlNode.Attributes[xml_row].Value);//row

					if (xmlNode.Attributes[xml_key] != null)
					{
						string stringX = xmlNode.Attributes[xml_key].Value;
						// The key attribute is hexadecimal, e.g. "1B" gives 27; values above FF
						// throw OverflowException.
						xmlKeyInfo.keyVal = Convert.ToByte(stringX, 16);
					}

					if (xmlNode.Attributes[xml_type] != null)
					{
						// An unknown type value falls back to keyBase, while a missing type
						// attribute leaves the default.
						switch (xmlNode.Attributes[xml_type].Value.ToLower())
						{
							case "shiftchar":
								xmlKeyInfo.type = KeyType.shift;
								break;
							case "altctrlchar":
								xmlKeyInfo.type = KeyType.altCtrl;
								break;
							case "shiftaltctrlchar":
								xmlKeyInfo.type = KeyType.shiftAltCtrl;
								break;
							default:
								xmlKeyInfo.type = KeyType.keyBase;
								break;
						}
					}

					dictionarySimbols.Add(xmlKeyInfo);
				}
			}
		}
	}

	#region Class EventArgs for KeyboardButtonEventArgs event
	//-------------------------------------------------------------

	// Class declaration for the KeyboardButtonEventArgs event
	internal class KeyboardButtonEventArgs : EventArgs
	{
		// Constructor
		public KeyboardButtonEventArgs(AdvKeyboardButtonInfo i_info)
		{
			m_buttonInfo = i_info;
		}

		public AdvKeyboardButtonInfo m_buttonInfo { get; set; }
	}

	//-------------------------------------------------------------
	#endregion
}
