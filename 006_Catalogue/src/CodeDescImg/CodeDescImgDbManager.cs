/*
 * Provides the shared data manager for code, description and image records, keyed by the Code
 * column, between the editing UI and a repository reached through IRepository. It registers field
 * captions, keeps per-instance maximum lengths for the three text fields, moves the current
 * position to an item's code, and prints either a filtered set of rows or one record through
 * PrinterManager. Both print methods return how many records they sent, and return 0 on empty
 * input, an unsuccessful print result or an exception.
 */
using System;
using System.Windows.Forms;
using System.Data;

using AdvUIDataManager;
using DBLib.DataManager;

using DBLib;

using ManagedFramework;
using ManagedFramework.Device.Printer;

using Catalogue.Localization;
using Catalogue;


namespace Catalogue.CodeDescImg
{
  public abstract class CodeDescImgDbManager<T> : ADataManager<T>
    where T : CodeDescImg
  {
    public int Code_Max_Length
    {
      get { return pCode_Max_Length; }
      set { pCode_Max_Length = value; }
    }

    public int Description_Max_Length
    {
      get { return pDescription_Max_Length; }
      set { pDescription_Max_Length = value; }
    }

    public int Image_Max_Length
    {
      get { return pImage_Max_Length; }
      set { pImage_Max_Length = value; }
    }

    public override string TableKey
    {
      get { return "Code"; }
    }
  
    /// <summary>
    /// Defaults come from the shared length constants; the public properties above let a caller
    /// change them for this manager instance only.
    /// </summary>
    protected int pCode_Max_Length = Catalogue.Code.CodeOnly.Code_Max_Length;
    protected int pDescription_Max_Length = CodeDescImg.Description_Max_Length;
    protected int pImage_Max_Length = CodeDescImg.Image_Max_Length;

    public CodeDescImgDbManager()
    {
      AddCaption("Header", "CodeDescImg");
      AddCaption("Code", Catalogue.Localization.Resource.txt_Code);
      AddCaption("Description", Catalogue.Localization.Resource.txt_Desc);
      AddCaption("Image", Catalogue.Localization.Resource.txt_Img);
    }

    public override void SetCurrent(T item, IDbCommand command)
    {
      if (item != null)
      {
        // The row index of the item's code is looked up under the active Filter before the base
        // call, so the base class sees the new Position; a null item keeps the old position.
        this.Position = this.IRepository.GetPosition("Code", item.Code, "Code", true, this.Filter, command);
      }

      base.SetCurrent(item, command);
    }

    public override int Print(string sortBy, bool ascending, string where, IDbCommand command)
    {
      DataRow[] dataArray = IRepository.GetRows(sortBy, ascending, where);
      if (dataArray == null || dataArray.Length == 0)
      {
        return 0;
      }

      try
      {
       // Only the two Printed results count as success; any other check result makes the method
       // report 0 records.
       switch(PrinterManager.Print(PrinterManager.SelectPrint(), this.LayoutName, dataArray, true))
       {
         case PrinterCheckType.Printed_WithoutPrinttype:
         case PrinterCheckType.Printed:
           break;
         default:
           return 0;
       }
      }
      catch(Exception ex)
      {
        Log.LogFile.ShowError(ex);
        return 0;
      }

      // On success every row passed in is counted, e.g. 12 rows matched by the where clause
      // returns 12.
      return dataArray.Length;
    }

    public override int Print(T item, IDbCommand command)
    {
      if (item == null)
      {
        return 0;
      }
      
      try
      {
        // Single quotes in the code are doubled so the value stays one SQL string literal, e.g.
        // A'1 becomes A''1.
        string where = String.Format("WHERE Code = '{0}'", item.Code == null ? null : item.Code.Replace("'", "''"));
        PrinterManager.Print(PrinterManager.SelectPrint(), this.LayoutName, IRepository.GetRows("Code", true, where), true);
      }
      catch (Exception ex)
      {
        Log.LogFile.ShowError(ex);
        return 0;
      }

      // Reports the single record once the print call returns without throwing.
      return 1;
    }
  }
}
