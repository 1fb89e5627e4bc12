/*
 * Declares an internal contract for viewers that can only be started and stopped.
 */
namespace DoubleWeighing.UI.Main
{
    interface IWeightViewer
    {
        void Start();
        void Stop();
    }
}
