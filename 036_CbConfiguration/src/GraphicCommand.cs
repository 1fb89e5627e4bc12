/*
 * Creates and shows a new Tools instance on each ShowTool call, keeping no reference.
 */
namespace CbConfiguration
{
	public class GraphicCommand
	{
		public static void ShowTool()
		{
			Tools tools = new Tools();
			tools.Show();
		}
	}
}
