using Start.GUI;

namespace Start
{
    /// <summary>
    /// Activation by public code, the way QRCodeKeyForm activates without the QR code: shows the
    /// software's public code (UtilityLibCE GetSoftwarePublicCode), which the after-sales service
    /// answers with the activation key; the key is stored and then checked by UtilityLibCE.
    /// KeyValid tells the caller whether the software is now activated.
    /// </summary>
    public class PublicCodeForm : KeypadForm
    {
        private readonly string pCode;

        public PublicCodeForm(string code, string version)
            : base(StartResourceManager.Instance.GetString("SoftwareActivation"),
                StartResourceManager.Instance.GetString("SoftwareCode") + ": " + code + "   " + StartResourceManager.Instance.GetString("SoftwareVersion") + ": " + version + "\n"
                + StartResourceManager.Instance.GetString("PublicCode") + ": " + SoftwareProtection.GetPublicCode(code) + "\n\n"
                + StartResourceManager.Instance.GetString("ActivPublicCodeDesc") + "\n" + StartResourceManager.Instance.GetString("Key"),
                StartResourceManager.Instance.GetString("Unlock"), '\0')
        {
            pCode = code;
        }

        public bool KeyValid { get; private set; }

        protected override bool Accept(string value)
        {
            KeyValid = false;
            if (!string.IsNullOrEmpty(value))
            {
                SoftwareProtection.StoreKey(pCode, value);
                KeyValid = SoftwareProtection.CheckKey(pCode);
            }
            Message.ShowMessage(StartResourceManager.Instance.GetString(KeyValid ? "msg_KeyValid" : "msg_KeyNoValid"));
            return KeyValid;
        }
    }
}
