namespace IO_Manager.Input.WeighingEnabled.Configuration
{
    using AdvUIControls;
    using Renvaren.UIElements;
    
    public partial class WeighingEnabledDetailsTemplate : UIUserPanel
    {
    }
}
