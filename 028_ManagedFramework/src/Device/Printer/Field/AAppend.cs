/*
 * Abstract base for extra text attached to an AField through its Append list. It holds a Value
 * with a Position, a Separator, and a Len, Character and Justify set. AppendString adds nothing to
 * it, while AppendResource adds a Catalog.
 */
namespace ManagedFramework.Device.Printer.Field
{
  public abstract class AAppend
  {
    private PositionType position;
    public PositionType Position
    {
      get { return position; }
      set { position = value; }
    }

    private string value;
    public string Value
    {
      get { return value; }
      set { this.value = value; }
    }

    private string separator;
    public string Separator
    {
      get { return separator; }
      set { separator = value; }
    }

    private int len;
    public int Len
    {
      get { return len; }
      set { len = value; }
    }

    private char character;
    public char Character
    {
      get { return character; }
      set { character = value; }
    }

    private JustifySimpleType justify;
    public JustifySimpleType Justify
    {
      get { return justify; }
      set { justify = value; }
    }
  }

}
