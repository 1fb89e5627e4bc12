/*
 * Gives static, parameter-for-parameter entry points that forward to the ScaleManager singleton,
 * to MetroCommandManager's serial number and sealing calls, and to EnvironmentInfo and
 * Configuration values.
 */
using DorteTor.Path;

namespace CbWeightViewer
{
    internal static class WrappedMethods
    {
        internal static void AddInternalScale()
        {
            // The first call through ScaleManager.Instance runs its static constructor, which may
            // start the native executable and wait four seconds. The returned scale is discarded
            // here, but it stays registered in ScaleManager.
            ScaleManager.Instance.AddInternalScale();
        }

        internal static void AddSumScale(string setting)
        {
            ScaleManager.Instance.AddSumScale(setting);
        }

        internal static void AddCfgSumScale(string setting)
        {
            ScaleManager.Instance.AddCfgSumScale(setting);
        }

        internal static void AddSerialScale(string protocol, string port)
        {
            ScaleManager.Instance.AddSerialScale(protocol, port);
        }

        internal static void AddNetScale(string ip, string port, string protocol, string alias)
        {
            ScaleManager.Instance.AddNetScale(ip, port, protocol, alias);
        }

        internal static void AddEmula(string port)
        {
            ScaleManager.Instance.AddEmula(port);
        }

        internal static void SetSerialNr(string val)
        {
            MetroCommandManager.SetSerialNr(val);
        }

        internal static void EnableSealManagement(bool value)
        {
            MetroCommandManager.EnableSealManagement(value);
        }

        internal static bool GetLegalInstrument()
        {
            return MetroCommandManager.GetLegalInstrument();
        }

        internal static void SetLegalInstrument()
        {
            MetroCommandManager.SetLegalInstrument();
        }

        internal static int GetSealCounter()
        {
            return MetroCommandManager.GetSealCounter();
        }

        internal static void IncrementCounter(string user)
        {
            MetroCommandManager.IncrementCounter(user);
        }

        /// <summary>
        /// law and seal are passed by reference unchanged, so whatever MetroCommandManager writes
        /// into them reaches the caller.
        /// </summary>
        internal static bool GetSealing(ref string law, ref string seal)
        {
            return MetroCommandManager.GetSealing(ref law, ref seal);
        }

        /// <summary>
        /// Takes law and seal as integers, while GetSealing hands them back as strings.
        /// </summary>
        internal static void SetSealing(int law, int seal)
        {
            MetroCommandManager.SetSealing(law, seal);
        }

        internal static string GetHiddenSystemFolder()
        {
            return EnvironmentInfo.Instance.HiddenSystemFolder;
        }

        internal static string GetPublicFolder()
        {
            return EnvironmentInfo.Instance.PublicFolder;
        }

        internal static string GetGrossSymbol()
        {
            return Configuration.GrossSymbol;
        }
    }
}
