/*
 * Holds one error-manager configuration record: a resource identifier capped at
 * IdResource_Max_Length characters plus nullable category and output numbers. The two numbers are
 * stored through the base class helper CheckPropertyChanged, which gets the property name and the
 * backing field by reference, while the identifier is written directly.
 */
using System;

namespace Catalogue.ErrorManager.Configuration
{
    public class ErrorManagerCfg: DesignPatterns.EditableObject 
    {
        /// <summary>
        /// Checked by the IdResource setter; a null identifier skips the check.
        /// </summary>
        public const int IdResource_Max_Length = 50; 

         #region Attributs 

        private string _IdResource;
        private System.Nullable<int> _CategoryNumber;
        private System.Nullable<int> _OutputNumber;
         #endregion


         #region Properties

        public string IdResource
         {
            get { return _IdResource ; }
            set { 
                _IdResource = value;
                  if (_IdResource != null && IdResource.Length > IdResource_Max_Length)
                  {
                      throw new ArgumentException("Max length for IdResource is 50");
                  }
            }
         }

        public System.Nullable<int> CategoryNumber
         {
            get { return _CategoryNumber ; }
            set { 
                // The field is stored only through this helper, which receives both the field and
                // the new value by reference.
                CheckPropertyChanged<System.Nullable<int>>("CategoryNumber", ref _CategoryNumber, ref value);

            }
         }

        public System.Nullable<int> OutputNumber
        {
            get { return _OutputNumber; }
            set
            {
                CheckPropertyChanged<System.Nullable<int>>("OutputNumber", ref _OutputNumber, ref value);

            }
        }
          #endregion

    }
}
