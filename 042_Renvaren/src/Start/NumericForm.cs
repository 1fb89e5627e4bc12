using Start.GUI;

namespace Start
{
    /// <summary>
    /// Entry of a whole number (the online timeout of ApplicationCfgForm), starting from value.
    /// Value holds the number after OK.
    /// </summary>
    public class NumericForm : KeypadForm
    {
        public NumericForm(string value)
            : base(StartResourceManager.Instance.GetString("ApplicationCfg"), string.Empty, "OK", '\0')
        {
            txtValue.Text = value;
        }

        public string Value { get; private set; }

        protected override bool Accept(string value)
        {
            int number;
            if (!int.TryParse(value, out number) || number < 0)
                return false;
            Value = number.ToString();
            return true;
        }
    }
}
