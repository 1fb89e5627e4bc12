namespace ZENDALIA.VersionControl.mimelixSvc {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
    public enum UserType {

        /// <remarks/>
        Client,

        /// <remarks/>
        Device,

        /// <remarks/>
        RelayServer,

        /// <remarks/>
        Monitor,
    }
}
