using System;
using System.IO;

namespace SeltaTro.Utility
{
    public static class Strings
    {
        /// <summary>
        /// read a file and return the contents
        /// </summary>
        public static string LoadText(string FileName)
        {
            string sRet = string.Empty;
            // A missing file throws instead of returning the empty default.
            if (File.Exists(FileName))
            {
                using (StreamReader sr = new StreamReader(FileName))
                {
                    sRet = sr.ReadToEnd();
                }
            }
            else throw new Exception(string.Format("File '{0}' not found", FileName));
            return sRet;
        }

        /// <summary>
        /// save a string to a file, overwrite the file if it exists
        /// </summary>
        /// <param name="FileName">file name</param>
        /// <param name="Text">text to save</param>
        public static void SaveText(string FileName, string Text)
        {
            string dir = Path.GetDirectoryName(FileName);
            // GetDirectoryName gives an empty string for a bare file name, so no folder is created
            // then.
            if ((!string.IsNullOrEmpty(dir)) && (!Directory.Exists(dir))) Directory.CreateDirectory(dir);
            // The existing file is removed first, so the new text fully replaces the old contents.
            if (File.Exists(FileName)) File.Delete(FileName); 
            using (StreamWriter sr = new StreamWriter(FileName))
            {
                sr.Write(Text);
            }
        }
    }
}
