/*
 * Holds one print layout: color type, page settings, paper, print type, model, name and an ordered
 * list of commands. LayoutManager first creates a stub with only Name, FilePath and IsLoaded set
 * to false. Its indexer replaces that stub with the layout parsed from FilePath the first time the
 * layout is requested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ManagedFramework.Device.Printer.Command;

namespace ManagedFramework.Device.Printer
{
	public class Layout
	{
    private ColorType colorType;
    // Color layout
    public ColorType ColorType
    {
      get { return colorType; }
      set { colorType = value; }
    }

    //Store PageSettings
    public PageSettings pPageSettings = new PageSettings();

    //Set Orientation
    public Orientation Orientation
    {
      // Orientation, SizeX, SizeY and SetMargin all go through pPageSettings. Because that is a
      // public field, replacing the object changes what all of them read and write.
      get { return pPageSettings.orientation; }
      set { pPageSettings.orientation = value; }
    }

    //FileName without extension
    private string name;
		/// <summary>
		/// LayoutManager fills this from the Name attribute of the file's Layout element, not from
		/// the file name.
		/// </summary>
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

    //Printer Type
    private string model;
    public string Model
    {
      get { return model; }
      set { model = value; }
    }

    //Single Printing or merge printing
    private PrintType type;
    public PrintType Type
    {
      get { return type; }
      set { type = value; }
    }

    //Paper information
		private Paper paper;
		public Paper Paper
		{
			get { return paper; }
			set { paper = value; }
		}

    //Page size, X-Axis
    public int SizeX
    {
      get { return pPageSettings.sizeX; }
      set { pPageSettings.sizeX = value; }
    }

    //Page size, Y-Axis
    public int SizeY
    {
      get { return pPageSettings.sizeY; }
      set { pPageSettings.sizeY = value; }
    }

    public void SetMargin(int left, int right, int top, int bottom)
    {
      pPageSettings.marginBottom = bottom;
      pPageSettings.marginLeft = left;
      pPageSettings.marginTop = top;
      pPageSettings.marginRight = right;
    }



    //store print data
		private List<ICommand> commandList = new List<ICommand>();
		/// <summary>
		/// There is no setter, so the list instance stays fixed, but callers can add and remove
		/// commands on it directly.
		/// </summary>
		public List<ICommand> CommandList
		{
			get { return commandList; }
		}

    //check if file was loaded
    private bool pIsLoaded = false;
    public bool IsLoaded
    {
      get { return pIsLoaded; }
      set { pIsLoaded = value; }
    }

    //store file path for lazy load
    private string pFilePath;
    public string FilePath
    {
      get { return pFilePath; }
      set { pFilePath = value; }
    }
  }
}
