/*
 * Printer driver that runs the base end-of-print steps and then sends one fixed command string.
 */
namespace SeltaTro.Serial
{
    public class StarTUP542 : PrinterDriver
    {
        public StarTUP542(Printer printer) : base(printer)
        {
        }

        public override void EndPrint()
        {
            base.EndPrint();
            Printer.Send("\u001Bd1");
        }
    }
}
