/*
 * Holds test e-mail parameters with a maximum length for each one: the instance, the recipients,
 * the subject and the body text. Each setter stores the value first and then throws
 * ArgumentException if the value is longer than its limit. A null value passes every check.
 */
using System;

namespace EMail.Test
{
    class ConfigEmailTest
    {
        /// <summary>
        /// Limits count characters as string.Length does: a value exactly at the limit is accepted,
        /// and one character more throws.
        /// </summary>
        public const int Instance_Max_Length = 20;
        public const int param_To_Max_Length = 200;
        public const int param_Cc_Max_Length = 200;
        public const int param_Bcc_Max_Length = 200;
        public const int param_Subject_Max_Length = 200;
        public const int param_Text_Max_Length = 1000;

        private string _Instance;

        public string Instance
        {
            get { return _Instance; }
            set
            {
                // The field is assigned before the check, so a rejected value stays stored:
                // setting 21 characters throws, yet Instance then returns those 21 characters.
                _Instance = value;
                // Instance here reads back through the getter, which returns the field that was
                // just set.
                if (_Instance != null && Instance.Length > Instance_Max_Length)
                {
                    throw new ArgumentException("Max length for Instance is " + Instance_Max_Length);
                }
            }
        }
        private string _param_To;

        public string param_To
        {
            get { return _param_To; }
            set
            {
                _param_To = value;
                // Same pattern as Instance: 200 characters pass and 201 throw.
                if (_param_To != null && _param_To.Length > param_To_Max_Length)
                {
                    throw new ArgumentException("Max length for param_To is " + param_To_Max_Length);
                }
            }
        }
        private string _param_Cc;

        public string param_Cc
        {
            get { return _param_Cc; }
            set
            {
                _param_Cc = value;
                // Cc and Bcc share the 200-character limit of To.
                if (_param_Cc != null && _param_Cc.Length > param_Cc_Max_Length)
                {
                    throw new ArgumentException("Max length for param_Cc is " + param_Cc_Max_Length);
                }
            }
        }
        private string _param_Bcc;

        public string param_Bcc
        {
            get { return _param_Bcc; }
            set
            {
                _param_Bcc = value;
                if (_param_Bcc != null && _param_Bcc.Length > param_Bcc_Max_Length)
                {
                    throw new ArgumentException("Max length for param_Bcc is " + param_Bcc_Max_Length);
                }
            }
        }
        private string _param_Subject;

        public string param_Subject
        {
            get { return _param_Subject; }
            set
            {
                _param_Subject = value;
                // Subject also allows 200 characters, like the recipient fields.
                if (_param_Subject != null && _param_Subject.Length > param_Subject_Max_Length)
                {
                    throw new ArgumentException("Max length for param_Subject is " + param_Subject_Max_Length);
                }
            }
        }
        private string _param_Text;

        public string param_Text
        {
            get { return _param_Text; }
            set
            {
                _param_Text = value;
                // Body text has the largest limit, 1000 characters: 1001 throws and still remains
                // stored.
                if (_param_Text != null && _param_Text.Length > param_Text_Max_Length)
                {
                    throw new ArgumentException("Max length for param_Text is " + param_Text_Max_Length);
                }
            }
        }
    }


    
}
