/*
 * Keeps per-scale pack counts and per-pack tare strings for three tare slots and applies them to
 * scale devices through ScaleDevice. Each slot has its own pair of dictionaries keyed by scale
 * name, seeded for A, B, C, D and S with one pack and tare "0". The three-argument SetTare,
 * SetTare1 and SetTare2 store a count and a tare, then apply them. The two-argument forms multiply
 * the tare by the stored count and send the rounded total only when the device reports that slot
 * as preset. The remaining methods act on the scale ScaleManager marks as current.
 */
using System.Collections.Generic;
using Log;
using ManagedFramework.Utility;
using ScaleManager;
using CbScale;
using ScaleDefinition;

namespace TareComponent
{
    public class Manager
    {
        /// <summary>
        /// Created once in the static constructor and exposed through Instance.
        /// </summary>
        private static readonly Manager instance;

        //tara fissa packs number
        private Dictionary<string, int> pPacksNumber = new Dictionary<string, int>();
        public Dictionary<string, int> PacksNumber
        {
            get { return pPacksNumber; }
            set { pPacksNumber = value; }
        }
        /// <summary>
        /// Pack counts used by SetTare1; PacksNumber2 plays the same part for SetTare2.
        /// </summary>
        private Dictionary<string, int> pPacksNumber1 = new Dictionary<string, int>();
        public Dictionary<string, int> PacksNumber1
        {
            get { return pPacksNumber1; }
            set { pPacksNumber1 = value; }
        }
        private Dictionary<string, int> pPacksNumber2 = new Dictionary<string, int>();
        public Dictionary<string, int> PacksNumber2
        {
            get { return pPacksNumber2; }
            set { pPacksNumber2 = value; }
        }

        //tara fissa pack tare
        private Dictionary<string, string> pPackTare = new Dictionary<string, string>();
        public Dictionary<string, string> PackTare
        {
            get { return pPackTare; }
            set { pPackTare = value; }
        }
        /// <summary>
        /// Last tare stored per scale by the three-argument SetTare1; PackTare2 is filled the same
        /// way by SetTare2.
        /// </summary>
        private Dictionary<string, string> pPackTare1 = new Dictionary<string, string>();
        public Dictionary<string, string> PackTare1
        {
            get { return pPackTare1; }
            set { pPackTare1 = value; }
        }
        private Dictionary<string, string> pPackTare2 = new Dictionary<string, string>();
        public Dictionary<string, string> PackTare2
        {
            get { return pPackTare2; }
            set { pPackTare2 = value; }
        }

        public string PTSymbol
        {
            get { return Resource.val_PT; }
        }
        public string TSymbol
        {
            get { return Resource.val_T; }
        }

        // Explicit static constructor to tell C# compiler
        // not to mark type as beforefieldinit
        static Manager()
        {
            instance = new Manager();
        }

        /// <summary>
        /// Seeding these keys lets the two-argument SetTare methods index the count dictionaries
        /// for these scale names. Any other name must first go through a three-argument overload,
        /// or the indexer throws KeyNotFoundException.
        /// </summary>
        private Manager()
        {
            //tara fissa packs number
            pPacksNumber.Add("A", 1);
            pPacksNumber.Add("B", 1);
            pPacksNumber.Add("C", 1);
            pPacksNumber.Add("D", 1);
            pPacksNumber.Add("S", 1);
            pPacksNumber1.Add("A", 1);
            pPacksNumber1.Add("B", 1);
            pPacksNumber1.Add("C", 1);
            pPacksNumber1.Add("D", 1);
            pPacksNumber1.Add("S", 1);
            pPacksNumber2.Add("A", 1);
            pPacksNumber2.Add("B", 1);
            pPacksNumber2.Add("C", 1);
            pPacksNumber2.Add("D", 1);
            pPacksNumber2.Add("S", 1);

            //tara fissa pack tare
            pPackTare.Add("A", "0");
            pPackTare.Add("B", "0");
            pPackTare.Add("C", "0");
            pPackTare.Add("D", "0");
            pPackTare.Add("S", "0");
            pPackTare1.Add("A", "0");
            pPackTare1.Add("B", "0");
            pPackTare1.Add("C", "0");
            pPackTare1.Add("D", "0");
            pPackTare1.Add("S", "0");
            pPackTare2.Add("A", "0");
            pPackTare2.Add("B", "0");
            pPackTare2.Add("C", "0");
            pPackTare2.Add("D", "0");
            pPackTare2.Add("S", "0");
        }

