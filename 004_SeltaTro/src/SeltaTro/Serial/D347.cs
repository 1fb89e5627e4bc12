namespace SeltaTro.Serial
{
    /// <summary>D347 ticket printer: plain text, as the base driver sends it.</summary>
    public class D347 : PrinterDriver
    {
        public D347(Printer printer) : base(printer)
        {
        }
    }
}
