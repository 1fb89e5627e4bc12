/*
 * Keeps the VNC element of an XML configuration file in step with starting and stopping the
 * device's VNC server. Open must run first: it loads the file or, if the file is absent, a default
 * with VNC disabled. StartVNC and StopVNC then change that element, save the whole document, and
 * launch the server program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace SeltaTro.Components
{
    /// <summary>
    /// The device configuration file (\FlashDisk\Extern\Diade.xml) with the remote-view (VNC)
    /// settings; starting or stopping VNC records the state there and runs the device's VNC server.
    /// </summary>
    public class DiadeXml : IDisposable
    {
        const string FileName = @"\FlashDisk\Extern\Diade.xml";
        const string VncServer = @"\FlashDisk\Tools\WINVNC.exe";
        readonly XmlDocument document = new XmlDocument();

        public void Open()
        {
            if (File.Exists(FileName)) document.Load(FileName);
            else document.LoadXml("<Diade><VNC Enabled=\"False\" Password=\"\" /></Diade>");
        }

        XmlElement Vnc
        {
            get
            {
                XmlElement vnc = document.DocumentElement["VNC"];
                // Adds the element when a loaded file lacks it, so the attribute writes never see
                // null.
                if (vnc == null) vnc = (XmlElement)document.DocumentElement.AppendChild(document.CreateElement("VNC"));
                return vnc;
            }
        }

        bool Run(string Arguments)
        {
            // Returns false only when the server program is missing, and by then the caller has
            // already saved the new settings.
            if (!File.Exists(VncServer)) return false;
            Process.Start(VncServer, Arguments);
            return true;
        }

        public bool StartVNC(string Password)
        {
            Vnc.SetAttribute("Enabled", "True");
            Vnc.SetAttribute("Password", Password);
            document.Save(FileName);
            return Run(string.Empty);
        }

        public bool StopVNC()
        {
            Vnc.SetAttribute("Enabled", "False");
            document.Save(FileName);
            return Run("-kill");
        }

        public void Dispose() { }
    }
}
