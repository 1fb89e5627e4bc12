/*
 * A printer driver that takes everything from PrinterDriver except PDF417 printing, which only
 * writes a trace line.
 */
namespace SeltaTro.Serial
{
    public class Generic : PrinterDriver
    {
        public Generic(Printer printer)
            : base(printer)
        {
        }

        public override void PrintPDF417(string code, int mode, int h, int w, int cols, int rows, int error)
        {
            System.Diagnostics.Trace.WriteLine("Not supported");
        }
    }
}
