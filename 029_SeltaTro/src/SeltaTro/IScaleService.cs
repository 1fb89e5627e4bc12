/*
 * Declares the remote scale operations: gross, net and tare weights and units by scale name,
 * taring and zeroing, reading inputs and setting outputs by Id, rebooting, and starting or
 * stopping VNC.
 */
using System;
using BranoMex.SDK;

namespace SeltaTro
{
  public interface IScaleService : IROService
  {
    bool Ping();

    double GetGross(string ScaleName);

    string GetUnits(string ScaleName);

    double GetTare(string ScaleName);

    void SetTare(string ScaleName, double Value);

    void AutoTare(string ScaleName);

    void ZeroScale(string ScaleName);

    void Reboot();

    bool ReadInput(string Id);

    void SetOutput(string Id, bool State);

    string[] GetScaleNames();

    double GetNet(string ScaleName);

    string StartVNC(string Password);

    string StopVNC();

  }
}
