using System;

namespace TransmissionManager
{
    #region Delegates

    /// <summary>
    /// Delegate used by the event FocusChanged.
    /// </summary>
    public delegate void CurrentChangedEventHandler(string scale);

    /// <summary>
    /// Delegate used by the event ChangeTrafficLightBit.
    /// </summary>
    public delegate void ChangeTrafficLightBitHandler(String scale, String bit);

    /// <summary>
    /// Delegate used by the Ack() event.
    /// </summary>
    public delegate void AckEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the NoAck() event.
    /// </summary>
    public delegate void NoAckEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the SendString() event.
    /// </summary>
    internal delegate void SendStringEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the MPFinish() event.
    /// </summary>
    public delegate void MPFinishEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the MCFinish() event.
    /// </summary>
    public delegate void MCFinishEventHandler(object sender, EventArgs e);

    #endregion
}
