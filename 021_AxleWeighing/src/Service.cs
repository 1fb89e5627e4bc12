/*
 * Registers the service with the KeyManager under AXLE_CODE and reports whether a stored key
 * exists for that code. Start satisfies the plugin processor interface with lifecycle methods that
 * do nothing.
 */
using CbScale;
using ManagedFramework.Plugin;
using Log;
using ManagedFramework.KeyManager;

namespace AxleWeighing
{
    class Service
    {
        internal const byte AXLE_CODE = 40;
        private static bool pActive;

        internal static void Add()
        {
            ManagedFramework.KeyManager.ServiceInfo i = new ManagedFramework.KeyManager.ServiceInfo();
            i.Name = "GestioneAssi";
            i.Caption = Resources.Resource.txt_AxleWeighing;
            i.Code = AXLE_CODE;

            ManagedFramework.KeyManager.KeyManager.Instance.AddService(i.Name, i);
        }

        public static bool Active
        {
            get
            {
                // Only a true result is cached, so a missing key is checked again on every read
                // until it succeeds.
                if (!pActive)
                {
                    pActive = ManagedFramework.KeyManager.KeyManager.CheckStoredKey(AXLE_CODE);
                }
                return pActive;
            }
        }
    }

    class Start : IPluginProcessor
    {
        void IPluginProcessor.Start()
        {
        }

        public void Stop()
        {
        }

        public void Restart()
        {
        }

        public void SetUp()
        {
        }
    }
}
