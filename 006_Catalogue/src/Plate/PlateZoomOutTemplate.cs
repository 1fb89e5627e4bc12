/*
 * Zoomed-out plate view template bound to the plate manager singleton.
 */
namespace Catalogue.Plate
{
    public class PlateZoomOutTemplate : CodeDescImg.CodeDescImgZoomOutTemplate<Plate>
    {
        public PlateZoomOutTemplate()
            : base(PlateDbManager.PlateDbMgr)
        {
        }
    }
}
