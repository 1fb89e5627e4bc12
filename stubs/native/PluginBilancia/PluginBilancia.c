/* Stand-in for PluginBilancia.dll, the scale plugin of the terminal's native framework
 * (stubs/native): GetSN gives the scale's serial number from the device state file
 * (SerialNumber=...). The caller's buffer holds 30 characters. */
#include "../common/device.h"

void GetSN(char *tmp)
{
	char sn[30];

	strcpy(tmp, state_get("SerialNumber", sn, sizeof sn, ""));
}
