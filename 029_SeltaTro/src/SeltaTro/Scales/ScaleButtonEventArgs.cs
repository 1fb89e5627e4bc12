/*
 * Carries which scale button was pressed and a Handled flag that starts false, so a receiver can
 * mark the press as dealt with.
 */
namespace SeltaTro.Scales
{
    public class ScaleButtonEventArgs
    {
        public enum ScaleButton
        {
            Zero,
            Tare,
            ScaleSelect,
            Units
        }

        private ScaleButton _clicked;
        private bool _handled;

        public ScaleButtonEventArgs()
        {
            // Clicked is left at its default value, Zero, the first enum member.
            Handled = false;
        }

        public ScaleButtonEventArgs(ScaleButton button)
        {
            Clicked = button;
            Handled = false;
        }

        public ScaleButton Clicked
        {
            get { return _clicked; }
            set { _clicked = value; }
        }

        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }
    }
}
