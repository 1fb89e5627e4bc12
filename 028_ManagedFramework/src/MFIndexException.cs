/*
 * Builds Index errors whose area number is fixed to CB_Area.MANAGEDFRAMEWORK, so the index string
 * always starts with "02.". Each constructor only casts the category and detail codes to int and
 * forwards them, with any messages, to the Index constructor of the same shape.
 */
using System;
using ManagedFramework.Except;

namespace ManagedFramework
{
    class MFIndexException : ManagedFramework.Except.Index
    {
        //*************************** Private Variables ***************************
        const int titleIndex = (int)Except.Index.CB_Area.MANAGEDFRAMEWORK;

        //*************************** Constructors ***************************
        public MFIndexException(ExceptionCategory category, ExceptionDetail details, string detailsMessage)
            : base(titleIndex, (int)category, (int)details, detailsMessage)
        {
        } // MFIndexException

        /// <summary>
        /// Takes a raw int details code, which Index still formats to five digits.
        /// </summary>
        public MFIndexException(ExceptionCategory category, int details, string detailsMessage)
            : base(titleIndex, (int)category, details, detailsMessage)
        {
        } // MFIndexException

        public MFIndexException(ExceptionCategory category, string categoryMessage, int details, string detailsMessage)
            : base(titleIndex, (int)category, categoryMessage, details, detailsMessage)
        {
        } // MFIndexException

    } // class MFIndexException

} // namespace ManagedFramework
