/*
 * Holds the settings of one code, description and image selection window: whether it is enabled,
 * its window type, whether the field is requested, when selection applies, and the default view,
 * sort column, sort direction, search keyboard and custom header text. The string constants are
 * the stored values for those choices. The length constants equal the column sizes in
 * CodeDescImgCfgRepository.CreateTable, and each string setter throws ArgumentException for a
 * longer value. All setters except Instance report changes through CheckPropertyChanged from
 * EditableObject.
 */
using System;

using DesignPatterns;
using DBLib;

namespace Catalogue.CodeDescImg.Configuration
{
  public abstract class CodeDescImgCfg : EditableObject, IInstanceObject
  {
    /// <summary>
    /// Stored values for Selection; the manager offers Input and Output only in double weighing
    /// mode.
    /// </summary>
    public const string SelectionNo = "No";
    public const string SelectionInput = "Input";
    public const string SelectionOutput = "Output";
    public const string SelectionAlways = "Always";

    public const string CodeView = "CodeView";
    public const string DescView = "DescView";
    public const string CodeDescView = "CodeDescView";

    public const string CodeSorting = "CodeSorting";
    public const string DescSorting = "DescSorting";

    /// <summary>
    /// Both stored sort directions fit within DefaultTypeSorting_Max_Length of 5.
    /// </summary>
    public const string Ascending = "Asc";
    public const string Descending = "Des";

    public const string AlphaNumeric = "Alphanumeric";
    public const string Numeric = "Numeric";

    /// <summary>
    /// Each limit matches its NVARCHAR column size in CreateTable, e.g. Selection 10 and
    /// DefaultTypeSorting 5.
    /// </summary>
    public const int Instance_Max_Length = 20;
    public const int WindowType_Max_Length = 20;
    public const int Selection_Max_Length = 10;
    public const int DefaultView_Max_Length = 20;
    public const int DefaultSorting_Max_Length = 20;
    public const int DefaultTypeSorting_Max_Length = 5;
    public const int DefaultSearchKeyboard_Max_Length = 15;
    public const int CustomTextHeader_Max_Length = 20;

    public string Instance
    {
      get { return _Instance; }
      set
      {
        _Instance = value;
        // Unlike the other setters this one assigns without CheckPropertyChanged; a value longer
        // than 20 characters raises ArgumentException.
        if (Instance != null && Instance.Length > Instance_Max_Length) { throw new ArgumentException("Max length for Instance is 20"); }
      }
    }

    public bool? Enabled
    {
      get { return _Enabled; }
      set { CheckPropertyChanged("Enabled", ref _Enabled, ref value); }
    }

    public string WindowType
    {
      get { return _WindowType; }
      set
      {
        // The check runs before CheckPropertyChanged, so an over-long value leaves the previous
        // one in place.
        if (value != null && value.Length > WindowType_Max_Length) { throw new ArgumentException("Max length for WindowType is 20"); }
        CheckPropertyChanged("WindowType", ref _WindowType, ref value);
      }
    }

    public bool? RequestedField
    {
      get { return _RequestedField; }
      set { CheckPropertyChanged("RequestedField", ref _RequestedField, ref value); }
    }

    public string Selection
    {
      get { return _Selection; }
      set
      {
        if (value != null && value.Length > Selection_Max_Length) { throw new ArgumentException("Max length for Selection is 10"); }
        CheckPropertyChanged("Selection", ref _Selection, ref value);
      }
    }

    public bool? ImmediateSearch
    {
      get { return _ImmediateSearch; }
      set { CheckPropertyChanged("ImmediateSearch", ref _ImmediateSearch, ref value); }
    }

    public string DefaultView
    {
      get { return _DefaultView; }
      set
      {
        if (value != null && value.Length > CodeDescImgCfg.DefaultView_Max_Length) { throw new ArgumentException("Max length for DefaultView is 20"); }
        CheckPropertyChanged("DefaultView", ref _DefaultView, ref value);
      }
    }

    public string DefaultSorting
    {
      get { return _DefaultSorting; }
      set
      {
        if (value != null && value.Length > CodeDescImgCfg.DefaultSorting_Max_Length) { throw new ArgumentException("Max length for DefaultSorting is 20"); }
        CheckPropertyChanged("DefaultSorting", ref _DefaultSorting, ref value);
      }
    }

    public string DefaultTypeSorting
    {
      get { return _DefaultTypeSorting; }
      set
      {
        if (value != null && value.Length > CodeDescImgCfg.DefaultTypeSorting_Max_Length) { throw new ArgumentException("Max length for DefaultTypeSorting is 5"); }
        CheckPropertyChanged("DefaultTypeSorting", ref _DefaultTypeSorting, ref value);
      }
    }

    public string DefaultSearchKeyboard
    {
      get { return _DefaultSearchKeyboard; }
      set
      {
        if (value != null && value.Length > CodeDescImgCfg.DefaultSearchKeyboard_Max_Length) { throw new ArgumentException("Max length for DefaultSearchKeyboard is 15"); }
        CheckPropertyChanged("DefaultSearchKeyboard", ref _DefaultSearchKeyboard, ref value);
      }
    }

    public string CustomTextHeader
    {
      get { return _CustomTextHeader; }
      set
      {
        if (value != null && value.Length > Configuration.CodeDescImgCfg.CustomTextHeader_Max_Length) { throw new ArgumentException("Max length for CustomTextHeader is 20"); }
        CheckPropertyChanged("CustomTextHeader", ref _CustomTextHeader, ref value);
      }
    }

    #region private

    private string _Instance;
    /// <summary>
    /// Enabled and WindowType have no initial value; the manager sets them when it creates the
    /// first record.
    /// </summary>
    private bool? _Enabled;
    private string _WindowType;
    /// <summary>
    /// These initial values equal the ones the manager assigns when it creates the first record.
    /// </summary>
    private bool? _RequestedField = false;
    private string _Selection = SelectionNo;
    private bool? _ImmediateSearch = false;
    private string _DefaultView = CodeDescView;
    private string _DefaultSorting = CodeSorting;
    private string _DefaultTypeSorting = Ascending;
    private string _DefaultSearchKeyboard = AlphaNumeric; 
    private string _CustomTextHeader = string.Empty; 

    #endregion private
  
  }
}
