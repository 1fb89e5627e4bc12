/*
 * Declares an exception type with the three standard constructors, passing message and inner
 * exception to the base Exception.
 */
namespace SeltaTro.Template.Code
{
    using System;

    public class EAbort : Exception
    {
        public EAbort()
        {
        }

        public EAbort(string message) : base(message)
        {
        }

        public EAbort(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
