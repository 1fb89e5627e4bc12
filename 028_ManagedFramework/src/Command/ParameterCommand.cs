/*
 * Defines commands that take a typed argument, plus a shared name-to-command registry.
 * AParameterCommandExecute sends both entry points to the subclass's Exe: the two-argument Execute
 * passes its own argument, while the parameterless Execute uses defaults stored by
 * SetDefalutParameters, and throws an MFException if those were never set. CommandList is a single
 * instance mapping names to commands. Error is a string command that turns its argument into an
 * exception and logs it.
 */
#region using

using System.Collections.Generic;
using Log;

#endregion

namespace ManagedFramework.Command
{
    public interface IParameterCommand<T> : IExecuteCommands
    {
        void SetDefalutParameters(T args);

        string Execute(string senderIP, T args);
    }

    public abstract class AParameterCommandExecute<T> : IParameterCommand<T>
    {
        #region IParameterCommand Members
        private T defaultParameters = default(T);
        /// <summary>
        /// This flag is kept separately because default(T), such as null or zero, may itself be a
        /// legitimate default value.
        /// </summary>
        private bool setted = false;

        protected abstract string Exe(T parameters);

        public virtual void SetDefalutParameters(T args)
        {
            defaultParameters = args;
            setted = true;
        }

        public virtual string Execute(string senderIP, T args)
        {
            // senderIP is ignored here. Exe sees only the argument.
            return Exe(args);
        }

        #endregion

        #region IExecuteCommands Members

        public string Execute(string senderIP)
        {
            if (!setted)
            {
                throw new MFException(ExceptionCategory.Command, ExceptionDetail.SetParameters);
            }

            return Exe(defaultParameters);
        }
        #endregion
    }

    internal class CommandList
    {
        // Static members are lazily initialized.
        // .NET guarantees thread safety for static initialization
        private static readonly CommandList instance = new CommandList();

        private CommandList()
        {
        }
        
        public static CommandList Instance
        {
            get
            {
                return instance;
            }
        }
              
        private Dictionary<string, IExecuteCommands> list = new Dictionary<string, IExecuteCommands>();

        public IExecuteCommands this[string key]
        {
            get
            {
                // A null key or an unknown name gives null instead of throwing, so callers must
                // check the result.
                if (key == null)
                {
                    return null;
                }

                if (list.ContainsKey(key))
                {
                    return list[key];
                }

                return null;
            }
            set
            {
                // Dictionary.Add throws if the name is already registered, so a command name can
                // be assigned only once.
                list.Add(key, value);
            }
        }        
    }

    internal class Error : AParameterCommandExecute<string>
    {
        protected override string Exe(string parameters)
        {
            try
            {
                // The exception is thrown and caught at once, so an MFException built from the
                // text is reported through LogFile. The command returns an empty string either
                // way.
                throw MFException.CreateException(parameters);
            }
            catch (MFException exception)
            {
                LogFile.ReportError(exception);
            }
            return string.Empty;
        }
    }
}
