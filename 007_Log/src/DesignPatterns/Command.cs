/*
 * Wraps an execute delegate and an optional can-execute predicate as a command: callers ask
 * CanExecute, then call Execute, which hands the parameter to the delegate and returns its result.
 * RaiseCanExecuteChanged tells subscribers to ask CanExecute again.
 */
using System;
using System.Windows.Forms;

namespace DesignPatterns
{
    public class Command : ICommand
    {
        private readonly Predicate<object> pCanExecute;
        private readonly Func<object, object> pExecute;

        public event EventHandler CanExecuteChanged;


        public Command(Func<object, object> execute) : this(execute, null) { }
        public Command( Func<object, object> execute, Predicate<object> canExecute )
        {

            this.pExecute = execute;
            this.pCanExecute = canExecute;

        }

        public bool CanExecute(object parameter)
        {
            // With no predicate, as the one-argument constructor leaves it, every parameter is
            // accepted.
            if (this.pCanExecute == null)
            {
                return true;
            }

            return this.pCanExecute(parameter);
        }

        public object Execute(object parameter)
        {
            return this.pExecute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {

            if (this.CanExecuteChanged != null) this.CanExecuteChanged.Invoke(this, EventArgs.Empty);

        }
    }
}
