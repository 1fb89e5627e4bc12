// Missing type of the Renvaren UI toolkit (stubs/Renvaren): an option row that is switched on and off,
// as OptionCheckBox (Checked, ItemChanging that can cancel the change).
namespace Renvaren.UIElements
{
	public class OptionSwitchButton : OptionCheckBox
	{
	}
}
