/*
 * Places one AField with a font size, X and Y position strings and a JustifySingleFieldType
 * alignment, plus the Marker and Enabled strings. The Field property holds the AField whose
 * concrete subclass, such as Text, Value or LookUpValue, carries that kind's own settings. It
 * stays null until assigned.
 */
using ManagedFramework.Device.Printer.Field;

namespace ManagedFramework.Device.Printer.Command
{
	public class SingleField : Attributes, ICommand
	{
    private CommandName name = CommandName.SingleField;
    public CommandName Name { get { return name; } }

    private string fontSize;
		public string FontSize
		{
			get { return fontSize; }
			set { fontSize = value; }
		}

    private string positionX;
		public string PositionX
		{
			get { return positionX; }
			set { positionX = value; }
		}

    private string positionY;
		public string PositionY
		{
			get { return positionY; }
			set { positionY = value; }
		}

		private JustifySingleFieldType justify;
		public JustifySingleFieldType Justify
		{
			get { return justify; }
			set { justify = value; }
		}

		private AField field;
		public AField Field
		{
			get { return this.field; }
			set { this.field = value; }
		}

    private string marker;
    public string Marker
    {
      get
      {
        return marker;
      }

      set
      {
        marker = value;
      }
    }

    private string enabled;
    public string Enabled
    {
      get
      {
        return enabled;
      }

      set
      {
        enabled = value;
      }
    }
  }

}
