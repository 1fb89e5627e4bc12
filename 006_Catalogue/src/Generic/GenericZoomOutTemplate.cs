using Renvaren.UIElements;
using AdvUIControls;
using AdvUIControls.Drawing;

namespace Catalogue.Generic
{
    /// <summary>
    /// Zoomed-out template bound to the Generic manager. It needs that manager, which desktop Windows lacks.
    /// </summary>
    public class GenericZoomOutTemplate : Catalogue.CodeDescImg.CodeDescImgZoomOutTemplate<Generic>
    {
        public GenericZoomOutTemplate()
            : base(GenericDbManager.Manager)
        {
        }
    }
}
