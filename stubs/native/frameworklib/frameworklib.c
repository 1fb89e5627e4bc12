/* Stand-in for frameworklib.dll, the terminal's platform library (stubs/native).
 * The first Ethernet card is this machine's first interface (by name) of type Ethernet with a
 * non-zero MAC; its MAC comes from /sys/class/net/<if>/address and its IPv4 address from
 * getifaddrs. The BSP version is this machine's kernel release; the custom BSP and GPIO driver
 * versions and the device type come from the device state file. The buzzer keeps its state in
 * memory (there is no buzzer to sound). */
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <sys/utsname.h>
#include "../common/device.h"

void GetMACByte(unsigned char *mac)
{
	char name[64];

	memset(mac, 0, 6);
	first_eth(name, sizeof name, mac);
}

void GetMAC(uint16_t *mac)
{
	char name[64], text[13] = "";
	unsigned char m[6];

	if (first_eth(name, sizeof name, m))
		sprintf(text, "%02X%02X%02X%02X%02X%02X", m[0], m[1], m[2], m[3], m[4], m[5]);
	put_wstr(mac, text, 13);
}

/* Writes the card's IPv4 address; TRUE when it has one and its link is up. */
int GetEthIpAddress(uint16_t *ip)
{
	char name[64], text[INET_ADDRSTRLEN] = "";
	unsigned char m[6];
	struct ifaddrs *all, *a;
	int connected = 0;

	if (first_eth(name, sizeof name, m) && getifaddrs(&all) == 0) {
		for (a = all; a; a = a->ifa_next)
			if (a->ifa_addr && a->ifa_addr->sa_family == AF_INET && !strcmp(a->ifa_name, name)) {
				inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_addr)->sin_addr, text, sizeof text);
				connected = (a->ifa_flags & IFF_RUNNING) != 0;
				break;
			}
		freeifaddrs(all);
	}
	put_wstr(ip, text, 16);
	return connected;
}

int GetBSPVersion(uint16_t *version, int size)
{
	struct utsname u;

	if (uname(&u) != 0)
		return 0;
	put_wstr(version, u.release, size);
	return 1;
}

int GetCustomBSPVersion(uint16_t *version, int size)
{
	char v[128];

	put_wstr(version, state_get("CustomBSPVersion", v, sizeof v, "1.0"), size);
	return 1;
}

/* The state file gives the GPIO driver version as major.minor.build. */
int GetGPIOVersion(int *build, int *major, int *minor)
{
	char v[64];

	*major = *minor = *build = 0;
	return sscanf(state_get("GPIOVersion", v, sizeof v, "1.0.0"), "%d.%d.%d", major, minor, build) >= 2;
}

/* ScaleDefinition.DeviceType: 2 PRIVITEC50, 3 PRIVITEC100, 4 PRIVITEC120. */
int GetDeviceType(void)
{
	char v[16];

	return atoi(state_get("DeviceType", v, sizeof v, "3"));
}

static struct { int on, ms; unsigned int freq, duty; } buzzer;

void BuzzerPlay(int ms) { buzzer.ms = ms; buzzer.freq = 0; buzzer.duty = 50; }
void BuzzerPlay2(int ms, unsigned int freq, unsigned int dutyPerc) { buzzer.ms = ms; buzzer.freq = freq; buzzer.duty = dutyPerc; }
void SetBuzzer(void) { buzzer.on = 1; }
void ResetBuzzer(void) { buzzer.on = 0; }
