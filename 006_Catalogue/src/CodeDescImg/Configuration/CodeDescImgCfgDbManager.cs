/*
 * Manages the single configuration record of a code, description and image window, keyed by
 * Instance. The constructor registers captions and the allowed choices for each option field,
 * which the editor binds by property name. Configuration returns the held record, or loads it, or
 * on first use creates and inserts one with defaults. When a stored row has some option fields
 * empty, it fills in defaults and saves them back.
 */
using System;

using AdvUIDataManager;
using DBLib.DataManager;

using Catalogue.Localization;
using ManagedFramework;

namespace Catalogue.CodeDescImg.Configuration
{
  public abstract class CodeDescImgCfgDbManager<T> : ADataManager<T> 
    where T : CodeDescImgCfg
  {
    public override string TableKey
    {
      get { return "Instance"; }
    }

    /// <summary>
    /// Stored values for WindowType, offered as its two choices below.
    /// </summary>
    public const string WindowStandard = "Standard";
    public const string WindowWithImage = "WithImg";

    public CodeDescImgCfgDbManager()
    {
      AddCaption("Header", "CodeDescImg");
      AddCaption("Enabled", Resource.txt_Enable, Resource.help_Enabled);
      AddCaption("WindowType", Resource.txt_WindowType, Resource.help_WindowType);

      AddCaption("RequestedField", Resource.txt_RequestedField);
      AddCaption("Selection", Resource.txt_Selection);
      AddCaption("ImmediateSearch", Resource.txt_ImmediateSearch);
      AddCaption("DefaultView", Resource.txt_DefaultView);
      AddCaption("DefaultSorting", Resource.txt_DefaultSorting);
      AddCaption("DefaultTypeSorting", Resource.txt_DefaultTypeSorting);
      AddCaption("DefaultSearchKeyboard", Resource.txt_DefaultSearchKeyboard);
      AddCaption("CustomTextHeader", Resource.txt_CustomTextHeader);

      // Each AddDataSourceItem pairs a stored value with its localized label, under the same
      // property name the editor binds to.
      AddDataSourceItem("WindowType", WindowStandard, Resource.txt_WindowTypeStandard);
      AddDataSourceItem("WindowType", WindowWithImage, Resource.txt_WindowTypeWithImg);

      AddDataSourceItem("Selection", CodeDescImgCfg.SelectionNo, Resource.txt_SelectionNo);
      // The mode is read when the manager is constructed; in double weighing mode Selection offers
      // No, Input, Output and Always, otherwise only No and Always.
      if (EnvironmentInfo.Instance.DoubleWeighingMode)
      {
        AddDataSourceItem("Selection", CodeDescImgCfg.SelectionInput, Resource.txt_SelectionInput);
        AddDataSourceItem("Selection", CodeDescImgCfg.SelectionOutput, Resource.txt_SelectionOutput);
      }
      AddDataSourceItem("Selection", CodeDescImgCfg.SelectionAlways, Resource.txt_SelectionAlways);

      AddDataSourceItem("DefaultSearchKeyboard", CodeDescImgCfg.AlphaNumeric, Resource.txt_Alphanumeric);
      AddDataSourceItem("DefaultSearchKeyboard", CodeDescImgCfg.Numeric, Resource.txt_Numeric);

      AddDataSourceItem("DefaultView", CodeDescImgCfg.CodeView, Resource.txt_CodeView);
      AddDataSourceItem("DefaultView", CodeDescImgCfg.DescView, Resource.txt_DescView);
      AddDataSourceItem("DefaultView", CodeDescImgCfg.CodeDescView, Resource.txt_CodeDescView);

      AddDataSourceItem("DefaultSorting", CodeDescImgCfg.CodeSorting, Resource.txt_CodeSorting);
      AddDataSourceItem("DefaultSorting", CodeDescImgCfg.DescSorting, Resource.txt_DescSorting);

      AddDataSourceItem("DefaultTypeSorting", CodeDescImgCfg.Ascending, Resource.txt_Ascending);
      AddDataSourceItem("DefaultTypeSorting", CodeDescImgCfg.Descending, Resource.txt_Descending);
    }

    /// <summary>
    /// Returns the one and only record (creates one if it doesn't exists).
    /// </summary>
    public virtual T Configuration
    {
      get
      {
        // Without a repository there is nothing to load or create, so callers get null.
        if (this.IRepository == null) return null;

        // The defaults below run only when LastRecord is null.
        if (this.LastRecord != null) { return this.LastRecord; }

        // SelectSingle with an empty filter picks the one record this manager expects; it is
        // called outside the try block below.
        T item = this.SelectSingle(string.Empty);
        try
        {
          if (item == null)
          {
            // On first use the new record gets the same defaults as the CodeDescImgCfg field
            // initializers, plus Enabled true and the standard window type, and is inserted at
            // once.
            item = this.Create();
            item.Enabled = true;
            item.WindowType = CodeDescImgCfgDbManager<T>.WindowStandard;
            item.RequestedField = false;
            item.Selection = CodeDescImgCfg.SelectionNo;
            item.ImmediateSearch = false;
            item.DefaultView = CodeDescImgCfg.CodeDescView;
            item.DefaultSorting = CodeDescImgCfg.CodeSorting;
            item.DefaultTypeSorting = CodeDescImgCfg.Ascending;
            item.DefaultSearchKeyboard = CodeDescImgCfg.AlphaNumeric;
            item.CustomTextHeader = string.Empty;

            this.Insert(item);
          }
          else
          {
            //if the item exists and the Key properties are null, update it 
            bool save = false;
            // Only these option fields are repaired, while Enabled, WindowType and
            // CustomTextHeader keep their stored values. The save flag makes one Update cover all
            // repairs, and no Update when every field was already set.
            if (string.IsNullOrEmpty(item.Selection))
            {
              item.Selection = CodeDescImgCfg.SelectionNo;
              save = true;
            }
            if (item.RequestedField == null)
            {
              item.RequestedField = false;
              save = true;
            }
            if (item.ImmediateSearch == null)
            {
              item.ImmediateSearch = false;
              save = true;
            }
            if (string.IsNullOrEmpty(item.DefaultView))
            {
              item.DefaultView = CodeDescImgCfg.CodeDescView;
              save = true;
            }
            if (string.IsNullOrEmpty(item.DefaultSorting))
            {
              item.DefaultSorting = CodeDescImgCfg.CodeSorting;
              save = true;
            }
            if (string.IsNullOrEmpty(item.DefaultTypeSorting))
            {
              item.DefaultTypeSorting = CodeDescImgCfg.Ascending;
              save = true;
            }
            if (string.IsNullOrEmpty(item.DefaultSearchKeyboard))
            {
              item.DefaultSearchKeyboard = CodeDescImgCfg.AlphaNumeric;
              save = true;
            }

            if (save) this.Update(item);
          }

          // Both the created path and the loaded path reset the item's state before it is
          // returned.
          item.ResetState();
          return item;
        }
        catch (Exception ex)
        {
          // Any exception from the insert, the update or the setters' length checks is passed to
          // the log, and null is returned instead of the record.
          Log.LogFile.ShowError(ex);
          return null;
        }
      }
    }

  }
}
