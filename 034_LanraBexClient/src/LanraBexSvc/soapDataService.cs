namespace LanraBex.Client.LanraBexSvc
{
    using System;
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Client proxy of the LanraBex cloud data service (SOAP 1.1, document/literal wrapped,
    /// namespace http://tempuri.org/, action = namespace + operation name). Its address is the
    /// appSettings value "LanraBexSvc" of the program's config file; without it no call is made.
    /// </summary>
    [WebServiceBinding(Name = "soapDataService", Namespace = "http://tempuri.org/")]
    public class soapDataService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Read before the first SOAP client is made (under Mono that one switches the config
        /// system to web.config).
        /// </summary>
        private static readonly string ConfiguredUrl;

        /// <summary>
        /// Runs once per process, before the first instance is built, so an edited address only
        /// takes effect after a restart.
        /// </summary>
        static soapDataService()
        {
            ConfiguredUrl = ConfigurationManager.AppSettings["LanraBexSvc"];
        }

        public soapDataService()
        {
            // Every instance starts from the same address; setting Url afterwards changes that
            // instance only.
            this.Url = ConfiguredUrl;
        }

        /// <summary>
        /// The name passed to Invoke must equal the C# method name, because the protocol finds the
        /// method's metadata by it. Parameter names become the request's element names, so renaming
        /// one changes the message.
        /// </summary>
        [SoapDocumentMethod]
        public MimelixConfig GetMimelixConfig(string identity)
        {
            // Element 0 of Invoke's result is the return value; a missing or mistyped value makes
            // the cast throw.
            return (MimelixConfig)this.Invoke("GetMimelixConfig", new object[] { identity })[0];
        }

        [SoapDocumentMethod]
        public void Register_Device(string serialNumber, string publicIP, string privateIP, string aliasCodes, int totalCells)
        {
            this.Invoke("Register_Device", new object[] { serialNumber, publicIP, privateIP, aliasCodes, totalCells });
        }

        [SoapDocumentMethod]
        public void Register_Scale(string deviceSerialNumber, string alias, string serialNumber, int cellCount, string measurement, string maxLoad)
        {
            this.Invoke("Register_Scale", new object[] { deviceSerialNumber, alias, serialNumber, cellCount, measurement, maxLoad });
        }

        [SoapDocumentMethod]
        public void Register_LoadCell(string deviceSerialNumber, string alias, int addressNum, string firmware, string serialNumber, float cornerAdjustment)
        {
            this.Invoke("Register_LoadCell", new object[] { deviceSerialNumber, alias, addressNum, firmware, serialNumber, cornerAdjustment });
        }

        [SoapDocumentMethod]
        public void Write_ScaleDiagnostic(string serialNumber, float temperature, string dipSwitch, float powerSupply, float maxVoltage, string cellV, bool isScaleError, bool isConfigError, bool isStandStill, bool isCenterZero, bool isWeightLocked, DateTime readingDate)
        {
            this.Invoke("Write_ScaleDiagnostic", new object[] { serialNumber, temperature, dipSwitch, powerSupply, maxVoltage, cellV, isScaleError, isConfigError, isStandStill, isCenterZero, isWeightLocked, readingDate });
        }

        [SoapDocumentMethod]
        public void Write_ScaleError(string serialNumber, int errorId, string errorMessage, DateTime errorDate)
        {
            this.Invoke("Write_ScaleError", new object[] { serialNumber, errorId, errorMessage, errorDate });
        }

        /// <summary>
        /// These readings are decimal here but float in Write_ScaleDiagnostic; each maps to its own
        /// XML schema type, so the types must match what the service declares.
        /// </summary>
        [SoapDocumentMethod]
        public void Write_LoadCellDiagnostic(string serialNumber, decimal powerSupply, decimal internalVoltage, decimal cellTemperature, bool isHealthy, bool isScaleError, DateTime readingDate)
        {
            this.Invoke("Write_LoadCellDiagnostic", new object[] { serialNumber, powerSupply, internalVoltage, cellTemperature, isHealthy, isScaleError, readingDate });
        }

        [SoapDocumentMethod]
        public void Write_LoadCellError(string serialNumber, int errorId, string errorMessage, DateTime errorDate)
        {
            this.Invoke("Write_LoadCellError", new object[] { serialNumber, errorId, errorMessage, errorDate });
        }

        /// <summary>
        /// All weighments travel in one string, whose format is set by the caller.
        /// </summary>
        [SoapDocumentMethod]
        public void Write_ScaleWeighmentMulti(string weighments)
        {
            this.Invoke("Write_ScaleWeighmentMulti", new object[] { weighments });
        }

        [SoapDocumentMethod]
        public string DeviceCheckIn(string serialCheckInRequest)
        {
            return (string)this.Invoke("DeviceCheckIn", new object[] { serialCheckInRequest })[0];
        }

        [SoapDocumentMethod]
        public string GetConnectionRequest(int DeviceId, string SerialNumber)
        {
            return (string)this.Invoke("GetConnectionRequest", new object[] { DeviceId, SerialNumber })[0];
        }

        [SoapDocumentMethod]
        public void CompleteConnectionRequest(int Id, DateTime Received, DateTime Connected, string Result)
        {
            this.Invoke("CompleteConnectionRequest", new object[] { Id, Received, Connected, Result });
        }

        [SoapDocumentMethod]
        public void SetDeviceStatus(bool isConnected, string SerialNumber, string Requester, string RequestResult)
        {
            this.Invoke("SetDeviceStatus", new object[] { isConnected, SerialNumber, Requester, RequestResult });
        }

        [SoapDocumentMethod]
        public void SetUserOnline(string Username)
        {
            this.Invoke("SetUserOnline", new object[] { Username });
        }

        [SoapDocumentMethod]
        public void SetUserOffline(string Username)
        {
            this.Invoke("SetUserOffline", new object[] { Username });
        }

        [SoapDocumentMethod]
        public bool isRequesterOnline(string SerialNumber)
        {
            return (bool)this.Invoke("isRequesterOnline", new object[] { SerialNumber })[0];
        }

        [SoapDocumentMethod]
        public void WriteProcessLog(string LogLevel, string Message, string AddiInfo, bool isAckRequired)
        {
            this.Invoke("WriteProcessLog", new object[] { LogLevel, Message, AddiInfo, isAckRequired });
        }

        [SoapDocumentMethod]
        public string GetDeviceVCHash()
        {
            // An empty array is passed because the operation takes no parameters.
            return (string)this.Invoke("GetDeviceVCHash", new object[0])[0];
        }

        [SoapDocumentMethod]
        public byte[] GetDeviceVC()
        {
            // The byte array travels as base64Binary in the SOAP body.
            return (byte[])this.Invoke("GetDeviceVC", new object[0])[0];
        }

        [SoapDocumentMethod]
        public string GetPublicIP()
        {
            return (string)this.Invoke("GetPublicIP", new object[0])[0];
        }
    }

    /// <summary>
    /// Capture settings the service keeps for a device.
    /// </summary>
    public class MimelixConfig
    {
        /// <summary>
        /// The serializer fills these through the public setters, matching element names to
        /// property names, so renaming a property leaves it at 0.
        /// </summary>
        public int FlushCount { get; set; }
        public int DiagInterval { get; set; }
        public int WeightMinimum { get; set; }
        public int WeightStepAmnt { get; set; }
        public int WeightCheckIdle { get; set; }
        public int WeightCheckActive { get; set; }
        public int RelayInactiveDisc { get; set; }
    }
}
