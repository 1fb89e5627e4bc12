/* Stand-in for TdxAllLibrariesDll.dll, the Toradex board library of the terminal (stubs/native).
 * - Sys_*: the board configuration. "BspVersion" is this machine's kernel release packed as
 *   major << 24 | minor << 16 | patch << 8; "BuildDate" comes from the device state file.
 * - Gpio_GetVersion writes tVersion { uint32 Major, Minor } from the state file (GPIOVersion).
 * - Gpio_*: pin levels live in memory, starting from the state file (Gpio<nr>=0|1). A pin is the
 *   uIo word passed by value: bits 0-15 pin number, bits 16-23 pin type. Levels: 0 low, 1 high. */
#include <sys/utsname.h>
#include "../common/device.h"

void *Sys_Init(void) { return (void *)1; }
int Sys_Deinit(void *hSys) { return 1; }

unsigned int Sys_GetConfigInt(void *hSys, const char *paramName, unsigned int *pValInt)
{
	struct utsname u;
	unsigned int major = 0, minor = 0, patch = 0;

	if (strcmp(paramName, "BspVersion") || uname(&u))
		return 0;
	sscanf(u.release, "%u.%u.%u", &major, &minor, &patch);
	*pValInt = (major & 0xFF) << 24 | (minor & 0xFF) << 16 | (patch & 0xFF) << 8;
	return 1;
}

unsigned int Sys_GetConfigString(void *hSys, const char *paramName, char *pValue, unsigned int maxBytes)
{
	char key[64];

	if (!maxBytes)
		return 0;
	snprintf(key, sizeof key, "BSP%s", paramName);
	state_get(key, pValue, maxBytes, "");
	return *pValue != 0;
}

typedef struct { uint32_t Major, Minor; } tVersion;

void Gpio_GetVersion(tVersion *ver)
{
	char v[64];

	ver->Major = ver->Minor = 0;
	sscanf(state_get("GPIOVersion", v, sizeof v, "1.0.0"), "%u.%u", &ver->Major, &ver->Minor);
}

static struct { uint32_t pin; int level; } levels[64];
static int nlevels;

static int *level_of(uint32_t io)
{
	char key[16], v[8];
	int i = 0;

	io &= 0xFFFF;
	while (i < nlevels && levels[i].pin != io)
		i++;
	if (i == nlevels && nlevels < 64) {
		snprintf(key, sizeof key, "Gpio%u", io);
		levels[nlevels].pin = io;
		levels[nlevels++].level = atoi(state_get(key, v, sizeof v, "0")) != 0;
	}
	return i < 64 ? &levels[i].level : NULL;
}

void *Gpio_Init(const char *name) { return (void *)1; }
int Gpio_Deinit(void *hGpio) { return 1; }
int Gpio_Open(void *hGpio) { return 1; }
int Gpio_Close(void *hGpio) { return 1; }
int Gpio_ConfigureAsGpio(void *hGpio, uint32_t io) { return 1; }
int Gpio_SetDir(void *hGpio, uint32_t io, int dir) { return 1; }

int Gpio_GetLevel(void *hGpio, uint32_t io)
{
	int *level = level_of(io);

	return level ? *level : 0;
}

int Gpio_SetLevel(void *hGpio, uint32_t io, int level)
{
	int *l = level_of(io);

	if (l)
		*l = level != 0;
	return l != NULL;
}
