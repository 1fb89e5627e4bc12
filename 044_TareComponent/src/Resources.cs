/*
 * Re-exposes six strings from the Resource class as public static properties, so other components
 * can read the lst_Tara, lst_Tara1, lst_Tara2, lst_NumColli, lst_NumColli1 and lst_NumColli2
 * entries.
 */
namespace TareComponent
{
    public class Resources
    {
        public static string TxtTara
        {
            get { return Resource.lst_Tara; }
        }
        public static string TxtTara1
        {
            get { return Resource.lst_Tara1; }
        }
        public static string TxtTara2
        {
            get { return Resource.lst_Tara2; }
        }
        public static string TxtNumColli
        {
            get { return Resource.lst_NumColli; }
        }
        public static string TxtNumColli1
        {
            get { return Resource.lst_NumColli1; }
        }
        public static string TxtNumColli2
        {
            get { return Resource.lst_NumColli2; }
        }
    }
}
