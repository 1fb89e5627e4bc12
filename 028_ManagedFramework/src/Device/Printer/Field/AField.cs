/*
 * Abstract base for the printable field kinds. Each concrete constructor writes its own kind into
 * Name, next to Len, Character, Justify and an ordered Append list.
 */
using System.Collections.Generic;

namespace ManagedFramework.Device.Printer.Field
{
  public abstract class AField
  {
    /// <summary>
    /// Starts as an empty list, so items can be added at once. The setter replaces the whole list
    /// and accepts null.
    /// </summary>
    private List<AAppend> append = new List<AAppend>();
    public List<AAppend> Append
    {
      get { return append; }
      set { append = value; }
    }

    private string name;
    public string Name
    {
      get { return name; }
      set { name = value; }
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
