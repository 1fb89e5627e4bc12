/*
 * Declares the asynchronous form of a settings service in the Begin/End pattern. Each Begin call
 * takes the arguments for reading or writing one typed value under a Node and Key, plus a callback
 * and caller state, and returns an IAsyncResult. The matching End call takes that IAsyncResult and
 * yields the value read, or completes the write. Every Begin has exactly one End, declared right
 * after it.
 */
using System;

namespace SeltaTro
{
    /// <summary>Begin and End pairs for ISettingsService, kept in the same order with the same parameters.</summary>
    public interface ISettingsService_Async : BranoMex.SDK.IROService_Async
    {
        /// <summary>
        /// DefaultValue travels with the request next to Node and Key. The bool comes back only
        /// from EndReadBool, called with the IAsyncResult this returns.
        /// </summary>
        System.IAsyncResult BeginReadBool(String Node, String Key, bool DefaultValue, System.AsyncCallback __Callback, Object __UserData);
        bool EndReadBool(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginReadDateTime(String Node, String Key, DateTime DefaultValue, System.AsyncCallback __Callback, Object __UserData);
        DateTime EndReadDateTime(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginReadDouble(String Node, String Key, double DefaultValue, System.AsyncCallback __Callback, Object __UserData);
        double EndReadDouble(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginReadInt(String Node, String Key, int DefaultValue, System.AsyncCallback __Callback, Object __UserData);
        int EndReadInt(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginReadString(String Node, String Key, String DefaultValue, System.AsyncCallback __Callback, Object __UserData);
        String EndReadString(System.IAsyncResult __AsyncResult);
        /// <summary>
        /// The array forms read and write a whole String[] under one key rather than a single
        /// string.
        /// </summary>
        System.IAsyncResult BeginReadStrings(String Node, String Key, String[] DefaultValues, System.AsyncCallback __Callback, Object __UserData);
        String[] EndReadStrings(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteBool(String Node, String Key, bool Value, System.AsyncCallback __Callback, Object __UserData);
        /// <summary>
        /// A write's End returns nothing, but it is still the call that completes the operation. In
        /// this pattern it is also where a failure of the call is raised.
        /// </summary>
        void EndWriteBool(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteDateTime(String Node, String Key, DateTime Value, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteDateTime(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteDouble(String Node, String Key, double Value, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteDouble(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteInt(String Node, String Key, int Value, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteInt(System.IAsyncResult __AsyncResult);
        /// <summary>
        /// Unlike the other reads, this takes no Node, Key or default, and its End returns a single
        /// String.
        /// </summary>
        System.IAsyncResult BeginReadSettings(System.AsyncCallback __Callback, Object __UserData);
        String EndReadSettings(System.IAsyncResult __AsyncResult);
        /// <summary>
        /// The counterpart of ReadSettings: one String argument and no Node or Key.
        /// </summary>
        System.IAsyncResult BeginWriteSettings(String Settings, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteSettings(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteString(String Node, String Key, String Value, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteString(System.IAsyncResult __AsyncResult);
        System.IAsyncResult BeginWriteStrings(String Node, String Key, String[] Values, System.AsyncCallback __Callback, Object __UserData);
        void EndWriteStrings(System.IAsyncResult __AsyncResult);
    }
}
