// Stand-in for the exception classes of the BranoMex remoting SDK core (missing from the repo).
// Compiled into SeltaTro.dll.
using System;
using System.IO;

namespace BranoMex.SDK.Types
{
    /// <summary>An exception raised by a service; FromServer tells the client it came over the wire.</summary>
    public class ServerException : Exception
    {
        public ServerException() : base() { }
        public ServerException(string aMessage) : base(aMessage) { }
        public ServerException(string aMessage, bool aFromServer) : base(aMessage) { FromServer = aFromServer; }
        public bool FromServer { get; set; }
        public string ServerStackTrace { get; set; }
    }
}

namespace BranoMex.SDK.Exceptions
{
    using BranoMex.SDK.Types;

    public class InvalidStreamException : ServerException
    {
        public InvalidStreamException(string aMessage) : base(aMessage) { }
        public InvalidStreamException(string aMessage, Stream aStream) : base(aMessage) { }
    }

    public class InvalidMessageTypeException : ServerException
    {
        public InvalidMessageTypeException(string aMessage) : base(aMessage) { }
    }

    public class ServerSetupException : ServerException
    {
        public ServerSetupException(string aMessage) : base(aMessage) { }
    }

    public class SoapException : ServerException
    {
        public SoapException(string aMessage) : base(aMessage) { }
    }

    public class SessionNotFoundException : ServerException
    {
        public SessionNotFoundException() : base("Session could not be found.") { }
        public SessionNotFoundException(string aMessage) : base(aMessage) { }
    }

    public class TooManySessionsException : ServerException
    {
        public TooManySessionsException() : base("Too many sessions.") { }
        public TooManySessionsException(string aMessage) : base(aMessage) { }
    }

    public class SessionDoesNotHaveRequiredRolesException : ServerException
    {
        public SessionDoesNotHaveRequiredRolesException() : base("Session does not have the required roles.") { }
        public SessionDoesNotHaveRequiredRolesException(string aMessage) : base(aMessage) { }
    }

    public class SingletonBusyException : ServerException
    {
        public SingletonBusyException() : base("The single instance of this service is busy.") { }
        public SingletonBusyException(string aMessage) : base(aMessage) { }
    }

    public class NoFreeObjectsInPoolException : ServerException
    {
        public NoFreeObjectsInPoolException(string aMessage) : base(aMessage) { }
    }
}

namespace BranoMex.SDK
{
    using BranoMex.SDK.Types;

    public class ServiceInstanceNotActiveException : ServerException
    {
        public ServiceInstanceNotActiveException() : base("Service instance is not active.") { }
    }

    /// <summary>The helpers the SDK's own sources call in place of framework members the compact framework lacks.</summary>
    public static class ActivatorHelper
    {
        public static object CreateInstance(Type aType, object[] aArgs) { return Activator.CreateInstance(aType, aArgs); }
    }

    public static class IntHelper
    {
        public static bool TryParse(string aValue, out int aResult) { return int.TryParse(aValue, out aResult); }
    }

    public static class SecurityElementHelper
    {
        public static string Escape(string aText) { return System.Security.SecurityElement.Escape(aText); }
    }
}

namespace BranoMex.SDK.Rodl.Base
{
    /// <summary>A RODL entity that, directly or through its ancestors, refers to itself.</summary>
    public class RodlCircularReferenceException : Exception
    {
        public RodlCircularReferenceException(string aName) : base(string.Format("Circular reference in '{0}'.", aName)) { }
    }
}

namespace BranoMex.SDK.Server.EventSinks
{
    /// <summary>Events go to the listed clients only.</summary>
    public class RecipientListEventTargets : IRecipientListEventTargets
    {
        public RecipientListEventTargets(Guid[] aRecipients) { Recipients = aRecipients; }
        public Guid[] Recipients { get; private set; }
    }
}
