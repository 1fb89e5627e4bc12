/*
 * Declares the kiosk service contract in two forms. IKioskService has synchronous calls.
 * IKioskService_Async splits each of its twelve calls into a Begin method, which takes the same
 * arguments plus an AsyncCallback and a user-data object and returns an IAsyncResult, and an End
 * method. The End method takes that IAsyncResult and returns what the synchronous call returns.
 * Each Begin and End pair maps one-to-one onto a method of IKioskService.
 */
using System;
using BranoMex.SDK;
using BranoMex.SDK.Server;
using BranoMex.SDK.Types;

namespace Unattended {
  public interface IKioskService : BranoMex.SDK.IROService {
    
    void CardScanned(int SiteCode, int AccessCode);

    void CompleteStep(string Entry);
    
    void Confirmed();
    string[] GetStationList();
    
    bool Login(string Station);
    
    void LogOut();
    
    bool Ping();

    void ProcessCreditCard(string Track1, string Track2, string Track3);
    
    void Reset();

    void SaveSignature(Binary Signature);

    void SendKeys(string Keys);

    string GetWeight();
  }
  
  #region Async Interface
  /// <summary>
  /// Inherits both IROService_Async and IROService, so one object offers the async pairs together
  /// with the base service members.
  /// </summary>
  public interface IKioskService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService {
    
    /// <summary>
    /// Pass the IAsyncResult from a Begin call only to the End method of the same name. For
    /// example, EndLogin yields the bool that Login returns.
    /// </summary>
    IAsyncResult BeginCardScanned(int SiteCode, int AccessCode, AsyncCallback __Callback, object __UserData);
    void EndCardScanned(IAsyncResult __AsyncResult);

    IAsyncResult BeginCompleteStep(string Entry, AsyncCallback __Callback, object __UserData);
    void EndCompleteStep(IAsyncResult __AsyncResult);

    IAsyncResult BeginConfirmed(AsyncCallback __Callback, object __UserData);
    void EndConfirmed(IAsyncResult __AsyncResult);

    IAsyncResult BeginGetStationList(AsyncCallback __Callback, object __UserData);
    string[] EndGetStationList(IAsyncResult __AsyncResult);
    
    IAsyncResult BeginLogin(string Station, AsyncCallback __Callback, object __UserData);
    bool EndLogin(IAsyncResult __AsyncResult);
    
    IAsyncResult BeginLogOut(AsyncCallback __Callback, object __UserData);
    void EndLogOut(IAsyncResult __AsyncResult);
    
    IAsyncResult BeginPing(AsyncCallback __Callback, object __UserData);
    bool EndPing(IAsyncResult __AsyncResult);

    IAsyncResult BeginProcessCreditCard(string Track1, string Track2, string Track3, AsyncCallback __Callback, object __UserData);
    void EndProcessCreditCard(IAsyncResult __AsyncResult);

    IAsyncResult BeginReset(AsyncCallback __Callback, object __UserData);
    void EndReset(IAsyncResult __AsyncResult);

    IAsyncResult BeginSaveSignature(Binary Signature, AsyncCallback __Callback, object __UserData);
    void EndSaveSignature(IAsyncResult __AsyncResult);

    IAsyncResult BeginSendKeys(string Keys, AsyncCallback __Callback, object __UserData);
    void EndSendKeys(IAsyncResult __AsyncResult);

    /// <summary>
    /// EndGetWeight returns a string, matching GetWeight's synchronous result.
    /// </summary>
    IAsyncResult BeginGetWeight(AsyncCallback __Callback, object __UserData);
    string EndGetWeight(IAsyncResult __AsyncResult);
  }
  #endregion
}
