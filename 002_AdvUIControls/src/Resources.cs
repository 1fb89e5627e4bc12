/*
 * A static facade over a fixed set of localized strings. Each property forwards to the matching
 * Resource entry on every read, so nothing is cached here. Cancel comes back unchanged, whereas
 * TimeForm uppercases the same entry for its button text.
 */
using Renvaren.UIElements;
using AdvUIControls.Localization;

namespace AdvUIControls
{
    public static class Resources
    {
        /// <summary>
        /// Callers that need uppercase or other formatting have to apply it themselves.
        /// </summary>
        public static string Cancel
        {
            get
            {
                return Resource.Cancel;
            }
        }
        public static string No
        {
            get
            {
                return Resource.No;
            }
        }
        public static string Page
        {
            get
            {
                return Resource.Page;
            }
        }
        public static string Yes
        {
            get
            {
                return Resource.Yes;
            }
        }
        public static string Abort
        {
            get
            {
                return Resource.Abort;
            }
        }
        public static string Confirm
        {
            get
            {
                return Resource.Confirm;
            }
        }
        public static string Ignore
        {
            get
            {
                return Resource.Ignore;
            }
        }
        public static string Retry
        {
            get
            {
                return Resource.Retry;
            }
        }


    }
}
