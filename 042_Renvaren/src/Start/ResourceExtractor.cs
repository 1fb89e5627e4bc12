/*
 * Copies an embedded manifest resource of this assembly to a file, deleting any existing file
 * first and reading the whole resource into one buffer sized to its length. Failures, including a
 * resource name that is not found, are logged and not thrown, so the caller continues even when no
 * file was written.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Start
{
    static class ResourceExtractor
    {
        public static void ExtractResourceToFile(string resourceName, string filename)
        {
            try
            {
                if (File.Exists(filename))
                    File.Delete(filename);

                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
                {
                    using (FileStream fileStream = new FileStream(filename, FileMode.Create))
                    {
                        byte[] bytes = new byte[stream.Length];
                        stream.Read(bytes, 0, bytes.Length);
                        fileStream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
            catch (Exception e)
            {
                ApplicationLogger.WriteLog(String.Format("ExtractResourceToFile, {0}", e.Message));
            }
        }
    }
}
