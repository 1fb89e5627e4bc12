/* Stand-in for iphlpapi.dll, the IP helper library (stubs/native): the interface table is this
 * machine's network interfaces (/sys/class/net, by name), with their MAC, MTU, speed, link state
 * and traffic counters (32-bit, wrapping as on the device). Row indexes are 1..count in table
 * order; the loopback interface is described as "Loopback". MIB_IFROW is the Windows layout
 * (860 bytes), MIB_IFTABLE a count followed by the rows. */
#include "../common/device.h"

typedef struct {
	uint16_t wszName[256];
	uint32_t dwIndex, dwType, dwMtu, dwSpeed, dwPhysAddrLen;
	uint8_t bPhysAddr[8];
	uint32_t dwAdminStatus, dwOperStatus, dwLastChange, dwInOctets, dwInUcastPkts, dwInNUcastPkts,
		dwInDiscards, dwInErrors, dwInUnknownProtos, dwOutOctets, dwOutUcastPkts, dwOutNUcastPkts,
		dwOutDiscards, dwOutErrors, dwOutQLen, dwDescrLen;
	uint8_t bDescr[256];
} MIB_IFROW;

static unsigned long long sysval(const char *ifname, const char *file)
{
	char path[300], buf[64] = "";
	FILE *f;

	snprintf(path, sizeof path, "/sys/class/net/%s/%s", ifname, file);
	if ((f = fopen(path, "r"))) {
		if (!fgets(buf, sizeof buf, f))
			*buf = 0;
		fclose(f);
	}
	return strtoull(buf, NULL, 0);
}

/* Fills row index (1-based) of the table; 0 when there is no such interface. */
static int fill_row(uint32_t index, MIB_IFROW *row)
{
	struct dirent **list;
	int count = scandir("/sys/class/net", &list, NULL, alphasort), n = 0, found = 0;

	for (int i = 0; i < count; i++) {
		const char *name = list[i]->d_name;
		if (*name != '.' && ++n == (int)index) {
			char path[300];
			unsigned int m[6] = { 0 };
			FILE *f;
			int loop = sysval(name, "type") == 772;
			long long speed = (long long)sysval(name, "speed");

			memset(row, 0, sizeof *row);
			put_wstr(row->wszName, name, 256);
			row->dwIndex = index;
			row->dwType = loop ? 24 : 6;
			row->dwMtu = sysval(name, "mtu");
			row->dwSpeed = speed > 0 && speed < 4295 ? speed * 1000000 : 0;
			snprintf(path, sizeof path, "/sys/class/net/%s/address", name);
			if ((f = fopen(path, "r"))) {
				if (fscanf(f, "%x:%x:%x:%x:%x:%x", &m[0], &m[1], &m[2], &m[3], &m[4], &m[5]) != 6)
					memset(m, 0, sizeof m);
				fclose(f);
			}
			row->dwPhysAddrLen = 6;
			for (int k = 0; k < 6; k++)
				row->bPhysAddr[k] = m[k];
			row->dwAdminStatus = (sysval(name, "flags") & 1) ? 1 : 2;
			row->dwOperStatus = sysval(name, "carrier") == 1 ? 5 : 0;
			row->dwInOctets = sysval(name, "statistics/rx_bytes");
			row->dwInUcastPkts = sysval(name, "statistics/rx_packets") - sysval(name, "statistics/multicast");
			row->dwInNUcastPkts = sysval(name, "statistics/multicast");
			row->dwInDiscards = sysval(name, "statistics/rx_dropped");
			row->dwInErrors = sysval(name, "statistics/rx_errors");
			row->dwOutOctets = sysval(name, "statistics/tx_bytes");
			row->dwOutUcastPkts = sysval(name, "statistics/tx_packets");
			row->dwOutDiscards = sysval(name, "statistics/tx_dropped");
			row->dwOutErrors = sysval(name, "statistics/tx_errors");
			row->dwOutQLen = sysval(name, "tx_queue_len");
			row->dwDescrLen = snprintf((char *)row->bDescr, 256, loop ? "Loopback Interface" : "%s Ethernet Adapter", name);
			found = 1;
		}
		free(list[i]);
	}
	if (count >= 0)
		free(list);
	return found;
}

int GetIfEntry(MIB_IFROW *pIfRow)
{
	return fill_row(pIfRow->dwIndex, pIfRow) ? 0 : 87;	/* ERROR_INVALID_PARAMETER */
}

int GetIfTable(unsigned char *pIfRowTable, int *pdwSize, int bOrder)
{
	MIB_IFROW row;
	uint32_t n = 0;

	while (fill_row(n + 1, &row))
		n++;
	if (*pdwSize < (int)(4 + n * sizeof row)) {
		*pdwSize = 4 + n * sizeof row;
		return 122;	/* ERROR_INSUFFICIENT_BUFFER */
	}
	memcpy(pIfRowTable, &n, 4);
	for (uint32_t i = 0; i < n; i++)
		if (fill_row(i + 1, &row))
			memcpy(pIfRowTable + 4 + i * sizeof row, &row, sizeof row);
	return 0;
}
