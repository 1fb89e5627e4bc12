/*
 * Pairs a configuration component with one of its instance rows, so that a list entry can be
 * traced back to both. The name properties are null-safe and give null when the component or the
 * row is absent.
 */
namespace ManagedFramework.ConfigurationSystem.Graphics
{
    internal class ConfigComponentStruct
    {
        System.Data.DataRow pInstance;
        ConfigComponent pComponent;

        public System.Data.DataRow Instance
        {
            get { return pInstance; }
        }

        public ConfigComponent Component
        {
            get { return pComponent; }
        }

        public int RelativeIndex
        {
            get { return pRelativeIndex; }
        }
        int pRelativeIndex = -1;


        public ConfigComponentStruct(ConfigComponent Component, System.Data.DataRow Instance, int RelativeIndex)
        {
            pComponent = Component;
            pInstance = Instance; // can be null if is a single instance or no instance is present
            pRelativeIndex = RelativeIndex;
        }

        public string ComponentCaption
        {
            get { return (pComponent == null ? null : pComponent.Caption); }
        }

        public string ComponentName
        {
            get { return (pComponent == null ? null : pComponent.Name); }
        }

        public string InstanceName
        {
            // Gives null for an entry that stands for the component itself, since such entries are
            // built with no row.
            get { return (pInstance == null ? null : (string)pInstance["Instance"]); }
        }
    }
}
