/*
 * Captures axle weights from a scale on a background thread and publishes them as application
 * variables. Start resets the state, starts ucMain1 and the application, then runs DoWork, which
 * polls every 250 ms. In automatic mode, a load rising above the traffic light threshold is
 * weighed once the scale stays stable for SettleTime seconds and is stored as the next axle. When
 * the load leaves, a FinalTime countdown waits for another axle, and once it expires with two or
 * more axles the ticket is completed. The worker thread and both variable event handlers read and
 * write the same fields (AxleCount, Axles and the flags).
 */
using System;
using System.Diagnostics;

using System.Threading;
using System.Windows.Forms;

#pragma warning disable 0168

using SeltaTro;
using SeltaTro.Template.Application;
using SeltaTro.Serial;
using SeltaTro.Forms;
using SeltaTro.Scales;

using SeltaTro.Garvevo;

using zendalia.Panels;
using AxleWeigher.Admin;
using AxleWeigher.Properties;

namespace AxleWeigher
{
  public partial class AxleWeighControl : UserControl
  {
    #region Variable Declarations

    /// <summary>
    /// Created by InitializeComponent; the static ucMain.ScaleName chooses which scale is polled.
    /// </summary>
    private ucMain ucMain1;

    private Thread Worker;

    private bool IsAutomatic = true;
    /// <summary>
    /// Starting as true means a load already on the scale at start is not taken as an arrival; the
    /// first reading at or below the threshold resets it.
    /// </summary>
    private bool IsTruckOnScale = true;

    private bool IsWeighingStarted = false;
    /// <summary>
    /// Set while the last axle has left and the FinalTime countdown for another one is running.
    /// </summary>
    private bool WaitingForNextAxle = false;

    /// <summary>
    /// One deadline shared by two phases: the settle deadline while weighing, and the final-time
    /// deadline while waiting for the next axle.
    /// </summary>
    private DateTime TimeOut;

    private int AxleCount = 0;
    /// <summary>
    /// Up to ten weights in arrival order; AxleCount is both how many are filled and the index the
    /// next capture writes to.
    /// </summary>
    private double[] Axles = new double[10];

    private bool IsStarted = false;

    /// <summary>
    /// While set, arrivals are not weighed until the scale is empty and ClearTimer has passed.
    /// </summary>
    private bool WaitingForClear = false;
    private DateTime ClearTimer;

    #endregion


    /// <summary>
    /// Registers the Timers panel for administrators; a failure here is only shown in a message
    /// box, and the control is still built.
    /// </summary>
    public AxleWeighControl()
    {
      InitializeComponent();
      try
      {
        ZendaliaApplication.OnVariableChanged += new ZendaliaApplication.VariableDelegate(ZendaliaApplication_OnVariableChanged);
        ZendaliaApplication.OnVariableNeeded += new ZendaliaApplication.VarRequestHandler(ZendaliaApplication_OnVariableNeeded);

        AdminDialog.RegisterPanel("Axle Weigher", "Timers", AdminGroup.Administrator, Resources.gear, typeof(AxleSettings));
      }
      catch (Exception x)
      {
        MessageBox.Show(x.Message);
      }
    }

    /// <summary>
    /// For AXLEn a value is given only when at least n axles exist; otherwise args.Value is left as
    /// the caller set it.
    /// </summary>
    private void ZendaliaApplication_OnVariableNeeded(VarRequestArguments args)
    {
      if (args.Name == "AXLE_COUNT")
      {
        args.Value = AxleCount;
      }

      if (args.Name == "AXLE1")
      {
        if (AxleCount > 0)
        {
          args.Value = Axles[0];
        }
      }

      if (args.Name == "AXLE2")
      {
        if (AxleCount > 1)
        {
          args.Value = Axles[1];
        }
      }

      if (args.Name == "AXLE3")
      {
        if (AxleCount > 2)
        {
          args.Value = Axles[2];
        }
      }

      if (args.Name == "AXLE4")
      {
        if (AxleCount > 3)
        {
          args.Value = Axles[3];
        }
      }

      if (args.Name == "AXLE5")
      {
        if (AxleCount > 4)
        {
          args.Value = Axles[4];
        }
      }

      if (args.Name == "AXLE6")
      {
        if (AxleCount > 5)
        {
          args.Value = Axles[5];
        }
      }

      if (args.Name == "AXLE7")
      {
        if (AxleCount > 6)
        {
          args.Value = Axles[6];
        }
      }

      if (args.Name == "AXLE8")
      {
        if (AxleCount > 7)
        {
          args.Value = Axles[7];
        }
      }

      if (args.Name == "AXLE9")
      {
        if (AxleCount > 8)
        {
          args.Value = Axles[8];
        }
      }

      if (args.Name == "AXLE10")
      {
        if (AxleCount > 9)
        {
          args.Value = Axles[9];
        }
      }

      // Sums all ten slots regardless of AxleCount, so it relies on unused slots having been
      // zeroed by ClearAxles; for example, 3000 + 4500 with the rest zero gives 7500.
      if (args.Name == "GROSS_WEIGHT")
      {
        double weight = 0;

        for (int i = 0; i < 10; i++)
          weight += Axles[i];

        args.Value = weight;
      }
    }

