/* Shared by the device stand-ins in stubs/native (not a device library itself).
 * The answers a stand-in cannot read from this machine come from the small key=value file
 * /FlashDisk/Public/NativeFramework/device.state (or $DEVICE_STATE), read on every call so that
 * they can be changed while the programs run. Strings the code passes as LPWStr are UTF-16.
 * The terminal's first Ethernet card is this machine's first interface (by name) of type
 * Ethernet with a non-zero MAC. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define STATE_FILE "/FlashDisk/Public/NativeFramework/device.state"

/* Value of key in the state file, copied into out; def when the file or the key is missing. */
static inline char *state_get(const char *key, char *out, size_t n, const char *def)
{
	const char *path = getenv("DEVICE_STATE");
	FILE *f = fopen(path ? path : STATE_FILE, "r");
	char line[512];
	size_t k = strlen(key);

	snprintf(out, n, "%s", def);
	if (!f)
		return out;
	while (fgets(line, sizeof line, f))
		if (!strncmp(line, key, k) && line[k] == '=') {
			line[strcspn(line, "\r\n")] = 0;
			snprintf(out, n, "%s", line + k + 1);
			break;
		}
	fclose(f);
	return out;
}

/* Writes an ASCII string as UTF-16 into a buffer of cap code units, always terminated. */
static inline void put_wstr(uint16_t *dst, const char *src, size_t cap)
{
	size_t i = 0;

	if (!dst || !cap)
		return;
	for (; src[i] && i + 1 < cap; i++)
		dst[i] = (unsigned char)src[i];
	dst[i] = 0;
}

/* A device path ("\FlashDisk\...") as a path of this machine ("/FlashDisk/..."). */
static inline void ce_path(const char *in, char *out, size_t n)
{
	size_t i = 0;

	for (; in[i] && i + 1 < n; i++)
		out[i] = in[i] == '\\' ? '/' : in[i];
	out[i] = 0;
}

/* Name and MAC of the first Ethernet card; 0 when this machine has none. */
static inline int first_eth(char *name, size_t n, unsigned char mac[6])
{
	struct dirent **list;
	int count = scandir("/sys/class/net", &list, NULL, alphasort), found = 0;

	for (int i = 0; i < count; i++) {
		char path[300], buf[64] = "";
		unsigned int m[6];
		FILE *f;

		snprintf(path, sizeof path, "/sys/class/net/%s/type", list[i]->d_name);
		if (!found && (f = fopen(path, "r"))) {
			int type = fgets(buf, sizeof buf, f) ? atoi(buf) : 0;
			fclose(f);
			snprintf(path, sizeof path, "/sys/class/net/%s/address", list[i]->d_name);
			if (type == 1 && (f = fopen(path, "r"))) {
				if (fscanf(f, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) == 6
				    && (m[0] | m[1] | m[2] | m[3] | m[4] | m[5])) {
					for (int k = 0; k < 6; k++)
						mac[k] = m[k];
					snprintf(name, n, "%s", list[i]->d_name);
					found = 1;
				}
				fclose(f);
			}
		}
		free(list[i]);
	}
	if (count >= 0)
		free(list);
	return found;
}
