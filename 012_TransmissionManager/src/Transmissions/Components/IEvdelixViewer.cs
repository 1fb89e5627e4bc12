using ScaleDefinition;

namespace Transmissions.Components
{
    /// <summary>
    /// Interface to decouple EVDELIXWeight from its UIControl WeightViewer
    /// </summary>
    public interface IEvdelixViewer
    {
        /// <summary>
        /// Receives the weight to show in the viewer.
        /// </summary>
        void Update(IMPPWeight evdelixWeight);
        void Init();
        void ClearAllValue();
    }
}
