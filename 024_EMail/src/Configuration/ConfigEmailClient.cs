/*
 * Holds one row of SMTP client settings in memory and checks string lengths on assignment. The
 * limits match the column sizes Repository creates. Security turns the stored text into the
 * connection mode that Service.SendMail uses.
 */
namespace EMail.Configuration
{
    using System;

    using ComponentPro.Net;

    public class ConfigEmailClient
    {
        #region [ Constant Variables ]

        /// <summary>
        /// These are the stored param_Security values; the Security property compares against them
        /// exactly, with case counting.
        /// </summary>
        public const string SECURITY_NONE = "None";
        public const string SECURITY_IMPLICIT = "SSL/TLS";
        public const string SECURITY_EXPLICIT = "STARTTLS";
        /// <summary>
        /// Each limit equals the NVARCHAR size of the same column in the ConfigEmailClient table.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int param_Host_Max_Length = 100;
        public const int param_FromMail_Max_Length = 100;
        public const int param_FromName_Max_Length = 100;
        public const int param_User_Max_Length = 100;
        public const int param_Password_Max_Length = 100;

        #endregion

        #region [ Variables ]

        private string _Instance;

        private string _param_Host;

        private int? _param_Port;

        private string _param_FromMail;

        private string _param_FromName;

        private string _param_User;

        private string _param_Password;

        /// <summary>
        /// This value is not length-checked here, although its column is NVARCHAR(30).
        /// </summary>
        private string _param_Security;

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Any other text, including null, an empty string or a different case such as "starttls",
        /// maps to None, which makes SendMail skip authentication.
        /// </summary>
        public SslSecurityMode Security
        {
            get
            {
                switch (this._param_Security)
                {
                    case SECURITY_IMPLICIT:
                        // Implicit uses TLS from the start of the connection; Explicit upgrades an
                        // open plain connection with STARTTLS.
                        return SslSecurityMode.Implicit;
                    case SECURITY_EXPLICIT:
                        return SslSecurityMode.Explicit;
                    default:
                        return SslSecurityMode.None;
                }
            }
        }

        /// <summary>
        /// Null is accepted; a 20-character value passes and a 21-character value throws
        /// ArgumentException.
        /// </summary>
        public string Instance
        {
            get { return this._Instance; }
            set 
            {
                this._Instance = value;
                if (this._Instance != null && this._Instance.Length > ConfigEmailClient.Instance_Max_Length)
                {
                    throw new System.ArgumentException("Max length for Instance is 20");
                }
            }
        }

        public string param_Host
        {
            get { return this._param_Host; }
            set 
            {
                this._param_Host = value;
                if (this._param_Host != null && this._param_Host.Length > ConfigEmailClient.param_Host_Max_Length)
                {
                    throw new System.ArgumentException("Max length for param_Host is 100");
                }
            }
        }

        /// <summary>
        /// There is no range check, so null or any integer is kept.
        /// </summary>
        public int? param_Port
        {
            get { return this._param_Port; }
            set { this._param_Port = value; }
        }

        public string param_FromMail
        {
            get { return this._param_FromMail; }
            set 
            {
                this._param_FromMail = value;
                if (this._param_FromMail != null && this._param_FromMail.Length > ConfigEmailClient.param_FromMail_Max_Length)
                {
                    throw new System.ArgumentException("Max length for param_FromMail is 100");
                }
            }
        }

        public string param_FromName
        {
            get { return this._param_FromName; }
            set 
            {
                this._param_FromName = value;
                if (this._param_FromName != null && this._param_FromName.Length > ConfigEmailClient.param_FromName_Max_Length)
                {
                    throw new System.ArgumentException("Max length for param_FromName is 100");
                }
            }
        }

        public string param_User
        {
            get { return this._param_User; }
            set 
            {
                this._param_User = value;
                if (this._param_User != null && this._param_User.Length > ConfigEmailClient.param_User_Max_Length)
                {
                    throw new System.ArgumentException("Max length for param_User is 100");
                }
            }
        }

        public string param_Password
        {
            get { return this._param_Password; }
            set 
            {
                this._param_Password = value;
                if (this._param_Password != null && this._param_Password.Length > ConfigEmailClient.param_Password_Max_Length)
                {
                    throw new System.ArgumentException("Max length for param_Password is 100");
                }
            }
        }

        /// <summary>
        /// Free text with no validation; only the three constant values change the result of
        /// Security.
        /// </summary>
        public string param_Security
        {
            get { return this._param_Security; }
            set { this._param_Security = value; }
        }

        #endregion
    }
}
