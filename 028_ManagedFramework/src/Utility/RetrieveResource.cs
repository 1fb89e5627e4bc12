/*
 * Resolves strings of the form TAG::path into objects. Images and text come through the
 * Translator, configuration parameters through the ConfigurationManager, and FUNCTION tags return
 * the result of a static method reached by reflection. Every public entry point funnels into
 * _retrieveObject with two flags: whether failures throw or return null, and whether public images
 * and resources are tried before the ordinary ones. The Valid variants never throw from the lookup
 * and return the input string itself when nothing is found.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Localization;

namespace ManagedFramework.Utility
{
    public class RetrieveResource {
        #region Public Methods

        public object RetrieveObject(string ObjectRSC)
        {
            return _retrieveObject(ObjectRSC, true, false);
        }

        public object RetrievePublicObject(string ObjectRSC)
        {
            return _retrieveObject(ObjectRSC, true, true);
        }

        public object TryRetrieveObject(string ObjectRSC)
        {
            return _retrieveObject(ObjectRSC, false, false);
        }

        public object TryRetrievePublicObject(string ObjectRSC)
        {
            return _retrieveObject(ObjectRSC, false, true);
        }

        public object ValidRetrieveObject(string ObjectRSC)
        {
            // Falls back to the original text when the lookup gives null or DBNull.Value, so
            // callers may pass either a resource reference or plain text. For example, "Hello" has
            // no "::" and comes back unchanged.
            object objRSC = _retrieveObject(ObjectRSC, false, false);
            if (objRSC != null && objRSC != DBNull.Value)
            {
                return objRSC;
            }

            return ObjectRSC;
        }

        public object ValidRetrievePublicObject(string ObjectRSC)
        {                                    
            object objRSC = _retrieveObject(ObjectRSC, false, true);
            if (objRSC != null && objRSC != DBNull.Value)
            {
                return objRSC;
            }

            return ObjectRSC;
        }
        #endregion

        #region Private Methods

        private object _retrieveObject(string ObjectRSC, bool EnableException, bool isPublic)
        {
            // A null or empty input returns null even when exceptions are enabled. For
            // "RESOURCE::Title", the separator is at index 8, the tag "RESOURCE" is parsed
            // case-insensitively, and "Title" (from index 10) is the key passed on.
            if (string.IsNullOrEmpty(ObjectRSC))
            {
                return null;
            }

            int tagSep = ObjectRSC.IndexOf("::", StringComparison.OrdinalIgnoreCase);
            if (tagSep == -1)
            {
                if (EnableException)
                {
                    throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.TagNotFound, ObjectRSC);
                }

                return null;
            }

            try
            {
                // An unknown tag name makes Enum.Parse throw, and the general catch below turns
                // that into TagNotFound or null. A numeric tag matching no case reaches the
                // default branch and ObjectNotFound.
                switch ((ResourceTag) Enum.Parse(typeof(ResourceTag), ObjectRSC.Substring(0, tagSep), true))
                {
                    case ResourceTag.BITMAP:
                        Image img;

                        // With isPublic set, the public image is tried first, and a null result
                        // falls through to the ordinary lookup. The RESOURCE and IMAGE cases
                        // repeat this pattern.
                        if (isPublic == true)
                        {
                            img = Translator.Instance.GetPublicImage(ObjectRSC.Substring(tagSep + 2));
                            if (img != null)
                            {
                                return img;
                            }
                        }

                        return Translator.Instance.GetImage(ObjectRSC.Substring(tagSep + 2));
                    case ResourceTag.RESOURCE:
                        object friendlyObj;

                        if (isPublic == true)
                        {
                            friendlyObj = Translator.Instance.GetPublicResource(ObjectRSC.Substring(tagSep + 2));
                            if (friendlyObj != null)
                            {
                                return friendlyObj;
                            }
                        }

                        return Translator.Instance.GetText(ObjectRSC.Substring(tagSep + 2));
                    // PARAMETER and FUNCTION ignore isPublic.
                    case ResourceTag.PARAMETER:
                        return GetParameter(ObjectRSC.Substring(tagSep + 2));
                    case ResourceTag.FUNCTION:
                        return GetFunction(ObjectRSC.Substring(tagSep + 2));
                    case ResourceTag.IMAGE:
                        Image img2;

                        if (isPublic == true)
                        {
                            img2 = Translator.Instance.GetPublicImage(ObjectRSC.Substring(tagSep + 2));
                            if (img2 != null)
                            {
                                return img2;
                            }
                        }

                        return Translator.Instance.GetImage(ObjectRSC.Substring(tagSep + 2));
                    default:
                        throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.ObjectNotFound, ObjectRSC);
                }
            }
            catch (MFException)
            {
                // MFExceptions, including those from GetParameter and GetFunction, are rethrown
                // unchanged when exceptions are enabled.
                if (EnableException)
                {
                    throw;
                }

                return null;
            }
            catch
            {
                // Any other failure, such as an unknown tag or an error inside the Translator or
                // configuration lookup, is reported as TagNotFound whatever its cause.
                if (EnableException)
                {
                    throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.TagNotFound, ObjectRSC);
                }

                return null;
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// The path needs at least three dots. The text before the first dot is not used, and the
        /// last two segments are the section and parameter names. Everything between the first dot
        /// and the second-to-last dot is the configuration name. For "X.Cfg.Sec.Max", the dots sit
        /// at 1, 5 and 9, giving "Cfg", "Sec" and "Max"; "X.A.B.Sec.Max" gives configuration "A.B".
        /// </summary>
        private object GetParameter(string ParameterID)
        {
            if (ParameterID == null)
            {
                throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.EmptyPath);
            }

            // Collects the index of every dot, in ascending order.
            List<int> dotList = new List<int>();
            int dotIdx = 0;
            for (dotIdx = ParameterID.IndexOf('.'); dotIdx != -1; dotIdx = ParameterID.IndexOf('.', dotIdx + 1))
            {
                if (dotIdx != -1)
                {
                    dotList.Add(dotIdx);
                }
            }

            if (dotList.Count < 3)
            {
                throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.FieldNumber, ParameterID);
            }

            int dotIdx2 = dotList[dotList.Count - 2];
            string ConfigurationName = ParameterID.Substring(dotList[0] + 1, dotIdx2 - dotList[0] - 1);
            string SectionSettingName = ParameterID.Substring(dotIdx2 + 1, dotList[dotList.Count - 1] - dotIdx2 - 1);
            string ParameterName = ParameterID.Substring(dotList[dotList.Count - 1] + 1);
            // Returns whatever the parameter collection's indexer yields for that name.
            return ConfigurationManager.Instance.GetParameters(ConfigurationName, SectionSettingName)[ParameterName];
        }

        /// <summary>
        /// Path shape is plugin.class.method, optionally followed by "::" and one string argument.
        /// For "Tools.App.Util.Now::utc", the argument is "utc", the plugin "Tools", the method
        /// "Now", and the full class name "App.Util", taken from between the first and last dot.
        /// </summary>
        public object GetFunction(string FunctionID)
        {
            if (FunctionID == null)
            {
                throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.EmptyPath, "Path: \"\"");
            }
            string args = string.Empty;
            int tindex = FunctionID.IndexOf("::", StringComparison.OrdinalIgnoreCase);

            if (tindex > -1)
            {
                args = FunctionID.Substring(tindex + 2);
                FunctionID = FunctionID.Substring(0, tindex);
            }

            int firstIdx = FunctionID.IndexOf('.');
            if (firstIdx == -1)
            {
                throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.InvalidPath, string.Format("Path: {0}", FunctionID));
            }

            int lastIdx = FunctionID.LastIndexOf('.');
            // A single dot leaves no room for both a class and a method name, so at least two dots
            // are required.
            if (firstIdx == lastIdx)
            {
                throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.InvalidPath, string.Format("Path: {0}", FunctionID));
            }

            string pluginName = FunctionID.Substring(0, firstIdx);
            string className = FunctionID.Substring(firstIdx + 1, lastIdx - firstIdx - 1);
            string methodName = FunctionID.Substring(lastIdx + 1);
            
            try
            {
                System.Reflection.Assembly assembly = null; 
                
                // A registered plugin supplies its already-loaded assembly. Otherwise a DLL named
                // after the plugin is loaded from the application folder.
                if (Plugin.List.Instance[pluginName] != null) 
                    assembly = Plugin.List.Instance[pluginName].Assembly; 
                else
                    assembly = System.Reflection.Assembly.LoadFrom(string.Format(@"{0}\{1}.dll", Path.EnvironmentInfo.Instance.ApplicationFolder, pluginName));
            
                // With no argument, including an empty one after "::", the parameterless public
                // static method is called. With an argument, the method must take one string
                // parameter, because the lookup uses the argument's own type.
                if (string.IsNullOrEmpty(args))
                {
                    return Reflection.Instance.InvokeStaticMethod(assembly, className, methodName);
                }
                else
                {                    
                    return Reflection.Instance.InvokeStaticMethod(assembly, className, methodName, args, (args).GetType()); 
                }
            }
            catch
            {
               // Every failure in loading, lookup or the invoked method, including MFExceptions
               // from Reflection, is reported as InvalidPath with the path minus its argument.
               throw new MFException(ExceptionCategory.RetrieveResource, ExceptionDetail.InvalidPath, string.Format("Path: {0}", FunctionID));
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Single shared instance, created by the static constructor.
        /// </summary>
        private static readonly RetrieveResource instance;

        #endregion

        #region Public Properties

        static RetrieveResource()
        {
            instance = new RetrieveResource();
        }

        public static RetrieveResource Instance
        {
            get { return instance; }
        }

        #endregion
    }
}
