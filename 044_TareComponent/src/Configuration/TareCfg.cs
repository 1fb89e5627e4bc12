/*
 * Holds the single tare configuration record: an Instance key checked against a 20-character
 * limit, plus two nullable switches. TareCfgRepository reads and writes it, and TareCfgDbManager
 * fills null switches with false before handing it to the editor.
 */
using System;

using ManagedFramework;

using DBLib;
using DBLib.DataManager;
using DesignPatterns;

namespace TareComponent.Configuration
{
    public class TareCfg : EditableObject, IInstanceObject
    {
        /// <summary>
        /// Matches the NVARCHAR(20) Instance column created by TareCfgRepository, so a longer key
        /// is rejected before it reaches the database.
        /// </summary>
        public const int Instance_Max_Length = 20;
        private string _Instance;
        public string Instance
        {
            get { return _Instance; }
            set
            {
                if (value != null && value.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
                }
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }
        private bool? _EnablePacks;
        public bool? EnablePacks
        {
            get { return _EnablePacks; }
            set
            {
                _EnablePacks = value;
            }
        }
        private bool? _EnablePacks1;
        public bool? EnablePacks1
        {
            get { return _EnablePacks1; }
            set
            {
                _EnablePacks1 = value;
            }
        }
    }
}
