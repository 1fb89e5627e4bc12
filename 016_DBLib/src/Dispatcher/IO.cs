/*
 * Plain holder that describes an IO entry by name, type, scale, number and alias, all stored as
 * strings.
 */
namespace DBLib.Dispatcher
{
    #region Usings


    #endregion

    public class IO
    {
        #region Properties

        public string Name { get; set; }

        public string Type { get; set; }

        public string Scale { get; set; }

        public string Number { get; set; }

        public string Alias { get; set; }

        #endregion
    }
}
