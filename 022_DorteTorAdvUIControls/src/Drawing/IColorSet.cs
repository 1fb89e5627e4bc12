using Renvaren.Drawing;

namespace DorteTor.AdvUIControls.Drawing
{
	/// <summary>
	/// Defines the interface to access public colors of IColorSet objects.
	/// </summary>
	/// <remarks>
	/// Interface is used in controls which have reference to object which has colors (like ListPro and its Appearance).
	/// This is to prevent strict relation to particular object and to allow simple enumeration of color targets.
	/// </remarks>
	public interface IColorSet
	{
		#region Properties

		/// <summary>
		/// Usage of colors generated from user defined color (e.g. lighter/darker shades).
		/// </summary>
		bool AutoColors { get; set; }

		#endregion // Properties
	} // public interface IColorSet
} // namespace DorteTor.AdvUIControls.Drawing
