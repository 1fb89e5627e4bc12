namespace DesignPatterns
{

    /// <summary>
    /// comand to "standard" command pattern
    /// http://www.codeproject.com/KB/architecture/commandpattern.aspx
    /// </summary>
    public interface ICommand
    {
        
        /// <summary>
        /// execution of command
        /// </summary>
        /// <returns>data to be recieved on other places, like GUI</returns>
        object Execute(object parameter);

        /// <summary>
        /// returen true if command can be executed
        /// </summary>
        bool CanExecute(object parameter);
    }
}
