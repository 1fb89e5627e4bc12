/*
 * Builds and sends one SMTP message per call through a single shared Service, taking sender, host,
 * port, security and credentials from the stored client configuration. Config and TestConfig
 * create the Repository on first use and cache each loaded object, so Update writes back only the
 * objects that have been read, along with any in-memory changes made to them. SendMail fills in
 * the sender, subject and body and filters the To, Cc and Bcc lists and the attachment paths. It
 * then connects, authenticates when needed, sends and disconnects. Rejected addresses and missing
 * files are logged and skipped; they do not stop the send.
 */
namespace EMail.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using ComponentPro.Net.Mail;
    using System.Threading;
    using EMail.Test;
    using ComponentPro.Net;
    using System.IO;
    using System.Text.RegularExpressions;
    using EMail.Configuration;

    public class Service
    {
        #region [ Variables ]

        private static readonly Object pSyncObject = new Object();
        /// <summary>
        /// The one instance is created when the type is initialized; the lock in Instance only
        /// guards the read of this reference.
        /// </summary>
        private static readonly Service _Instance = new Service();

        private Repository pRepository;

        private ConfigEmailClient pConfig;

        private ConfigEmailTest pTestConfig;

        #endregion

        #region [ Instance ]

        public static Service Instance
        {
            get
            {
                Service service;
                Monitor.Enter(pSyncObject);
                try
                {
                    service = _Instance;
                }
                finally
                {
                    Monitor.Exit(pSyncObject);
                }
                return service;
            }
        }

        #endregion

        #region [ Properties ]

        public ConfigEmailClient Config
        {
            get
            {
                if (this.pRepository == null)
                {
                    this.pRepository = new EMail.Repository();
                }

                if (this.pConfig != null)
                {
                    return this.pConfig;
                }

                // A null result is not cached, so the next read queries the repository again.
                return this.pConfig = this.pRepository.SelectConfigInstance();
            }
        }

        internal ConfigEmailTest TestConfig
        {
            get
            {
                if (this.pRepository == null)
                {
                    this.pRepository = new EMail.Repository();
                }

                if (this.pTestConfig != null)
                {
                    return this.pTestConfig;
                }

                return this.pTestConfig = this.pRepository.SelectTestInstance();
            }
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Each branch runs only after the matching property has loaded its object, which also
        /// means pRepository has already been created.
        /// </summary>
        public void Update()
        {
            if (this.pConfig != null)
            {
                this.pRepository.Update(this.pConfig);
            }

            if (this.pTestConfig != null)
            {
                this.pRepository.Update(this.pTestConfig);
            }
        }

        /// <summary>
        /// Returns false when MailTo is null or empty, or when the SMTP library raises
        /// SmtpException; any other exception is logged and rethrown.
        /// </summary>
        public bool SendMail(List<string> MailTo, List<string> MailToCc, List<string> MailToBcc, string Subject, string Body, List<string> Attachments)
        {
            #region [ Process ]

            try
            {
                // Exit if MailTo is empty
                if (MailTo == null || MailTo.Count <= 0) return false;

                MailMessage message = new MailMessage();
                // This first read of Config creates the repository and loads the settings on the
                // first send.
                message.From.Add(new MailAddress(this.Config.param_FromMail, this.Config.param_FromName));
                message.Subject = Subject;
                message.BodyText = Body;

                this.loadEmailAddresses(MailTo, message.To);
                this.loadEmailAddresses(MailToCc, message.CC);
                this.loadEmailAddresses(MailToBcc, message.Bcc);
                this.loadAttachments(Attachments, message.Attachments);

                using (var smtp = new Smtp())
                {
                    var security = this.Config.Security;

                    // A null stored port falls back to 25.
                    smtp.Connect(this.Config.param_Host, this.Config.param_Port ?? 25, security);
                    // Credentials are sent only for SSL/TLS or STARTTLS; with None the session is
                    // not authenticated.
                    if (security != SslSecurityMode.None)
                    {
                        smtp.Authenticate(this.Config.param_User, this.Config.param_Password, SmtpAuthenticationMethod.Auto);
                    }
                    smtp.Send(message);
                    smtp.Disconnect();
                }

                return true;
            }
            catch (SmtpException exc)
            {
                Log.LogFile.ShowError(exc, exc.Message);
                return false;
            }
            catch (Exception ex)
            {
                Log.LogFile.ReportError(ex);
                throw ex;
            }

            #endregion
        }

        /// <summary>
        /// Keeps addresses that match the pattern: a local part of word characters, hyphens and
        /// dots, an @, then either a bracketed run of three dotted 1–3 digit groups or one or more
        /// dotted labels, and an ending of two or more letters or 1–3 digits with an optional
        /// closing bracket. A domain with no dot fails, so that address is logged and left out.
        /// </summary>
        private void loadEmailAddresses(List<string> EmailList, MailAddressCollection EmailCollection)
        {
            #region [ Description ]
            /*
            Data :
             - Receive parameter list email address then check with pattern that define
             - If support the email add to collection
             - Other written log as error
            */
            #endregion

            #region [ Variables ]

            List<string> ValidEmailList;
            // Except compares as a set, so an invalid address given twice is logged once, while a
            // valid address given twice passes Where and is added twice.
            List<string> InvalidEmailList;

            #endregion

            #region [ Process ]

            // Exit if parameter is empty
            if (EmailList == null || EmailList.Count <= 0) return;

            // Check Valid email
            ValidEmailList = EmailList.Where(q => Regex.IsMatch(
                    q,
                    @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$",
                    RegexOptions.IgnoreCase)
                ).ToList();

            // Check InValid email
            InvalidEmailList = EmailList.Except(ValidEmailList).ToList();

            // Add to collection
            ValidEmailList.ForEach(q => { EmailCollection.Add(q); });

            // write log
            InvalidEmailList.ForEach(q => { Log.LogFile.StoreMessage(string.Format("[Email ERROR] Email address ({0}) is not valid", q)); });

            #endregion
        }

        /// <summary>
        /// Existing paths are added in list order. Each other path is logged and skipped.
        /// </summary>
        private void loadAttachments(List<string> Attachments, AttachmentCollection AttachCollection)
        {
            #region [ Description ]
            /*
            Data :
             - Receive parameter list file paths string then check is exist
             - If exist add to AttachmentCollection
             - Other written log as error
            */
            #endregion

            #region [ Process ]

            // Exit if Attachments is null or empty
            if (Attachments == null || Attachments.Count == 0) return;

            foreach (string file in Attachments)
            {
                if (File.Exists(file) == false)
                {
                    Log.LogFile.StoreMessage(string.Format("[Email ERROR] Email attachment ({0}) not exist!", file));
                }
                else
                {
                    AttachCollection.Add(file);
                }
            }

            #endregion
        }

        #endregion
    }
}
