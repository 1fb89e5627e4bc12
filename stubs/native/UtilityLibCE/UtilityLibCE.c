/* Stand-in for UtilityLibCE.dll, the terminal's software-key library (stubs/native).
 * This device is not activated: CheckSoftwareKey answers FALSE for every software, and
 * StoreSoftwareKey accepts no key and stores nothing. GetSoftwarePublicCode gives the code the
 * user quotes when asking for a key: the software code and the MAC of the first Ethernet card,
 * e.g. "1234-001122AABBCC". */
#include "../common/device.h"

int CheckSoftwareKey(uint32_t SoftwareCode, const char *KeyFolderPath)
{
	return 0;
}

int StoreSoftwareKey(uint32_t SoftwareCode, int ActivationKey, const char *KeyFolderPath)
{
	return 0;
}

/* Code is the caller's 50-byte buffer. */
int GetSoftwarePublicCode(uint32_t SoftwareCode, char *Code)
{
	char name[64];
	unsigned char m[6] = { 0 };

	first_eth(name, sizeof name, m);
	snprintf(Code, 50, "%u-%02X%02X%02X%02X%02X%02X", SoftwareCode, m[0], m[1], m[2], m[3], m[4], m[5]);
	return 1;
}
