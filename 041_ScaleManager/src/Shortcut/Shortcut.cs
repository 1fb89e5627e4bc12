/*
 * Exposes scale operations as UI shortcuts. Each class fills in its image, its text and, for some,
 * a description from localized resources. When clicked, it creates a new instance of the command
 * of the same name in ScaleManager.Command and executes it with a null parameter. Exceptions from
 * a command are passed to Log.LogFile.ShowError instead of leaving the click handler.
 */
using System;
using Renvaren.UIElements;
using ScaleManager.Command;
using Shortcuts;
using ScaleManagerRes = ScaleManager.Localization.Resource;

namespace ScaleManager.Shortcut
{
    public class ChangeUM : Shortcuts.Shortcut
    {
        /// <summary>
        /// The base constructor receives name and designTime; this class only adds its visual
        /// resources.
        /// </summary>
        public ChangeUM(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.ChangeUM;
            Text = ScaleManagerRes.txt_ChangeUM;
            Description = ScaleManagerRes.sc_ChangeUm;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // A new command object is created on every click, so no command state carries over
                // between clicks.
                new Command.ChangeUM().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }

        }
    }

    public class AutoTare : Shortcuts.Shortcut
    {
        /// <summary>
        /// No Description is set for AutoTare, so it keeps whatever the base class provides.
        /// </summary>
        public AutoTare(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.AutoTare;
            Text = ScaleManagerRes.txt_AutoTare;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                new Command.AutoTare().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }

    public class Zero : Shortcuts.Shortcut
    {
        /// <summary>
        /// Like AutoTare, Zero sets no Description.
        /// </summary>
        public Zero(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.Zero;
            Text = ScaleManagerRes.txt_Zero;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Zeroing runs through Command.Zero; a failure is logged rather than thrown out of
                // the click handler.
                new Command.Zero().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }

    public class ManualRange : Shortcuts.Shortcut
    {
        /// <summary>
        /// The description comes from the range-selection resource rather than from the
        /// manual-range text.
        /// </summary>
        public ManualRange(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.ManualRange;
            Text = ScaleManagerRes.txt_RangeManual;
            Description = ScaleManagerRes.txt_RangeSelection;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                new Command.ManualRange().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }

    public class SemiAutomaticRange : Shortcuts.Shortcut
    {
        /// <summary>
        /// Text and Description use the same resource, so the description repeats the label.
        /// </summary>
        public SemiAutomaticRange(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.SemiAutoRange;
            Text = ScaleManagerRes.txt_RangeSemiAuto;
            Description = ScaleManagerRes.txt_RangeSemiAuto;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                new Command.SemiAutomaticRange().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }

    public class ScaleInfo : Shortcuts.Shortcut
    {
        /// <summary>
        /// The diagnostic text labels this shortcut, while the description comes from the
        /// scale-info resource.
        /// </summary>
        public ScaleInfo(string name, bool designTime) : base(name, designTime)
        {
            SmartImage = ScaleManagerRes.Info;
            Text = ScaleManagerRes.txt_Diagnostic;
            Description = ScaleManagerRes.sc_ScaleInfo;
        }

        protected override void item_Click(object sender, UIMouseEventArgs e)
        {
            try
            {
                // Runs Command.ScaleInfo with a null parameter, as the other shortcuts do with
                // their commands.
                new Command.ScaleInfo().Execute(null);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
        }
    }
}
