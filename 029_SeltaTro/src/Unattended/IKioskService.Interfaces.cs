/*
 * Declares the kiosk service contract in two forms. IKioskService has twelve synchronous calls:
 * card scans, station list and login or logout, weight, step completion and confirmation, credit
 * card tracks, signature, key input, ping and reset. IKioskService_Async has a Begin/End pair for
 * each of those twelve, in the same order and with the same parameters.
 */
namespace Unattended
{
  using BranoMex.SDK;
  using BranoMex.SDK.Types;

  #region Interface

  /// <summary>
  /// Extends the SDK's IROService base, as IScaleService does.
  /// </summary>
  public interface IKioskService : IROService
  {
    void CardScanned(int SiteCode, int AccessCode);
    void CompleteStep(string Entry);
    void Confirmed();
    string[] GetStationList();
    /// <summary>
    /// The weight comes back as a string, unlike the double weights of the scale service.
    /// </summary>
    string GetWeight();
    bool Login(string Station);
    void LogOut();
    bool Ping();
    /// <summary>
    /// The three card tracks are passed as separate strings.
    /// </summary>
    void ProcessCreditCard(string Track1, string Track2, string Track3);
    void Reset();
    /// <summary>
    /// The signature is sent as SDK Binary data.
    /// </summary>
    void SaveSignature(Binary Signature);
    void SendKeys(string Keys);
  }

  #endregion

  /// <summary>
  /// Unlike ISettingsService_Async, this extends neither IROService_Async nor IKioskService. It
  /// lists only the pairs.
  /// </summary>
  public interface IKioskService_Async
  {
    /// <summary>
    /// Each Begin takes its synchronous arguments plus a callback and caller state. It returns the
    /// IAsyncResult that the matching End must receive.
    /// </summary>
    System.IAsyncResult BeginCardScanned(int SiteCode, int AccessCode, System.AsyncCallback __Callback, object __UserData);
      void EndCardScanned(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginCompleteStep(string Entry, System.AsyncCallback __Callback, object __UserData);
      void EndCompleteStep(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginConfirmed(System.AsyncCallback __Callback, object __UserData);
      void EndConfirmed(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginGetStationList(System.AsyncCallback __Callback, object __UserData);
      string[] EndGetStationList(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginGetWeight(System.AsyncCallback __Callback, object __UserData);
      string EndGetWeight(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginLogin(string Station, System.AsyncCallback __Callback, object __UserData);
      /// <summary>
      /// EndLogin and EndPing give back the bool, and EndGetStationList and EndGetWeight give back
      /// their values. The remaining End calls return nothing.
      /// </summary>
      bool EndLogin(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginLogOut(System.AsyncCallback __Callback, object __UserData);
      void EndLogOut(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginPing(System.AsyncCallback __Callback, object __UserData);
      bool EndPing(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginProcessCreditCard(string Track1, string Track2, string Track3, System.AsyncCallback __Callback, object __UserData);
      void EndProcessCreditCard(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginReset(System.AsyncCallback __Callback, object __UserData);
      void EndReset(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginSaveSignature(Binary Signature, System.AsyncCallback __Callback, object __UserData);
      void EndSaveSignature(System.IAsyncResult __AsyncResult);
      
    System.IAsyncResult BeginSendKeys(string Keys, System.AsyncCallback __Callback, object __UserData);
      void EndSendKeys(System.IAsyncResult __AsyncResult);
      
  }
}
