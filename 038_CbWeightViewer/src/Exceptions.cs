using System;

namespace CbWeightViewer
{
    /// <summary>
    /// The scale name is not one of the scales of the base software.
    /// </summary>
    public class InvalidNameException : Exception
    {
    }

    /// <summary>
    /// The scale answered "Not valid" or an invalid status.
    /// </summary>
    public class InvalidResultException : Exception
    {
    }

    /// <summary>
    /// The operation does not apply to this type of scale.
    /// </summary>
    public class InvalidTypeException : Exception
    {
    }

    /// <summary>
    /// The scale has no secondary measure unit to change to.
    /// </summary>
    public class NoSecondaryUnitException : Exception
    {
    }

    /// <summary>
    /// The scale did not answer "OK" to a write.
    /// </summary>
    public class SetFailureException : Exception
    {
    }
}
