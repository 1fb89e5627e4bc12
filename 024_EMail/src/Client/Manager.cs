/*
 * Forwards each send request to the one shared Service instance, with or without attachment paths,
 * and returns its true or false result.
 */
namespace EMail.Client
{
    using System.Collections.Generic;

    public static class Manager
    {
        public static bool SendEmail(List<string> MailTo, List<string> MailToCc, List<string> MailToBcc, string Subject, string Text)
        {
            // Passes null for the attachments, which loadAttachments handles like an empty list.
            return Service.Instance.SendMail(MailTo, MailToCc, MailToBcc, Subject, Text, null);
        }

        public static bool SendEmail(List<string> MailTo, List<string> MailToCc, List<string> MailToBcc, string Subject, string Text, List<string> Attachments)
        {
            return Service.Instance.SendMail(MailTo, MailToCc, MailToBcc, Subject, Text, Attachments);
        }
    }
}
