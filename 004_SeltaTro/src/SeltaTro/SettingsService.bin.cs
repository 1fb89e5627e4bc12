/*
 * Exposes typed reads and writes of settings, addressed by a node and a key, as a remote BranoMex
 * service. Every method forwards its arguments unchanged to the static
 * SeltaTro.Utility.LocalSettings and returns that call's result. The service therefore keeps no
 * settings of its own, and all instances share whatever LocalSettings holds.
 */
using System;

namespace SeltaTro
{
    /// <summary>
    /// Registers the class under the service name "SettingsService", with the invoker and activator
    /// types the SDK uses to create it and dispatch calls to it.
    /// </summary>
    [BranoMex.SDK.Server.ClassFactories.StandardClassFactoryAttribute]
    [BranoMex.SDK.Server.ServiceAttribute(Name = "SettingsService", InvokerClass = typeof(SettingsService_Invoker), ActivatorClass = typeof(SettingsService_Activator))]
    public class SettingsService : BranoMex.SDK.Server.Service, ISettingsService, BranoMex.SDK.IROService
    {
        /// <summary>
        /// Nothing ever assigns this field, since InitializeComponent is empty, so Dispose's null
        /// check skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public SettingsService()
            : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {

        }

        protected override void Dispose(bool aDisposing)
        {
            if (aDisposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(aDisposing);
        }

        /// <summary>
        /// The default is handed straight to LocalSettings. Whether a missing or unreadable key
        /// yields the default is decided there, not here.
        /// </summary>
        public virtual bool ReadBool(string Node, string Key, bool DefaultValue)
        {
            return SeltaTro.Utility.LocalSettings.ReadBool(Node, Key, DefaultValue);
        }


        public virtual System.DateTime ReadDateTime(string Node, string Key, System.DateTime DefaultValue)
        {
            return SeltaTro.Utility.LocalSettings.ReadDateTime(Node, Key, DefaultValue);
        }


        public virtual double ReadDouble(string Node, string Key, double DefaultValue)
        {
            return SeltaTro.Utility.LocalSettings.ReadDouble(Node, Key, DefaultValue);
        }


        public virtual int ReadInt(string Node, string Key, int DefaultValue)
        {
            return SeltaTro.Utility.LocalSettings.ReadInt(Node, Key, DefaultValue);
        }


        public virtual string ReadString(string Node, string Key, string DefaultValue)
        {
            return SeltaTro.Utility.LocalSettings.ReadString(Node, Key, DefaultValue);
        }


        /// <summary>
        /// Takes a whole array as its default, in the same way the scalar reads take a single
        /// value.
        /// </summary>
        public virtual string[] ReadStrings(string Node, string Key, string[] DefaultValues)
        {
            return SeltaTro.Utility.LocalSettings.ReadStrings(Node, Key, DefaultValues);
        }


        public virtual void WriteBool(string Node, string Key, bool Value)
        {
            SeltaTro.Utility.LocalSettings.WriteBool(Node, Key, Value);
        }


        public virtual void WriteDateTime(string Node, string Key, System.DateTime Value)
        {
            SeltaTro.Utility.LocalSettings.WriteDateTime(Node, Key, Value);
        }


        public virtual void WriteDouble(string Node, string Key, double Value)
        {
            SeltaTro.Utility.LocalSettings.WriteDouble(Node, Key, Value);
        }


        public virtual void WriteInt(string Node, string Key, int Value)
        {
            SeltaTro.Utility.LocalSettings.WriteInt(Node, Key, Value);
        }


        /// <summary>
        /// Returns all settings as one string, in whatever text form LocalSettings produces.
        /// </summary>
        public virtual string ReadSettings()
        {
            return SeltaTro.Utility.LocalSettings.ReadSettings();
        }


        /// <summary>
        /// Writing the whole string goes to ApplySettings, not to a LocalSettings method named
        /// WriteSettings. The string is passed through untouched.
        /// </summary>
        public virtual void WriteSettings(string Settings)
        {
            SeltaTro.Utility.LocalSettings.ApplySettings(Settings);
        }


        /// <summary>
        /// WriteString and WriteStrings mirror ReadString and ReadStrings, taking the same node and
        /// key addressing.
        /// </summary>
        public virtual void WriteString(string Node, string Key, string Value)
        {
            SeltaTro.Utility.LocalSettings.WriteString(Node, Key, Value);
        }


        public virtual void WriteStrings(string Node, string Key, string[] Values)
        {
            SeltaTro.Utility.LocalSettings.WriteStrings(Node, Key, Values);
        }

    }
}
