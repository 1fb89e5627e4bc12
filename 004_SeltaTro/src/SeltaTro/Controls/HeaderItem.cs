/*
 * Holds one header caption string, stored and returned unchanged; it starts as null.
 */
namespace SeltaTro.Controls
{
    public class HeaderItem
    {
        private string txt;

        /// <summary>
        /// Get/Set Caption
        /// </summary>
        public string Caption
        {
            get { return txt; }
            set { txt = value; }
        }
    }
}
