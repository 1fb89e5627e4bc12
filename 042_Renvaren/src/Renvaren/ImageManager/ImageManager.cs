using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Renvaren.ImageManager
{
	/// <summary>
	/// The source of ImageManager resources
	/// </summary>
	public class ImageManager : IDisposable, IXmlSerializable
	{
		#region Constructors & Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		public ImageManager()
		{
			// The parameterless manager has no assembly, so Init only creates empty dictionaries
			// and the mappings come from AddImageFileMapping or ReadXml.
			m_imageManagerType = ImageManagerType.Content;
			this.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class for a Resource (.resx) file.
		/// </summary>
		/// <param name="resourceType">A type with name generated to match the resource file(.resx).</param>
		public ImageManager(Type resourceType)
			: this(resourceType, ImageManagerType.ResX)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		/// <param name="resourceType">A type with name generated to match the resource file.</param>
		/// <param name="type">ImageManager type.</param>
		/// <param name="contentPath">Path of directory that contains the resources.</param>
		public ImageManager(Type resourceType, ImageManagerType type, string contentPath)
		{
			// FullName and Assembly are read just below, so a null type is rejected up front
			// rather than failing with a NullReferenceException.
			if (resourceType == null) throw new ArgumentNullException("resourceType");
			m_imageManagerType = type;
			m_imageManagerSource = resourceType.FullName;
			m_imageManagerAssembly = resourceType.Assembly;
			m_imageManagerPath = contentPath;
			// Init uses the source, assembly and path set above, so it must run after them.
			this.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		/// <param name="resourceType">A type with name generated to match the resource file.</param>
		/// <param name="type">ImageManager type.</param>
		public ImageManager(Type resourceType, ImageManagerType type) : this(resourceType, type, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		/// <param name="baseName">A name of the resource file without culture and extension.</param>
		/// <param name="assembly">An assembly containing the resource file.</param>
		public ImageManager(string baseName, Assembly assembly)
			: this(baseName, assembly, ImageManagerType.ResX)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		/// <param name="baseName">A name of the resource file without culture and extension.</param>
		/// <param name="assembly">An assembly containing the resource file.</param>
		/// <param name="type">ImageManager type.</param>
		/// <param name="contentPath">Path of directory that contains the resources.</param>
		public ImageManager(string baseName, Assembly assembly,
		                    ImageManagerType type, string contentPath)
		{
			// With a null assembly Init builds only empty dictionaries and loads no mappings.
			m_imageManagerType = type;
			m_imageManagerSource = baseName;
			m_imageManagerAssembly = assembly;
			m_imageManagerPath = contentPath;
			this.Init();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Renvaren.ImageManager.ImageManager"/> class.
		/// </summary>
		/// <param name="baseName">A name of the resource file without culture and extension.</param>
		/// <param name="assembly">An assembly containing the resource file.</param>
		/// <param name="type">ImageManager type.</param>
		public ImageManager(string baseName, Assembly assembly, ImageManagerType type) : this (baseName, assembly, type, null)
		{
		}

		/// <summary>
		/// Releases all resources used by this <see cref="Renvaren.ImageManager.ImageManager"/> object.
		/// </summary>
		~ImageManager()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases all resources used by this <see cref="Renvaren.ImageManager.ImageManager"/> object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases all resources used by this <see cref="Renvaren.ImageManager.ImageManager"/> object.
		/// </summary>
		/// <param name="disposing">True to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Only on an explicit Dispose are the reader and images released; from the finalizer
			// the fields are merely dropped.
			if (disposing) {

				if (m_resourceReader != null)
					m_resourceReader.Close();

				if (m_imageMappings != null)
					m_imageMappings.Clear();

				if (m_images != null)
					Collect(false);
			}
			
			// After disposal the dictionaries are null, so GetImage and ContainsImage then throw
			// NullReferenceException.
			m_resourceReader = null;
			m_imageMappings = null;
			m_images = null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The current DPI of the device.
		/// </summary>
		public Size CurrentDpi { get { return Drawing.GraphicsEx.CurrentDpi; } }
		
		#endregion

		#region ImageManager methods

		/// <summary>
		/// Return an image with given name.
		/// </summary>
		/// <param name="name">A name of the image.</param>
		/// <returns>The image, or null if no image with the given name is available.</returns>
		public Bitmap GetImage(string name)
		{
			Bitmap img = null;
			// A cache miss falls through to LoadImage, which also stores the loaded bitmap for the
			// next call.
			if (!m_images.TryGetValue(name, out img))
				img = LoadImage(name);

			// GetPixel probes a cached bitmap that may have been disposed elsewhere; either
			// exception means it is reloaded from its mapping.
			try
			{
				if (img != null)
					img.GetPixel(0, 0);
			}
			catch (ObjectDisposedException)
			{ 
				img = LoadImage(name);
			}
			catch (ArgumentException)
			{
				img = LoadImage(name);
			}
			
			return img;
		}

		/// <summary>
		/// Tests if ImageManager contains an image with given name.
		/// </summary>
		/// <param name="name">A name of the image.</param>
		/// <returns>True if an image with the given name is mapped.</returns>
		public bool ContainsImage(string name)
		{
			// True means a mapping exists, not that the image can be loaded; GetImage may still
			// return null.
			return m_imageMappings.ContainsKey(name);
		}
		
		/// <summary>
		/// Releases all loaded images and forces to collect memory.
		/// </summary>
		/// <param name="forceCollection">If true, calls a garbage collector.</param>
		public void Collect(bool forceCollection)
		{
			if (m_images != null)
				m_images.Clear();

			if (forceCollection)
				GC.Collect();

			// The alpha bitmap cache is cleared as well, even when this manager holds no images.
			Renvaren.Drawing.Imaging.DrawHelper.CollectAlphaBitmaps();
		}

		/// <summary>
		/// Adds another load image source of the file.
		/// </summary>
		/// <param name="imageName">The name of image.</param>
		/// <param name="imageDpi">A image dpi.</param>
		/// <param name="imageFile">A name of file.</param>
		public void AddImageFileMapping(string imageName, Size imageDpi, string imageFile)
		{
			// The file is checked only when the mapping is added; it is read later, on the first
			// GetImage.
			if (!File.Exists(imageFile))
				throw new FileNotFoundException(imageFile);

			// If the name is already mapped, the new file replaces it only when its DPI is at
			// least as close to the screen DPI.
			this.AddImage(imageName, imageDpi, imageFile, ImageManagerMappingType.Content);
		}

		#endregion

		#region Image manager private methods

		// Initializes the ImageManager
		private void Init()
		{
			m_imageMappings = new Dictionary<string, ImageManagerMapping>();
			m_images = new Dictionary<string, Bitmap>();

			if (m_imageManagerAssembly != null) {

				switch (m_imageManagerType) {
					case ImageManagerType.ResX:
						// Determinate the resource file name
						string resourceFileName = GetResourceFileName();
						// The stream lives as long as m_resourceReader and is closed through it in
						// Dispose.
						Stream resourceStream = m_imageManagerAssembly.GetManifestResourceStream(resourceFileName);

						if (resourceStream == null)
							throw new MissingManifestResourceException(string.Format("Missing '{0}' resource.", resourceFileName));

						m_resourceReader = new ResourceReader(resourceStream);
						this.GetResXImageMappings();
						break;

					case ImageManagerType.Content:
						// A relative or missing path is resolved against the folder of the
						// assembly's CodeBase.
						if (string.IsNullOrEmpty(m_imageManagerPath) ||
								!Path.IsPathRooted(m_imageManagerPath)) {

							// we should have application image path in the next line
							string generalImagePath = new Uri(
								Path.GetDirectoryName(m_imageManagerAssembly.GetName().CodeBase)
							).LocalPath;
							
							// The CodeBase URI yields forward slashes, which are normalised here
							// so later Remove and Replace calls on file names line up.
							generalImagePath = generalImagePath.Replace(
								Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);

							if (string.IsNullOrEmpty(m_imageManagerPath)) {
								// With no path given, the last dot segment of the source name is
								// the folder, e.g. "App.Images" gives "Images"; a trailing dot
								// keeps the whole name.
								m_imageManagerPath = m_imageManagerSource;
								int index = m_imageManagerSource.LastIndexOf('.');
								if (index >= 0 && index < m_imageManagerSource.Length - 1)
									m_imageManagerPath = m_imageManagerSource.Substring(index + 1);
							}

							// let the m_imageManagerPath be a path to the image files
							m_imageManagerPath = Path.Combine(generalImagePath, m_imageManagerPath);
						}

						this.GetContentImageMappings();
						break;

					case ImageManagerType.Embedded:
						this.GetEmbeddedImageMappings();
						break;
				}
			}
		}

		
		// Loads an image from assembly resource.
		private Bitmap LoadImage(string name)
		{
			ImageManagerMapping mapping = null;
			// An unmapped name gives null instead of throwing.
			if (!m_imageMappings.TryGetValue(name, out mapping) || mapping == null)
				return null;

			Bitmap img = null;

			byte[] imageBytes = null;
			Stream imageStream = null;
			string fileName = null;

			// newDpi is the image's own DPI and curDpi the screen's; LoadImageForDpi takes them as
			// oldDpi and newDpi.
			Size newDpi = mapping.Dpi;
			// get the current DPI of the screen
			Size curDpi = this.CurrentDpi;
			
			if (mapping.Type == ImageManagerMappingType.Default) {
				// load the image from assembly resources
				string imageName = mapping.ImagePath;

				switch (m_imageManagerType)
				{
					case ImageManagerType.ResX:
						// The enumerator is walked from the start on every load, so a lookup costs
						// time linear in the resource count; names compare case-insensitively.
						IDictionaryEnumerator resEnumerator = m_resourceReader.GetEnumerator();

						while (resEnumerator.MoveNext()) {
							string resName =
								Convert.ToString(resEnumerator.Key);
							if (String.Compare(imageName, resName, true) == 0) {
								object res = resEnumerator.Value;

								if (res is Stream) {
									imageStream = res as Stream;
								}
								else if (res is Byte[]) {
									imageBytes = res as Byte[];
				                }
								break;
							}
						}

						// Copy the memory stream used in ResourceReader
						if (imageStream is MemoryStream) {
							// The copy is a separate stream that the bitmap can keep, leaving the
							// stream owned by the reader untouched.
							MemoryStream file = new MemoryStream((int)imageStream.Length);
							((MemoryStream)imageStream).WriteTo(file);
							imageStream = file;
						}
						break;

					case ImageManagerType.Embedded:
						imageStream = m_imageManagerAssembly.GetManifestResourceStream(imageName);
						break;

					case ImageManagerType.Content:
						fileName = imageName;
						break;
				}
			}
			else if (mapping.Type == ImageManagerMappingType.Content) {
				// mapping.ImagePath is a name of image file
				fileName = mapping.ImagePath;
			}
			else
				return null;

			// A mapping of type Content with a ResX or Embedded manager reaches here with only
			// fileName set.
			img = LoadImageForDpi(imageStream, imageBytes, fileName, newDpi, curDpi);
			// Only successful loads are cached, so a failed name is retried on every call.
			if (img != null)
				m_images[name] = img;

			// Dispose of the image stream
			if (imageStream != null
				&& (m_imageManagerType == ImageManagerType.Embedded
					|| m_imageManagerType == ImageManagerType.Content))
				imageStream.Dispose();
			imageStream = null;

			return img;
		}

		// Creates a bitmap from an image stream for specified dpi.
		private Bitmap LoadImageForDpi(Stream imageStream, byte[] imageData, string fileName, Size oldDpi, Size newDpi)
		{
			// Equal DPIs load the bitmap unscaled; the order of preference is stream, then bytes,
			// then file.
			if (oldDpi.Width == newDpi.Width && oldDpi.Height == newDpi.Height) {
				// current resource is for the current DPI

				if (imageStream != null)
					return Drawing.BitmapEx.FromStream(imageStream);
				else if (imageData != null)
					return Drawing.BitmapEx.FromArray(imageData);
				else if (!string.IsNullOrEmpty(fileName))
					return Drawing.BitmapEx.FromFile(fileName);
				else return null;
			}

			// Scale is screen DPI over image DPI, e.g. an image at 96x96 shown on 192x192 is
			// scaled by 2. An image with no DPI suffix has Size.Empty, so this divides by zero and
			// yields infinity.
			SizeF scale = new SizeF((((float)newDpi.Width)/((float)oldDpi.Width)), 
				(((float)newDpi.Height)/((float)oldDpi.Height)));
			if (imageStream != null)
				return Drawing.BitmapEx.FromStream(imageStream, scale);
			else if (imageData != null)
				return Drawing.BitmapEx.FromArray(imageData, scale);
			else if (!string.IsNullOrEmpty(fileName))
				return Drawing.BitmapEx.FromFile(fileName, scale);
			else return null;
		}

		// Determinate a ResX file name.
		private string GetResourceFileName()
		{
			return m_imageManagerSource + ".resources";
		}

		// Loads the dictionary of image mapping - name & dpi & path.
		private void GetResXImageMappings()
		{
			if (m_resourceReader != null) {
				IDictionaryEnumerator iterator = m_resourceReader.GetEnumerator();

				while (iterator.MoveNext()) {
					string resourceName = Convert.ToString(iterator.Key);
					string imageName = GetImageName(resourceName);
					Size resourceDpi = GetImageDpi(resourceName);
					
					// The resource name stays the path; the key drops its last dot segment, e.g.
					// "Open.96x96" maps "Open" to 96x96.
					AddImage(imageName, resourceDpi, resourceName, ImageManagerMappingType.Default);
				}
			}
		}

		// Adds an image or replaces the resource for a given image name.
		private void AddImage(string imageName, Size imageDpi, string resourceName,
			ImageManagerMappingType type)
		{
			ImageManagerMapping mapping = null;
			if (m_imageMappings.TryGetValue(imageName, out mapping)) {
				Size dpi = mapping.Dpi;
				// Closeness is the rounded-down Euclidean distance between screen and image DPI,
				// e.g. screen 120x120 against 96x96 gives 33.
				int newDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, imageDpi));
				int oldDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, dpi));

				// On a tie the newer entry wins here, whereas the content and embedded scans keep
				// the older one on a tie.
				m_imageMappings[imageName] = newDpiSize <= oldDpiSize ?
					new ImageManagerMapping(type, imageDpi, resourceName) : mapping;
			}
			else {
				m_imageMappings.Add(imageName, new ImageManagerMapping(type, imageDpi, resourceName));
			}
		}


		// Loads the dictionary of image mapping - name & dpi & path.
		private void GetContentImageMappings()
		{
			if (Directory.Exists(m_imageManagerPath)) {
				List<string> files = new List<string>();
				this.BuildContentFiles(files, m_imageManagerPath);
				
				foreach (string fileName in files) {

					// remove extensions
					string name = GetImageName(fileName);
					// The name is trimmed twice, first the extension and then the DPI segment,
					// e.g. "Open.96x96.png" gives "Open".
					string imageName = GetImageName(name);

					// remove the path from the file name
					imageName = imageName.Remove(0, m_imageManagerPath.Length + 1);

					// replace directory separators with '.' 
					imageName = imageName.Replace(Path.DirectorySeparatorChar, '.')
						.Replace(Path.AltDirectorySeparatorChar, '.');

					// The DPI comes from the name after only the extension is dropped.
					Size resourceDpi = GetImageDpi(name);

					ImageManagerMapping mapping = null;
					if (m_imageMappings.TryGetValue(imageName, out mapping)) {
						Size dpi = mapping.Dpi;
						int newDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, resourceDpi));
						int oldDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, dpi));

						m_imageMappings[imageName] = newDpiSize < oldDpiSize ?
							new ImageManagerMapping(ImageManagerMappingType.Default, resourceDpi, fileName) : mapping;
					}
					else {
						m_imageMappings.Add(imageName,
							new ImageManagerMapping(ImageManagerMappingType.Default, resourceDpi, fileName));
					}
				}
			}
		}

		// Recursive builds a list of content files
		private void BuildContentFiles(List<string> files, string path)
		{
			// The listing is depth-first: files of a folder come before those of its subfolders,
			// which decides ties in the scan.
			files.AddRange(Directory.GetFiles(path));
			
			string[] subdirs = Directory.GetDirectories(path);
			foreach (string subdir in subdirs)
				this.BuildContentFiles(files, subdir);
		}

		// Loads the dictionary of image mapping - name & dpi & path.
		private void GetEmbeddedImageMappings()
		{
			string pre = m_imageManagerSource + ".";

			string[] imageResourceNames = m_imageManagerAssembly.GetManifestResourceNames();

			foreach (string resourceName in imageResourceNames) {
				// The source name plus a dot is the prefix, compared without regard to case, that
				// picks this manager's embedded resources.
				if (resourceName.StartsWith(pre, StringComparison.CurrentCultureIgnoreCase)) {
					// The extension and any DPI segment are dropped before the prefix, so
					// "Src.Open.96x96.png" becomes "Open".
					string imageName = Path.GetFileNameWithoutExtension(resourceName);
					Size resourceDpi = GetImageDpi(imageName);
					if (resourceDpi != Size.Empty)
						imageName = GetImageName(imageName);
					imageName = imageName.Remove(0, pre.Length);

					ImageManagerMapping mapping = null;
					if (m_imageMappings.TryGetValue(imageName, out mapping)) {
						Size dpi = mapping.Dpi;
						int newDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, resourceDpi));
						int oldDpiSize = GetSizeLength(GetSizeSubstract(CurrentDpi, dpi));

						m_imageMappings[imageName] = newDpiSize < oldDpiSize ?
							new ImageManagerMapping(ImageManagerMappingType.Default, resourceDpi, resourceName) : mapping;
					}
					else {
						m_imageMappings.Add(imageName,
							new ImageManagerMapping(ImageManagerMappingType.Default, resourceDpi, resourceName));
					}
				}
			}
		}

		// Given a name of an image file, returns a dpi from the name.
		private static Size GetImageDpi(string resourceName)
		{
			int index = resourceName.LastIndexOf('.');
			if (index < 0)
				return Size.Empty;

			// The suffix is split on a lowercase x; "96x96" gives 96x96, while a segment like
			// "png" gives Size.Empty.
			string[] res = resourceName.Substring(index + 1).Split('x');
			if (res.Length != 2)
				return Size.Empty;

			// A suffix such as "axb" throws FormatException here, which aborts building the
			// mappings.
			return new Size(Convert.ToInt32(res[0]), Convert.ToInt32(res[1]));
		}

		// Returns a name of an image that doesn't contain dpi.
		private static string GetImageName(string resourceName)
		{
			int index = resourceName.LastIndexOf('.');
			if (index < 0)
				return resourceName;

			return resourceName.Substring(0, index);
		}

		// Returns the length of the Size.
		private static int GetSizeLength(Size size)
		{
			// The integer cast truncates the distance, so DPIs whose distances differ by less than
			// one compare as equal.
			return (int)Math.Sqrt(size.Width*size.Width + size.Height*size.Height);
		}

		// Substracts size2 from size1
		private static Size GetSizeSubstract(Size size1, Size size2)
		{
			return new Size(size1.Width - size2.Width, size1.Height - size2.Height);
		}

		#endregion

		#region IXmlSerializable implementation
		// ----------------------------------------------------------------------------------
		
		/// <summary>
		/// This method is reserved and should not be used.
		/// When implementing the <see cref="T:System.Xml.Serialization.IXmlSerializable"/> interface, 
		/// you should return null (Nothing in Visual Basic) from this method, and instead, 
		/// if specifying a custom schema is required, 
		/// apply the <see cref="T:System.Xml.Serialization.XmlSchemaProviderAttribute"/> to the class.
		/// </summary>
		/// <returns>Returns null</returns>
		public XmlSchema GetSchema()
		{
			return null;
		}
		
		/// <summary>
		/// Converts an System.Xml.XmlReader to an <see cref="ImageManager"/> object.
		/// </summary>
		/// <param name="reader">An System.Xml.XmlReader stream from which the ImageManager is deserialized. </param>
		public void ReadXml(XmlReader reader)
		{
			if (m_imageMappings == null)
				return;

			string imageFolder = null;
			
			// Reading ends at the first end element, meaning the close of the Image element or of
			// the enclosing one.
			while (reader.Read() && reader.NodeType != XmlNodeType.EndElement) {

				// If the node has value
				if (reader.NodeType == XmlNodeType.Element && reader.Name == "Image") {
				
					string name = reader["Name"];
					string source = reader["Source"];
					
					if (!string.IsNullOrEmpty(name)) {
						string type = reader["Type"];
						// An Image element without a Dpi attribute is taken as 96x96.
						Size dpi = new Size(96, 96);
						
						ImageManagerMappingType imageType = ImageManagerMappingType.Content;
						// Only the value "FromResources" maps to the resource type; any other or
						// missing Type means a file.
						if (!string.IsNullOrEmpty(type) && type == "FromResources")
							imageType = ImageManagerMappingType.Default;

						string sDpi = reader["Dpi"];
						if (!string.IsNullOrEmpty(sDpi)) {
							string[] ssDpi = sDpi.Split(',');
							// Dpi must be "width,height"; fewer parts throw
							// IndexOutOfRangeException and non-numbers throw FormatException.
							dpi = new Size(int.Parse(ssDpi[0]), int.Parse(ssDpi[1]));
						}
					
						if (!string.IsNullOrEmpty(source)) {
							// The image map attribute should have Name and Source
							this.AddImage(name, dpi, source, imageType);
						}
						else if (reader is XmlTextReader) {
							// Without a Source the element's base64 content is written into a
							// Theme folder next to this assembly, made once per read.
							if (imageFolder == null) {
								imageFolder = Path.GetDirectoryName(
									new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
								if (imageFolder != null) {
									imageFolder += "\\Theme";
									if (!File.Exists(imageFolder))
										Directory.CreateDirectory(imageFolder);
								}
								else
									imageFolder = "";
							}
							source = this.SaveBase64ImageData(
								imageFolder,
								name,
								(XmlTextReader)reader,
								dpi);
							this.AddImage(name, dpi, source,
								ImageManagerMappingType.Content);
						}
					}
				}
			}
		}

		// Saves the embeded image mapping as a theme image
		private string SaveBase64ImageData(string folder, string name, XmlTextReader reader, Size dpi)
		{
			// the image name becomes a single file name inside the theme folder
			if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
				throw new ArgumentException(string.Format("Invalid image name '{0}'.", name), "name");

			// The file name carries the DPI, e.g. "Open.96x96.png", so the content scan can read
			// it back.
			string sfile = string.Format("{0}\\{1}.{2}x{3}.png", folder, name, dpi.Width, dpi.Height);

			if (!File.Exists(sfile)) {
				// Only file names not already present are written.
				using (FileStream file = File.Open(sfile, FileMode.Create)) {
					byte[] buffer = new byte[8000];
					int ret;
					try {
						using (MemoryStream imageStream = new MemoryStream()) {
							// The base64 text is decoded 8000 bytes at a time straight into the
							// file.
							while ((ret = reader.ReadBase64(buffer, 0, 8000)) > 0) {
								file.Write(buffer, 0, ret);
							}
							imageStream.Position = 0;
						}
					}
					catch { }
					buffer = null;
					file.Close();
				}
			}
			else if (!reader.IsEmptyElement) {
				// read until the end element of the Image element.
				do ; while (reader.Read() && reader.NodeType != XmlNodeType.EndElement);
			}
			return sfile;
		}


		/// <summary>
		/// Converts an <see cref="ImageManager"/> object to an System.Xml.XmlWriter.
		/// </summary>
		/// <param name="writer">An System.Xml.XmlWriter stream to which the ImageManager is serialized. </param>
		public void WriteXml(XmlWriter writer)
		{
			if (m_imageMappings != null) {

				// The output matches ReadXml: an Image element per mapping with Name, Source, an
				// optional Type and "width,height" in Dpi.
				writer.WriteStartElement("ImageManager");

				foreach (KeyValuePair<string, ImageManagerMapping> mapping in m_imageMappings) {
					ImageManagerMapping map = mapping.Value;

					writer.WriteStartElement("Image");
					writer.WriteAttributeString("Name", mapping.Key);
					writer.WriteAttributeString("Source", map.ImagePath);
					if (map.Type == ImageManagerMappingType.Default)
						writer.WriteAttributeString("Type", "FromResources");
					writer.WriteAttributeString("Dpi", string.Format("{0},{1}", map.Dpi.Width, map.Dpi.Height));
					writer.WriteEndElement();
				}

				writer.WriteEndElement();
			}
		}
		// ----------------------------------------------------------------------------------
		#endregion

		#region Fields
		// ImageManager type. Specify where the image manager should get its images and image mapping.
		private ImageManagerType m_imageManagerType;
		// Full path to the resource resource, dir in which application contains are stored
		private string m_imageManagerPath;
		// The full name of the type for which the resource manager has been initialized
		private string m_imageManagerSource;
		// The assembly from which the resources are obtained
		private Assembly m_imageManagerAssembly;
		
		// The resource reader used to enumerate a ResX's resource file.
		private ResourceReader m_resourceReader;
		// A dictionary of image mapping - name & dpi & path - for all images provided by ImageManager.
		private Dictionary<string, ImageManagerMapping> m_imageMappings;
		// A dictionary of images loaded by ImageManager.
		private Dictionary<string, Bitmap> m_images;
		#endregion
	}


}
