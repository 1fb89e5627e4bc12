using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

#if DORTETOR
namespace DorteTor.AdvUIControls
#else
namespace AdvUIControls
#endif
{
	public class FormManager
	{
		#region Singleton

		private static readonly object pSyncObject = new object();
		private static readonly FormManager instance = new FormManager();

		//Singleton
		public static FormManager Instance
		{
			get
			{
				// The instance is created by the static initializer, so the lock does not guard
				// creation.
				lock (pSyncObject)
				{
					return instance;
				}
			}
		}

		#endregion		// Singleton

		/// <summary>
		/// IDs of open non-modal forms in the order they were opened; duplicates are allowed and
		/// Pop removes only the first match.
		/// </summary>
		private readonly List<String> BackStack = new List<String>();

		bool _ActiveKeyboard;
		public bool ActiveKeyboard
		{
			get
			{
				return _ActiveKeyboard;
			}
			internal set
			{
				_ActiveKeyboard = value;
			}
		}

		public delegate void FormEventHandler(object sender, string FormID);

		/// <summary>
		/// Static, so subscribers stay referenced until they unsubscribe.
		/// </summary>
		public static event FormEventHandler HomeRequested;
		private readonly Dictionary<string, ButtonImageCacheObject> pImageCache = new Dictionary<string, ButtonImageCacheObject>();

		private static void OnHomeRequested(string FormID)
		{
			if (HomeRequested != null)
				HomeRequested(null, FormID);
		}

		public void Push(string ID)
		{
			BackStack.Add(ID);
		}

		public void Pop(string ID)
		{
			BackStack.Remove(ID);
		}

		public bool IsBackStacked(string ID)
		{
			return BackStack.Contains(ID);
		}

		public void Home()
		{
			//Home button not used during virutal keyboard is on...
			if (ActiveKeyboard)
				return;

			// Works on a reversed copy so the newest form is asked to close first, and so handlers
			// that Pop during the loop do not change the list being walked.
			List<String> l = new List<String>(BackStack);
			l.Reverse();
			foreach (string s in l)
			{
				OnHomeRequested(s);
			}

			// Cleared even though forms close later through their own timers; their Pop calls then
			// find nothing to remove.
			BackStack.Clear();
		}

		internal void StoreCacheObject(string name, ButtonImageCacheObject obj)
		{
			// The first object stored under a name wins; later ones are ignored.
			if (!pImageCache.ContainsKey(name))
			{
				pImageCache.Add(name, obj);
			}
		}

		internal ButtonImageCacheObject GetCacheObject(string name)
		{
			ButtonImageCacheObject obj;
			// Returns null when the name is absent.
			pImageCache.TryGetValue(name, out obj);
			return obj;
		}

		internal void ClearCache()
		{
			pImageCache.Clear();
		}
	}

	/// <summary>
	/// Holds private copies of the images and hands out a new clone on every read, so callers may
	/// dispose what they get without harming the cache. Only a control given an image with the same
	/// pixels as the one they were made from may take them (IsMadeFrom).
	/// </summary>
	internal class ButtonImageCacheObject
	{
		private readonly Bitmap pStandardImage;
		private readonly Bitmap pDisabledImage;
		private readonly Color pTransparentColor;
		private readonly Image pSource;

		public ButtonImageCacheObject(Image source, Bitmap standardImage, Bitmap disabledImage, Color trColor)
		{
			pSource = source;
			pStandardImage = (Bitmap)standardImage.Clone();
			pDisabledImage = (Bitmap)disabledImage.Clone();
			pTransparentColor = trColor;
		}

		public Bitmap StandardImage
		{
			get { return (Bitmap)pStandardImage.Clone(); }
		}

		public Bitmap DisabledImage
		{
			get { return (Bitmap)pDisabledImage.Clone(); }
		}

		public Color TransparentColor
		{
			get { return pTransparentColor; }
		}

		public bool IsMadeFrom(Image image)
		{
			return image == pSource || bytesOf(image).SequenceEqual(bytesOf(pSource));
		}

		private static byte[] bytesOf(Image image)
		{
			using (var stream = new MemoryStream())
			{
				image.Save(stream, ImageFormat.Bmp);
				return stream.ToArray();
			}
		}
	}
}
