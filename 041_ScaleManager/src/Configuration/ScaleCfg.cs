/*
 * Holds the single row of scale settings: the instance key, the visualization mode, the current
 * and power-on scale names, and whether scale selection is enabled. The length limits mirror the
 * column sizes of the Scale table, so oversized values fail early with ArgumentException instead
 * of at the database. Instance, Visualization and CurrentScale are assigned through the
 * EditableObject base's CheckPropertyChanged, while PowerOnScale and SelectionScale are assigned
 * directly.
 */
using System;
using Log;
using DesignPatterns;
using DBLib;
using AdvUIDataManager.Editor;
using AdvUIDataManager;
using CbScale;
using ScaleManager.Localization;


namespace ScaleManager.Configuration
{
    public class ScaleCfg : EditableObject, DBLib.IInstanceObject
    {
        /// <summary>
        /// Each limit equals its column size in the repository's CreateTable: 20, 20, 1 and 15
        /// characters.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int Visualization_Max_Length = 20;
        public const int CurrentScale_Max_Length = 1;
        public const int PowerOnScale_Max_Length = 15;
        private string _Instance;
        private string _Visualization;
        private string _CurrentScale;
        private string _PowerOnScale;
        private bool? _SelectionScale;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // Null skips the length check; a 21-character value throws before the field
                // changes.
                if (value != null)
                {
                    if (value.Length > Instance_Max_Length) throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
                }
                CheckPropertyChanged("Instance", ref _Instance, ref value);
            }
        }

        public string Visualization
        {
            get { return _Visualization; }
            set
            {
                if (value != null)
                {
                    if (value.Length > Visualization_Max_Length) throw new ArgumentException("Max length for Visualization is " + Visualization_Max_Length);
                }
                CheckPropertyChanged("Visualization", ref _Visualization, ref value);
            }
        }

        public string CurrentScale
        {
            get { return _CurrentScale; }
            set
            {
                if (value != null)
                {
                    if (value.Length > CurrentScale_Max_Length) throw new ArgumentException("Max length for CurrentScale is " + CurrentScale_Max_Length);
                }
                CheckPropertyChanged("CurrentScale", ref _CurrentScale, ref value);
            }
        }

        public string PowerOnScale
        {
            get { return _PowerOnScale; }
            set
            {
                _PowerOnScale = value;
                if (_PowerOnScale != null)
                {
                    if (PowerOnScale.Length > PowerOnScale_Max_Length) throw new ArgumentException("Max length for PowerOnScale is " + PowerOnScale_Max_Length);
                }
            }
        }

        /// <summary>
        /// Null means not yet set, and ScaleCfgDbManager.Configuration replaces it with true and
        /// saves the row.
        /// </summary>
        public bool? SelectionScale
        {
            get { return _SelectionScale; }
            set {_SelectionScale = value; } 
        }
 
    }
}
