/*
 * Static entry points that callers use to create, read and delete stored weighing records. Each
 * data method builds a new EVDELIXWeightManager inside the shared lock and returns whatever the
 * manager returns. An exception that escapes the manager is logged through Log.LogFile.ShowError,
 * and the method then returns its default value: null, or "error" for deletion. The three Show
 * methods open a modal dialog and dispose it once it closes, and they do not take the lock.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using CbWeightViewer.Graphic;
using ScaleDefinition;
using Renvaren.UIElements;
using DorteTor.Path;

namespace CbWeightViewer
{
  /// <summary>
  /// Entry points for stored weighing records. Every call is skipped while ConfigWindowOpen is true
  /// and is serialised by pSync, so only one EVDELIXWeightManager talks to the scale at a time.
  /// </summary>
  public static class EVDELIX
  {
    private static readonly object pSync = new object();
    /// <summary>
    /// This is checked before the lock is taken; while it is true, the data methods return their
    /// default without contacting the scale.
    /// </summary>
    internal static bool ConfigWindowOpen { get; set; }
    public static IMPPWeight EvdelixNew(string Instance,
      string Hold, string Wait)
    {
      IMPPWeight result = null;
      try
      {
        if (!ConfigWindowOpen)
        {
          lock (pSync)
          {
            EVDELIXWeightManager manager = new EVDELIXWeightManager();
            result = manager.EvdelixNew(Instance, Hold, Wait);
          }
        }
      }
      catch (Exception e)
      {
        Log.LogFile.ShowError(e);
      }
      return result;
    }

    public static IMPPWeight EvdelixGetLast()
    {
      IMPPWeight result = null;
      try
      {
        if (!ConfigWindowOpen)
        {
          lock (pSync)
          {
            EVDELIXWeightManager manager = new EVDELIXWeightManager();
            result = manager.EvdelixGetLast();
          }
        }
      }
      catch (Exception e)
      {
        Log.LogFile.ShowError(e);
      }
      return result;
    }

    private static string EvdelixDelete(int days)
    {
      // The result stays "error" only when the call is blocked or throws; the manager itself
      // returns null when the scale answers "void" or fails.
      string result = "error";
      try
      {
        if (!ConfigWindowOpen)
        {
          lock (pSync)
          {
            EVDELIXWeightManager manager = new EVDELIXWeightManager();
            result = manager.EvdelixDelete(days);
          }
        }
      }
      catch (Exception e)
      {
        Log.LogFile.ShowError(e);
      }
      return result;
    }

    private static void ShowEVDELIX(int EvdelixID)
    {
      ShowEVDELIX showEVDELIX = new ShowEVDELIX(EvdelixID);
      // ShowDialog blocks until the form closes, so Dispose runs only after the user has finished
      // with it.
      showEVDELIX.ShowDialog();
      showEVDELIX.Dispose();
    }

    private static void ShowAll()
    {
      ShowAllEVDELIX showAll = new ShowAllEVDELIX();
      showAll.ShowDialog();
      showAll.Dispose();
    }

    private static void ShowDelete()
    {
      ShowDeleteEVDELIX showDele = new ShowDeleteEVDELIX();
      showDele.ShowDialog();
      showDele.Dispose();
    }

    public static IMPPWeight GetEvdelix(int evdelixID) 
    {
      IMPPWeight result = null;
      try
      {
        if (!ConfigWindowOpen)
        {
          lock (pSync)
          {
            EVDELIXWeightManager manager = new EVDELIXWeightManager();
            result = manager.EvdelixShowEvdelix(evdelixID);
          }
        }
      }
      catch (Exception e)
      {
        Log.LogFile.ShowError(e);
      }
      return result;
    }
  }
}