        public static Manager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Returns null for a null or empty name or for a name with no entry, otherwise the stored
        /// count; the other five getters follow the same rule on their own dictionary.
        /// </summary>
        public int? GetPacksNumber(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPacksNumber.ContainsKey(scaleName))
                {
                    return pPacksNumber[scaleName];
                }
            }
            return null;
        }
        public int? GetPacksNumber1(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPacksNumber1.ContainsKey(scaleName))
                {
                    return pPacksNumber1[scaleName];
                }
            }
            return null;
        }
        public int? GetPacksNumber2(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPacksNumber2.ContainsKey(scaleName))
                {
                    return pPacksNumber2[scaleName];
                }
            }
            return null;
        }
        public string GetPackTare(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPackTare.ContainsKey(scaleName))
                {
                    return pPackTare[scaleName];
                }
            }
            return null;
        }
        public string GetPackTare1(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPackTare1.ContainsKey(scaleName))
                {
                    return pPackTare1[scaleName];
                }
            }
            return null;
        }
        public string GetPackTare2(string scaleName)
        {
            if (!string.IsNullOrEmpty(scaleName))
            {
                if (pPackTare2.ContainsKey(scaleName))
                {
                    return pPackTare2[scaleName];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns false unless the name passes ScaleDevice.ValidName, the tare is non-empty and
        /// the device's tare status has PresetTare set. Otherwise it returns the result of
        /// ScaleDevice.SetTare with the rounded total.
        /// </summary>
        public bool SetTare(string scaleName, string tare)
        {
            if (ScaleDevice.ValidName(scaleName) && !string.IsNullOrEmpty(tare))
            {
                // The status is read fresh on every call, so a slot that is not preset at this
                // moment makes the call return false without sending anything.
                TareStatusWord8 tareStatus = ScaleDevice.GetTareStatus(scaleName);
                if (tareStatus.PresetTare)
                {
                    string totalTare = string.Empty;
                    // Adds the per-pack tare once per pack, starting from an empty string: with a
                    // count of 3, the tare passes through MathStr.Addition three times. A count of
                    // 0 or less skips the loop and leaves totalTare as it started.
                    for (int i = 0; i < pPacksNumber[scaleName]; i++)
                    {
                        totalTare = MathStr.Addition(totalTare, tare);
                    }
                    // Rounded for this scale with ScaleUnit.Grams before being sent as the tare.
                    string weightRounded = ScaleDevice.GetRoundedValue(scaleName, totalTare, ScaleUnit.Grams);
                    return ScaleDevice.SetTare(scaleName, weightRounded);
                }
            }
            return false;
        }
        /// <summary>
        /// Forwards the Tare record's Value string; a null record gives false without touching the
        /// scale.
        /// </summary>
        public bool SetTare(string scaleName, Tare tare)
        {
            if (tare != null)
            {
                return SetTare(scaleName, tare.Value);
            }
            return false;
        }
        /// <summary>
        /// Stores the count and tare before applying them, so they stay stored even when the apply
        /// step returns false; a later two-argument call reuses this count.
        /// </summary>
        public bool SetTare(string scaleName, string tare, int packsNumber)
        {
            pPacksNumber[scaleName] = packsNumber;
            pPackTare[scaleName] = tare;
            return SetTare(scaleName, tare);
        }
        /// <summary>
        /// Same steps as SetTare, but gated on PresetTare1, counted with PacksNumber1 and sent as
        /// TareType.Tare1.
        /// </summary>
        public bool SetTare1(string scaleName, string tare)
        {
            if (ScaleDevice.ValidName(scaleName) && !string.IsNullOrEmpty(tare))
            {
                TareStatusWord8 tareStatus = ScaleDevice.GetTareStatus(scaleName);
                if (tareStatus.PresetTare1)
                {
                    string totalTare = string.Empty;
                    for (int i = 0; i < pPacksNumber1[scaleName]; i++)
                    {
                        totalTare = MathStr.Addition(totalTare, tare);
                    }
                    string weightRounded = ScaleDevice.GetRoundedValue(scaleName, totalTare, ScaleUnit.Grams);
                    return ScaleDevice.SetTare(scaleName, TareType.Tare1, weightRounded);
                }
            }
            return false;
        }
        public bool SetTare1(string scaleName, Tare tare)
        {
            if (tare != null)
            {
                return SetTare1(scaleName, tare.Value);
            }
            return false;
        }
        public bool SetTare1(string scaleName, string tare, int packsNumber)
        {
            pPacksNumber1[scaleName] = packsNumber;
            pPackTare1[scaleName] = tare;
            return SetTare1(scaleName, tare);
        }
        /// <summary>
        /// Same steps again for the third slot, using PresetTare2, PacksNumber2 and TareType.Tare2.
        /// </summary>
        public bool SetTare2(string scaleName, string tare)
        {
            if (ScaleDevice.ValidName(scaleName) && !string.IsNullOrEmpty(tare))
            {
                TareStatusWord8 tareStatus = ScaleDevice.GetTareStatus(scaleName);
                if (tareStatus.PresetTare2)
                {
                    string totalTare = string.Empty;
                    for (int i = 0; i < pPacksNumber2[scaleName]; i++)
                    {
                        totalTare = MathStr.Addition(totalTare, tare);
                    }
                    string weightRounded = ScaleDevice.GetRoundedValue(scaleName, totalTare, ScaleUnit.Grams);
                    return ScaleDevice.SetTare(scaleName, TareType.Tare2, weightRounded);
                }
            }
            return false;
        }
        public bool SetTare2(string scaleName, Tare tare)
        {
            if (tare != null)
            {
                return SetTare2(scaleName, tare.Value);
            }
            return false;
        }
        public bool SetTare2(string scaleName, string tare, int packsNumber)
        {
            pPacksNumber2[scaleName] = packsNumber;
            pPackTare2[scaleName] = tare;
            return SetTare2(scaleName, tare);
        }
        /// <summary>
        /// Only SetTare2 has this overload taking a Tare record and a count; a null record returns
        /// false before anything is stored.
        /// </summary>
        public bool SetTare2(string scaleName, Tare tare, int packsNumber)
        {
            if (tare != null)
            {
                return SetTare2(scaleName, tare.Value, packsNumber);
            }
            return false;
        }

        /// <summary>
        /// Opens a new TareForm through Show only when ScaleManager reports a valid current scale;
        /// otherwise it returns without doing anything.
        /// </summary>
        public void SetTare()
        {
            if (!ScaleManager.ScaleManager.CurrentIsValid)
            {
                return;
            }
            TareComponent.UI.TareForm tareForm = new TareComponent.UI.TareForm();
            tareForm.Show();
            
        }
        /// <summary>
        /// Same check, but it opens a FastTareForm instead.
        /// </summary>
        public void SetQuickTare()
        {
            if (!ScaleManager.ScaleManager.CurrentIsValid)
            {
                return;
            }
            TareComponent.UI.FastTareForm fastTareForm = new TareComponent.UI.FastTareForm();
            fastTareForm.Show();
        }

        /// <summary>
        /// Toggles the current scale's tare. It returns false when there is no valid scale or when
        /// the tare status reports TareOFF. If no tare is set it runs Autotare; otherwise it clears
        /// the existing tare. The device call's result is returned.
        /// </summary>
        public bool AutoTare()
        {
            if (!ScaleManager.ScaleManager.CurrentIsValid)
            {
                return false;
            }
            if (ScaleDevice.GetTareStatus(ScaleManager.ScaleManager.Current).TareOFF)
            {
                return false;
            }
            if (!ScaleDevice.GetStatus(ScaleManager.ScaleManager.Current).TareSet)
            {
                return ScaleDevice.Autotare(ScaleManager.ScaleManager.Current);
            }
            return ScaleDevice.ClearTare(ScaleManager.ScaleManager.Current);
        }
        /// <summary>
        /// Clears the tare on the current scale, returning false when no valid scale is selected.
        /// </summary>
        public bool ClearTare()
        {
            if (!ScaleManager.ScaleManager.CurrentIsValid)
            {
                return false;
            }
            return ScaleDevice.ClearTare(ScaleManager.ScaleManager.Current);
        }
    }
}
