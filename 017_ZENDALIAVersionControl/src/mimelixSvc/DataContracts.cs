namespace ZENDALIA.VersionControl.mimelixSvc {
    using System.Xml.Serialization;

    /// <summary>
    /// One plugin file of the web portal: its file name and content.
    /// </summary>
    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
    public class PluginFiles {
        [XmlElement(IsNullable=true)]
        public byte[] FileData { get; set; }

        [XmlElement(IsNullable=true)]
        public string Name { get; set; }
    }

    /// <remarks>Data contracts of operations this program does not call.</remarks>
    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
    public class RegisteredUser {
    }

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
    public class UserStatus {
    }

    [XmlType(Namespace="http://schemas.datacontract.org/2004/07/LanraBex.WebPortal.Services")]
    public class Devices {
    }
}
