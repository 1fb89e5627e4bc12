/*
 * Creates and shows a new ErrorCategoryForm on every call to Show.
 */
using Catalogue.ErrorManager.Configuration;

namespace Catalogue.ErrorManager.Configuration
{
    public class ErrorManagerEditor
    {
        public static void Show()
        {
            ErrorCategoryForm f = new ErrorCategoryForm();
            f.Show();
        }
    }
}
