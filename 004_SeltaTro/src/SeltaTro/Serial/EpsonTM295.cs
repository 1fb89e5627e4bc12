namespace SeltaTro.Serial
{
    /// <summary>Epson TM-295 slip printer (ESC/POS): initialized before the ticket, the slip ejected (FF) after it.</summary>
    public class EpsonTM295 : PrinterDriver
    {
        public EpsonTM295(Printer printer) : base(printer)
        {
        }

        public override void BeginPrint()
        {
            base.BeginPrint();
            Printer.Send("\u001B@");
        }

        public override void EndPrint()
        {
            base.EndPrint();
            Printer.Send("\u000C");
        }
    }
}