    /// <summary>
    /// Writing AXLEn stores that weight and sets AxleCount to n, so writing AXLE3 alone makes the
    /// count 3 without touching slots one and two. Conversion errors are only traced.
    /// </summary>
    private void ZendaliaApplication_OnVariableChanged(string Name, object Value)
    {
      try
      {
        if (Name == "AXLE_COUNT")
        {
          AxleCount = Convert.ToInt32(Value);

          // A count of zero clears the weights and arms WaitingForClear using whatever ClearTimer
          // already holds.
          if (AxleCount == 0)
          {
            WaitingForClear = true;
            ClearAxles();
          }
        }

        if (Name == "AXLE1")
        {
          Axles[0] = Convert.ToDouble(Value);
          AxleCount = 1;
        }

        if (Name == "AXLE2")
        {
          Axles[1] = Convert.ToDouble(Value);
          AxleCount = 2;
        }

        if (Name == "AXLE3")
        {
          Axles[2] = Convert.ToDouble(Value);
          AxleCount = 3;
        }

        if (Name == "AXLE4")
        {
          Axles[3] = Convert.ToDouble(Value);
          AxleCount = 4;
        }

        if (Name == "AXLE5")
        {
          Axles[4] = Convert.ToDouble(Value);
          AxleCount = 5;
        }

        if (Name == "AXLE6")
        {
          Axles[5] = Convert.ToDouble(Value);
          AxleCount = 6;
        }

        if (Name == "AXLE7")
        {
          Axles[6] = Convert.ToDouble(Value);
          AxleCount = 7;
        }

        if (Name == "AXLE8")
        {
          Axles[7] = Convert.ToDouble(Value);
          AxleCount = 8;
        }

        if (Name == "AXLE9")
        {
          Axles[8] = Convert.ToDouble(Value);
          AxleCount = 9;
        }

        if (Name == "AXLE10")
        {
          Axles[9] = Convert.ToDouble(Value);
          AxleCount = 10;
        }

        if (Name == "AUTO_MODE")
        {
          // Arms a one-second clear: CheckScale removes the axles and the TRUCK variable once the
          // scale is empty and that second has passed.
          WaitingForClear = true;
          ClearTimer = DateTime.Now.AddSeconds(1);
 
          IsAutomatic = Convert.ToBoolean(Value);
        }
      }
      catch(Exception x)
      {
        Trace.WriteLine(x.ToString());
      }
    }

    /// <summary>
    /// Polls four times a second until IsStarted is false; Stop clears IsStarted, so the loop
    /// ends after the current pass.
    /// </summary>
    private void DoWork()
    {
      while (IsStarted)
      {
        // The mode is read on each pass, so an AUTO_MODE change applies from the next poll.
        if (IsAutomatic)
          CheckScale();
        else
          CheckManualScale();

        Thread.Sleep(250);
      }
    }

    /// <summary>
    /// Tracks arrival, stability and departure for captions only; it never records a weight or
    /// completes a truck, and leaving the scale ends WaitingForClear.
    /// </summary>
    private void CheckManualScale()
    {
      try
      {
        string scale = ucMain.ScaleName;

        double gross = ScaleManager.Gross(scale);

        if (gross > ucTrafficLight.Threshold && !IsTruckOnScale)
        {
          IsTruckOnScale = true;

          IsWeighingStarted = true;
          WaitingForNextAxle = false;

          TimeOut = DateTime.Now.AddSeconds(AxleSettings.SettleTime);

          ucMain1.Caption = "WAITING FOR STABILITY";
        }

        if (gross <= ucTrafficLight.Threshold && IsTruckOnScale)
        {
          IsTruckOnScale = false;

          WaitingForClear = false;

          if (AxleCount > 0)
          {
            ucMain1.Caption = "AXLE OFF SCALE";
          }
        }

        if (IsTruckOnScale)
        {
          // Spins until the scale has stayed stable for SettleTime seconds; any unstable reading
          // pushes the deadline out again.
          while (IsWeighingStarted)
          {
            if (!ScaleManager.IsStable(scale))
            {
              TimeOut = DateTime.Now.AddSeconds(AxleSettings.SettleTime);
            }
            else if (DateTime.Now > TimeOut)
            {
              IsWeighingStarted = false;

              ucMain1.Caption = String.Empty;
            }
          }
        }
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());
      }
    }

