/*
 * Wraps a remote SOAP service in a client class. Each operation has a blocking method and a
 * Begin/End pair, and all of them pass the operation name and an argument array to the
 * SoapHttpClientProtocol base, which serializes them as document/literal wrapped XML, posts them
 * to Url and deserializes the reply. The static constructor reads the configured endpoint once per
 * AppDomain, and each instance copies it, or a built-in default, into Url. Value-typed arguments
 * and results travel with a companion Specified flag that says whether their element is on the
 * wire. Each Begin call must be paired with the matching End call on the same instance to collect
 * the result or the failure.
 */
namespace ZENDALIA.VersionControl.mimelixSvc {
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members unless a breakpoint is placed
    /// inside them. DesignerCategory "code" opens the class in the code editor rather than a
    /// component designer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_IDataService", Namespace="http://tempuri.org/")]
    public class DataService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// The appSettings value "DataService" of the program's config file, read before the first
        /// SOAP client is made (under Mono that one switches the config system to web.config).
        /// </summary>
        private static readonly string ConfiguredUrl;

        /// <summary>
        /// Runs once per AppDomain, before the first instance is built or the field is read. Every
        /// instance therefore starts from the same value, and a change to the setting made after
        /// this point is not seen until the process restarts.
        /// </summary>
        static DataService() {
            // The AppSettings indexer yields null for a missing key, and that null is what lets
            // the instance constructor fall back to its default.
            ConfiguredUrl = System.Configuration.ConfigurationManager.AppSettings["DataService"];
        }

