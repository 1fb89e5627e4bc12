/*
 * Holds logging settings as strings and turns the two level strings into DebugLVL values each time
 * they are read.
 */
using DesignPatterns;
using Newtonsoft.Json;
using System;

namespace Log {
    public class LogCfg {
        /// <summary>
        /// LVL su display
        /// </summary>
        public string param_DisplayLVL { get; set; }
        /// <summary>
        /// LVL su file
        /// </summary>
        public string param_FileLVL { get; set; }
        /// <summary>
        /// path del file di logging
        /// </summary>
        public string param_FilePath { get; set; }

        public DebugLVL? FileLvl {
            get { 
                // Parsing ignores case; a null or empty string yields null instead of a level, and
                // a name DebugLVL lacks makes Enum.Parse throw ArgumentException.
                return (!string.IsNullOrEmpty(param_FileLVL) ? (DebugLVL?)Enum.Parse(typeof(DebugLVL), this.param_FileLVL, true) : null); 
            }
        }

        public DebugLVL? DisplayLvl {
            get {
                // Same rule as FileLvl, applied to the display setting.
                return (!string.IsNullOrEmpty(param_DisplayLVL) ? (DebugLVL?)Enum.Parse(typeof(DebugLVL), this.param_DisplayLVL, true) : null); 
                

            }
        }
    }
}