    private void CheckScale()
    {
      try
      {
        string scale = ucMain.ScaleName;

        double gross = ScaleManager.Gross(scale);

        // Triggered only on the upward crossing; while WaitingForClear the truck is marked as on
        // the scale but no weighing starts.
        if (gross > ucTrafficLight.Threshold && !IsTruckOnScale)
        {
          IsTruckOnScale = true;

          if (!WaitingForClear)
          {
            IsWeighingStarted = IsAutomatic;
            WaitingForNextAxle = false;

            TimeOut = DateTime.Now.AddSeconds(AxleSettings.SettleTime);

            ucMain1.Caption = "WAITING FOR STABILITY";
          }
        }

        // After at least one axle, leaving starts the countdown; for example, with FinalTime 30
        // the truck completes 30 seconds later unless another arrival resets WaitingForNextAxle.
        if (gross <= ucTrafficLight.Threshold && IsTruckOnScale)
        {
          IsTruckOnScale = false;

          if (AxleCount > 0)
          {
            WaitingForNextAxle = true;
            TimeOut = DateTime.Now.AddSeconds(AxleSettings.FinalTime);

            ucMain1.Caption = "AXLE OFF SCALE";
          }
        }

        // Clearing happens only with the scale empty and ClearTimer passed, and it also removes
        // the TRUCK variable.
        if (gross <= ucTrafficLight.Threshold && WaitingForClear)
        {
          Trace.WriteLine("WAITING FOR THE TICKET TO PRINT");

          if (DateTime.Now > ClearTimer)
          {
            Trace.WriteLine("CLEARING AXLES");

            ClearAxles();
            ZendaliaApplication.ClearVariable("TRUCK");
            WaitingForClear = false;
          }
          else
          {
            TimeSpan time = TimeOut - DateTime.Now;
            Trace.WriteLine(String.Format("Time Out in {0} seconds", time.Seconds));
          }
        }

        if (IsTruckOnScale)
        {
          while (IsWeighingStarted)
          {
            if (!ScaleManager.IsStable(scale))
            {
              TimeOut = DateTime.Now.AddSeconds(AxleSettings.SettleTime);
            }
            else if (DateTime.Now > TimeOut)
            {
              IsWeighingStarted = false;

              // The gross is read again after stability; a zero or negative reading ends the
              // weighing without recording an axle.
              gross = ScaleManager.Gross(scale);

              if (gross > 0)
              {
                // Writes into slot AxleCount and then increments it, so the first axle goes into
                // Axles[0] and the caption reads "AXLE 1 CAPTURED".
                Axles[AxleCount++] = gross;

                Trace.WriteLine(String.Format("Axle {0}: {1}", AxleCount, gross));

                ucMain1.Caption = String.Format("AXLE {0} CAPTURED", AxleCount);
                ucMain1.ExecSequence("AXLE CAPTURED");
              }
            }
          }
        }

        // Needs at least two axles; with one axle the flag stays set and the truck is not
        // completed.
        if (WaitingForNextAxle && AxleCount > 1)
        {
          if (DateTime.Now > TimeOut)
          {
            ucMain1.Caption = String.Empty;

            CompleteTruck();
          }
        }
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());
      }
    }

    private void ClearAxles()
    {
      AxleCount = 0;

      for (int i = 0; i < 10; i++)
        Axles[i] = 0;
    }

    /// <summary>
    /// WaitingForNextAxle is cleared first so the next pass cannot complete the truck again. The
    /// axles are cleared whether or not the sequence throws.
    /// </summary>
    private void CompleteTruck()
    {
      WaitingForNextAxle = false;

      Trace.WriteLine("Weighing complete");

      try
      {
        ucMain1.ExecSequence("COMPLETE TICKET");
        ucMain1.Caption = "TICKET COMPLETE";
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());

        ucMain1.Caption = "PRINT FAILED";
      }

      ClearAxles();
    }

    /// <summary>
    /// Each startup step has its own try, so a failure in one does not stop the rest; the worker is
    /// a background thread and does not keep the process alive.
    /// </summary>
    public void Start()
    {
      IsAutomatic = true;
      IsTruckOnScale = true;
      IsStarted = true;

      ClearAxles();

      try
      {
        ucMain1.Start();
        ucMain1.Caption = String.Empty;
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());
      }

      try
      {
        ZendaliaApplication.StartApplication("AXLE WEIGHING");
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());
      }

      try
      {
        Worker = new Thread(new ThreadStart(this.DoWork));
        Worker.IsBackground = true;
        Worker.Start();
      }
      catch (Exception x)
      {
        Trace.WriteLine(x.ToString());
      }
    }

    /// <summary>
    /// Clearing IsStarted ends DoWork after its current pass; the thread is not joined here.
    /// </summary>
    public void Stop()
    {
      IsAutomatic = false;
      IsStarted = false;
      ZendaliaApplication.StopApplicatiion();
    }
  }
}