        /// <summary>
        /// The endpoint is ConfiguredUrl, else the default below. Every call reads Url, so assigning
        /// it on an instance before a call sends that call to another server.
        /// </summary>
        public DataService() {
            // ?? replaces only a null, so a key that is present is used exactly as written, with
            // no trimming or checking. ConfiguredUrl itself is never changed here, so other
            // instances keep starting from it.
            this.Url = ConfiguredUrl ?? "http://dataservice.example/services/DataService.svc";
        }
        /// <summary>
        /// The action URI, wrapped parameter style and literal use here must match the service
        /// contract. Invoke finds this attribute by the method name passed as a string, so renaming
        /// a method without changing its Invoke string breaks the call. The same holds for every
        /// operation below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/DeviceCheckIn", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DeviceCheckIn([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string serialCheckInRequest) {
            // Invoke blocks until the reply arrives. It throws SoapException for a SOAP fault and
            // WebException for a transport failure, so nothing after it runs when the call fails.
            object[] results = this.Invoke("DeviceCheckIn", new object[] {
                        serialCheckInRequest});
            // results holds the return value first, followed by any out values. The return element
            // is nullable, so a nil reply comes back as null and callers must allow for a null
            // string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback, if one is given, runs once the
        /// reply or failure is in, and asyncState is handed back through the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDeviceCheckIn(string serialCheckInRequest, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeviceCheckIn", new object[] {
                        serialCheckInRequest}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginDeviceCheckIn on this instance. It waits
        /// if the call is still running, and it rethrows here any failure of the request rather
        /// than in Begin.
        /// </summary>
        public string EndDeviceCheckIn(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Each value-typed argument has a Specified partner marked XmlIgnore. The partner is not
        /// sent as an element itself, but when it is false the matching element is left out. For
        /// example, passing Id 5 with IdSpecified false sends no Id at all.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/CompleteConnectionRequest", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void CompleteConnectionRequest(int Id, [System.Xml.Serialization.XmlIgnoreAttribute()] bool IdSpecified, System.DateTime Received, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ReceivedSpecified, System.DateTime Connected, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ConnectedSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Result) {
            // The array order must follow the parameter list, because values are paired with
            // parameters by position. The reply carries no value, so the only sign of success is
            // that no exception is thrown.
            this.Invoke("CompleteConnectionRequest", new object[] {
                        Id,
                        IdSpecified,
                        Received,
                        ReceivedSpecified,
                        Connected,
                        ConnectedSpecified,
                        Result});
        }
        
        /// <summary>
        /// Takes the same seven values as CompleteConnectionRequest, in the same order. A Specified
        /// flag left false omits its element here too.
        /// </summary>
        public System.IAsyncResult BeginCompleteConnectionRequest(int Id, bool IdSpecified, System.DateTime Received, bool ReceivedSpecified, System.DateTime Connected, bool ConnectedSpecified, string Result, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CompleteConnectionRequest", new object[] {
                        Id,
                        IdSpecified,
                        Received,
                        ReceivedSpecified,
                        Connected,
                        ConnectedSpecified,
                        Result}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing, but it still has to be called, because a fault from the asynchronous
        /// request only surfaces here.
        /// </summary>
        public void EndCompleteConnectionRequest(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// DeviceId is sent only when DeviceIdSpecified is true, while a null SerialNumber goes out
        /// as a nil element. With DeviceIdSpecified false and SerialNumber set, only the serial
        /// number carries a value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetConnectionRequest", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetConnectionRequest(int DeviceId, [System.Xml.Serialization.XmlIgnoreAttribute()] bool DeviceIdSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SerialNumber) {
            // Slots 0 to 2 hold DeviceId, its flag and SerialNumber. The flag needs a slot even
            // though it is not written as an element of its own.
            object[] results = this.Invoke("GetConnectionRequest", new object[] {
                        DeviceId,
                        DeviceIdSpecified,
                        SerialNumber});
            // Returns null when the reply element is nil, so callers should check before using the
            // string.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same three arguments as the blocking call, with the callback and state appended after
        /// them.
        /// </summary>
        public System.IAsyncResult BeginGetConnectionRequest(int DeviceId, bool DeviceIdSpecified, string SerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetConnectionRequest", new object[] {
                        DeviceId,
                        DeviceIdSpecified,
                        SerialNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the request; the string it returns may be null, as in the
        /// blocking form.
        /// </summary>
        public string EndGetConnectionRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The three strings are sent as given, with null becoming a nil element. isAckRequired is
        /// sent only when isAckRequiredSpecified is true, so setting isAckRequired alone does not
        /// change the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/WriteProcessLog", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void WriteProcessLog([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string LogLevel, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Message, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string AddiInfo, bool isAckRequired, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isAckRequiredSpecified) {
            // The call returns only after the service replies, even though there is no result to
            // read. A slow endpoint therefore holds up the caller, and the Begin/End pair avoids
            // that wait.
            this.Invoke("WriteProcessLog", new object[] {
                        LogLevel,
                        Message,
                        AddiInfo,
                        isAckRequired,
                        isAckRequiredSpecified});
        }
        
        /// <summary>
        /// Starts the log write in the background. Faults are only reported when EndWriteProcessLog
        /// is called.
        /// </summary>
        public System.IAsyncResult BeginWriteProcessLog(string LogLevel, string Message, string AddiInfo, bool isAckRequired, bool isAckRequiredSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteProcessLog", new object[] {
                        LogLevel,
                        Message,
                        AddiInfo,
                        isAckRequired,
                        isAckRequiredSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be called with the handle from BeginWriteProcessLog to observe a failure of the
        /// write.
        /// </summary>
        public void EndWriteProcessLog(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// The reply is a nullable array whose items sit in a data-contract namespace and may not
        /// be nil. A nil array gives null and an empty one gives a zero-length array, so callers
        /// should test for both.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetPluginFiles", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
        public PluginFiles[] GetPluginFiles([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter) {
            // The filter string is passed through untouched; its meaning is decided by the
            // service.
            object[] results = this.Invoke("GetPluginFiles", new object[] {
                        filter});
            // The cast succeeds on null, so a nil array reaches the caller as null rather than as
            // an exception.
            return ((PluginFiles[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetPluginFiles taking the same filter.
        /// </summary>
        public System.IAsyncResult BeginGetPluginFiles(string filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPluginFiles", new object[] {
                        filter}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same nullable array as the blocking call, after waiting for the request if
        /// it is still running.
        /// </summary>
        public PluginFiles[] EndGetPluginFiles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((PluginFiles[])(results[0]));
        }
        
        /// <summary>
        /// Sends one nullable string and returns one; a nil reply element arrives as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetCurrentPluginHash", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string GetCurrentPluginHash([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string serialNumber) {
            // The serial number is the only argument, so the array has one slot.
            object[] results = this.Invoke("GetCurrentPluginHash", new object[] {
                        serialNumber});
            // The element at index 0 is the hash string, or null when the reply carries nil.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form; pair it with EndGetCurrentPluginHash on the same instance.
        /// </summary>
        public System.IAsyncResult BeginGetCurrentPluginHash(string serialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentPluginHash", new object[] {
                        serialNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same string the blocking call would have returned, or rethrows its failure.
        /// </summary>
        public string EndGetCurrentPluginHash(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// isConnected is sent only when isConnectedSpecified is true. SetDeviceStatus(false,
        /// false, ...) therefore sends no isConnected element at all, which is not the same as
        /// sending false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/SetDeviceStatus", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SetDeviceStatus(bool isConnected, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isConnectedSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SerialNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Requester, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string RequestResult) {
            // Five slots in parameter order; the three strings may be null and go out as nil
            // elements.
            this.Invoke("SetDeviceStatus", new object[] {
                        isConnected,
                        isConnectedSpecified,
                        SerialNumber,
                        Requester,
                        RequestResult});
        }
        
        /// <summary>
        /// Same five values as SetDeviceStatus, followed by callback and state.
        /// </summary>
        public System.IAsyncResult BeginSetDeviceStatus(bool isConnected, bool isConnectedSpecified, string SerialNumber, string Requester, string RequestResult, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDeviceStatus", new object[] {
                        isConnected,
                        isConnectedSpecified,
                        SerialNumber,
                        Requester,
                        RequestResult}, callback, asyncState);
        }
        
        /// <summary>
        /// No result is returned; calling it is still the only way to see whether the status update
        /// failed.
        /// </summary>
        public void EndSetDeviceStatus(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Has two outputs instead of a return value, both read from the reply array.
        /// ConnectionType is sent only when ConnectionTypeSpecified is true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/RequestConnection", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void RequestConnection([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string RequesterId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SerialNumber, int ConnectionType, [System.Xml.Serialization.XmlIgnoreAttribute()] bool ConnectionTypeSpecified, out int RequestConnectionResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool RequestConnectionResultSpecified) {
            // Only the four inputs go into the array. The out parameters are not passed to Invoke
            // and come back in results instead.
            object[] results = this.Invoke("RequestConnection", new object[] {
                        RequesterId,
                        SerialNumber,
                        ConnectionType,
                        ConnectionTypeSpecified});
            // results[0] is the integer result. If the reply left it out, results[1] is false and
            // the integer is 0, so check the flag before trusting a 0.
            RequestConnectionResult = ((int)(results[0]));
            // A true flag means the service actually returned a RequestConnectionResult element.
            RequestConnectionResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// The asynchronous form takes no out parameters; they are delivered by
        /// EndRequestConnection.
        /// </summary>
        public System.IAsyncResult BeginRequestConnection(string RequesterId, string SerialNumber, int ConnectionType, bool ConnectionTypeSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RequestConnection", new object[] {
                        RequesterId,
                        SerialNumber,
                        ConnectionType,
                        ConnectionTypeSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the reply the same way as RequestConnection, with index 0 as the value and index
        /// 1 as its presence flag.
        /// </summary>
        public void EndRequestConnection(System.IAsyncResult asyncResult, out int RequestConnectionResult, out bool RequestConnectionResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            RequestConnectionResult = ((int)(results[0]));
            RequestConnectionResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Sends SerialNumber and Key as nullable strings and reports through two out booleans. A
        /// false ValidateKeyResult together with a false ValidateKeyResultSpecified means the reply
        /// carried no result, which is different from a reported false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/ValidateKey", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void ValidateKey([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SerialNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Key, out bool ValidateKeyResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool ValidateKeyResultSpecified) {
            // Two string slots in parameter order; the out values are not part of the request.
            object[] results = this.Invoke("ValidateKey", new object[] {
                        SerialNumber,
                        Key});
            // The boolean result arrives first in the array, as the return value would.
            ValidateKeyResult = ((bool)(results[0]));
            // Presence flag for the result element, read from index 1.
            ValidateKeyResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous form; the two out values are collected by EndValidateKey.
        /// </summary>
        public System.IAsyncResult BeginValidateKey(string SerialNumber, string Key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateKey", new object[] {
                        SerialNumber,
                        Key}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills both out values the same way as ValidateKey and rethrows any failure of the
        /// request.
        /// </summary>
        public void EndValidateKey(System.IAsyncResult asyncResult, out bool ValidateKeyResult, out bool ValidateKeyResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            ValidateKeyResult = ((bool)(results[0]));
            ValidateKeyResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// XmlSerializer writes the whole RegisteredUser object into the request, and a null
        /// argument goes out as a nil element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/RegisterUser", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void RegisterUser([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] RegisteredUser registeredUser) {
            // One slot for the object; nothing is returned, so only an exception signals failure.
            this.Invoke("RegisterUser", new object[] {
                        registeredUser});
        }
        
        /// <summary>
        /// Asynchronous form of RegisterUser.
        /// </summary>
        public System.IAsyncResult BeginRegisterUser(RegisteredUser registeredUser, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterUser", new object[] {
                        registeredUser}, callback, asyncState);
        }
        
        /// <summary>
        /// Call it to learn whether the registration request failed.
        /// </summary>
        public void EndRegisterUser(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Sends two nullable strings and expects no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/UpdateIdentity", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void UpdateIdentity([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Identity) {
            // userName comes first and Identity second, matching the parameter order.
            this.Invoke("UpdateIdentity", new object[] {
                        userName,
                        Identity});
        }
        
        /// <summary>
        /// Same two strings, followed by callback and state.
        /// </summary>
        public System.IAsyncResult BeginUpdateIdentity(string userName, string Identity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIdentity", new object[] {
                        userName,
                        Identity}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any fault of the identity update.
        /// </summary>
        public void EndUpdateIdentity(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Both the name and the groups travel as single strings, so any list inside UserGroups is
        /// encoded by the caller and read by the service.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/UpdateUserGroups", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void UpdateUserGroups([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userName, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string UserGroups) {
            // Two slots in parameter order, with no reply value.
            this.Invoke("UpdateUserGroups", new object[] {
                        userName,
                        UserGroups});
        }
        
        /// <summary>
        /// Asynchronous form of UpdateUserGroups.
        /// </summary>
        public System.IAsyncResult BeginUpdateUserGroups(string userName, string UserGroups, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateUserGroups", new object[] {
                        userName,
                        UserGroups}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be paired with BeginUpdateUserGroups on the same instance.
        /// </summary>
        public void EndUpdateUserGroups(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns a nullable array of RegisteredUser items from the data-contract namespace; a nil
        /// reply gives null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetRegisteredUsers", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
        public RegisteredUser[] GetRegisteredUsers([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter) {
            // One filter slot; the service decides which users match it.
            object[] results = this.Invoke("GetRegisteredUsers", new object[] {
                        filter});
            // The cast passes null through, so callers should test for null before looping.
            return ((RegisteredUser[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetRegisteredUsers.
        /// </summary>
        public System.IAsyncResult BeginGetRegisteredUsers(string filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRegisteredUsers", new object[] {
                        filter}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion if needed and returns the same nullable array as the blocking call.
        /// </summary>
        public RegisteredUser[] EndGetRegisteredUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RegisteredUser[])(results[0]));
        }
        
        /// <summary>
        /// Sends one nullable string and receives no result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/SetUserOnline", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SetUserOnline([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Username) {
            // A single slot holding the username.
            this.Invoke("SetUserOnline", new object[] {
                        Username});
        }
        
        /// <summary>
        /// Asynchronous form of SetUserOnline.
        /// </summary>
        public System.IAsyncResult BeginSetUserOnline(string Username, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserOnline", new object[] {
                        Username}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any fault of the request.
        /// </summary>
        public void EndSetUserOnline(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Mirrors SetUserOnline under a different operation name and action URI.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/SetUserOffline", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SetUserOffline([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Username) {
            // Same one-slot array as SetUserOnline; only the operation name differs.
            this.Invoke("SetUserOffline", new object[] {
                        Username});
        }
        
        /// <summary>
        /// Asynchronous form of SetUserOffline.
        /// </summary>
        public System.IAsyncResult BeginSetUserOffline(string Username, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserOffline", new object[] {
                        Username}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any fault of the request.
        /// </summary>
        public void EndSetUserOffline(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Answers with a boolean and its presence flag rather than a return value, like the other
        /// is-operations below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/isUserOnline", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void isUserOnline([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userName, out bool isUserOnlineResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool isUserOnlineResultSpecified) {
            // Sends only the user name; both outputs come back in results.
            object[] results = this.Invoke("isUserOnline", new object[] {
                        userName});
            // A false result is only meaningful when isUserOnlineResultSpecified is also set.
            isUserOnlineResult = ((bool)(results[0]));
            // False when the reply did not include the result element.
            isUserOnlineResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous form; the outputs are collected by EndisUserOnline.
        /// </summary>
        public System.IAsyncResult BeginisUserOnline(string userName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isUserOnline", new object[] {
                        userName}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills the two outputs from indexes 0 and 1 of the reply.
        /// </summary>
        public void EndisUserOnline(System.IAsyncResult asyncResult, out bool isUserOnlineResult, out bool isUserOnlineResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            isUserOnlineResult = ((bool)(results[0]));
            isUserOnlineResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Keyed by serial number, and returns a boolean with its presence flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/isRequesterOnline", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void isRequesterOnline([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string SerialNumber, out bool isRequesterOnlineResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool isRequesterOnlineResultSpecified) {
            // One slot for SerialNumber.
            object[] results = this.Invoke("isRequesterOnline", new object[] {
                        SerialNumber});
            // Value of the result element, or false when it was absent.
            isRequesterOnlineResult = ((bool)(results[0]));
            // Tells an absent result apart from a reported false.
            isRequesterOnlineResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous form of isRequesterOnline.
        /// </summary>
        public System.IAsyncResult BeginisRequesterOnline(string SerialNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isRequesterOnline", new object[] {
                        SerialNumber}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unpacking as the blocking call.
        /// </summary>
        public void EndisRequesterOnline(System.IAsyncResult asyncResult, out bool isRequesterOnlineResult, out bool isRequesterOnlineResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            isRequesterOnlineResult = ((bool)(results[0]));
            isRequesterOnlineResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Returns a nullable array of UserStatus items; a nil reply gives null and an empty one a
        /// zero-length array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetUserStatus", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
        public UserStatus[] GetUserStatus([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter) {
            // One filter slot, passed through as given.
            object[] results = this.Invoke("GetUserStatus", new object[] {
                        filter});
            // The cast passes null through unchanged.
            return ((UserStatus[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetUserStatus.
        /// </summary>
        public System.IAsyncResult BeginGetUserStatus(string filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserStatus", new object[] {
                        filter}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same array the blocking call would return.
        /// </summary>
        public UserStatus[] EndGetUserStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserStatus[])(results[0]));
        }
        
        /// <summary>
        /// isPaired is sent only when isPairedSpecified is true; the two strings go out as nil
        /// elements when null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/SetUserPaired", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void SetUserPaired([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Username, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string PairedWith, bool isPaired, [System.Xml.Serialization.XmlIgnoreAttribute()] bool isPairedSpecified) {
            // Four slots in parameter order, including the flag that is not itself serialized.
            this.Invoke("SetUserPaired", new object[] {
                        Username,
                        PairedWith,
                        isPaired,
                        isPairedSpecified});
        }
        
        /// <summary>
        /// Same four values, followed by callback and state.
        /// </summary>
        public System.IAsyncResult BeginSetUserPaired(string Username, string PairedWith, bool isPaired, bool isPairedSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetUserPaired", new object[] {
                        Username,
                        PairedWith,
                        isPaired,
                        isPairedSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any fault of the pairing update.
        /// </summary>
        public void EndSetUserPaired(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Returns a nullable array of Devices items from the data-contract namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/GetDevices", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false, Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
        public Devices[] GetDevices([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter) {
            // One filter slot, interpreted by the service.
            object[] results = this.Invoke("GetDevices", new object[] {
                        filter});
            // A nil reply becomes null rather than an empty array.
            return ((Devices[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of GetDevices.
        /// </summary>
        public System.IAsyncResult BeginGetDevices(string filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDevices", new object[] {
                        filter}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion if needed and returns the nullable array.
        /// </summary>
        public Devices[] EndGetDevices(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Devices[])(results[0]));
        }
        
        /// <summary>
        /// Sends one identity string and answers with a boolean and its presence flag.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/isIdCurrent", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void isIdCurrent([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Identity, out bool isIdCurrentResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool isIdCurrentResultSpecified) {
            // Only the identity goes into the request.
            object[] results = this.Invoke("isIdCurrent", new object[] {
                        Identity});
            // Value of the result element, or false when it was absent.
            isIdCurrentResult = ((bool)(results[0]));
            // True only when the reply actually carried the result.
            isIdCurrentResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous form of isIdCurrent.
        /// </summary>
        public System.IAsyncResult BeginisIdCurrent(string Identity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isIdCurrent", new object[] {
                        Identity}, callback, asyncState);
        }
        
        /// <summary>
        /// Same unpacking as the blocking call, index 0 then index 1.
        /// </summary>
        public void EndisIdCurrent(System.IAsyncResult asyncResult, out bool isIdCurrentResult, out bool isIdCurrentResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            isIdCurrentResult = ((bool)(results[0]));
            isIdCurrentResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// The address is sent as a plain string; no parsing or checking happens on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/isIPAllowed", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void isIPAllowed([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string IPAddress, out bool isIPAllowedResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool isIPAllowedResultSpecified) {
            // One slot for IPAddress.
            object[] results = this.Invoke("isIPAllowed", new object[] {
                        IPAddress});
            // Value of the result element, or false when it was absent.
            isIPAllowedResult = ((bool)(results[0]));
            // Check this before treating a false result as a reported answer.
            isIPAllowedResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// Asynchronous form of isIPAllowed.
        /// </summary>
        public System.IAsyncResult BeginisIPAllowed(string IPAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("isIPAllowed", new object[] {
                        IPAddress}, callback, asyncState);
        }
        
        /// <summary>
        /// Fills both outputs and rethrows any failure of the request.
        /// </summary>
        public void EndisIPAllowed(System.IAsyncResult asyncResult, out bool isIPAllowedResult, out bool isIPAllowedResultSpecified) {
            object[] results = this.EndInvoke(asyncResult);
            isIPAllowedResult = ((bool)(results[0]));
            isIPAllowedResultSpecified = ((bool)(results[1]));
        }
        
        /// <summary>
        /// OneWay is set and no ResponseNamespace is given, so this operation has no reply body to
        /// deserialize.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IDataService/CaptureWeighment", OneWay=true, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, RequestNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public void CaptureWeighment([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ScaleId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Alias, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Measure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string Reading) {
            // Being one-way, the call has no results to read. It still throws if the request
            // cannot be delivered.
            this.Invoke("CaptureWeighment", new object[] {
                        ScaleId,
                        Alias,
                        Measure,
                        Reading});
        }
        
        /// <summary>
        /// Asynchronous form of the one-way CaptureWeighment; the four strings follow the same
        /// order.
        /// </summary>
        public System.IAsyncResult BeginCaptureWeighment(string ScaleId, string Alias, string Measure, string Reading, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CaptureWeighment", new object[] {
                        ScaleId,
                        Alias,
                        Measure,
                        Reading}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the one-way request; only a failure to send can surface here.
        /// </summary>
        public void EndCaptureWeighment(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
