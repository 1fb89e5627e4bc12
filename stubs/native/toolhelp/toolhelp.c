/* Stand-in for toolhelp.dll, the Windows CE process list library (stubs/native).
 * A snapshot is this machine's process list read from /proc when it is taken. A process is named
 * by its program file, as on the device ("start.exe"): for a Mono process, the .exe it runs.
 * Process32First/Next fill the caller's Windows CE PROCESSENTRY32 (564 bytes: dwSize, cntUsage,
 * th32ProcessID, th32DefaultHeapID, th32ModuleID, cntThreads, th32ParentProcessID,
 * pcPriClassBase, dwFlags, szExeFile[260] UTF-16, th32MemoryBase, th32AccessKey), whose dwSize the
 * caller sets to 564. Handles are small numbers 1..16. */
#include <ctype.h>
#include <strings.h>
#include "../common/device.h"

#define ENTRY_SIZE 564

typedef struct { unsigned int pid, ppid, threads; char name[260]; } proc;
static struct { proc *list; int count, next, used; } snaps[16];

/* The program name of a process: the .exe a Mono process runs, else its program file. */
static void proc_name(const char *pid, char *name, size_t n)
{
	char path[64], cmd[4096], *arg, *base;
	size_t len = 0;
	FILE *f;

	snprintf(path, sizeof path, "/proc/%s/cmdline", pid);
	if ((f = fopen(path, "r"))) {
		len = fread(cmd, 1, sizeof cmd - 1, f);
		fclose(f);
	}
	cmd[len] = 0;
	base = strrchr(cmd, '/') ? strrchr(cmd, '/') + 1 : cmd;
	if (!strncmp(base, "mono", 4))
		for (arg = cmd + strlen(cmd) + 1; arg < cmd + len; arg += strlen(arg) + 1)
			if (strlen(arg) > 4 && !strcasecmp(arg + strlen(arg) - 4, ".exe")) {
				/* The .exe may be named by a backslash path (Process.Start("\\FlashDisk\\...\\X.exe")). */
				for (base = arg; *arg; arg++)
					if (*arg == '/' || *arg == '\\')
						base = arg + 1;
				break;
			}
	snprintf(name, n, "%s", base);
}

void *CreateToolhelp32Snapshot(unsigned int flags, unsigned int processid)
{
	DIR *d = opendir("/proc");
	struct dirent *e;
	int s = 0, cap = 0;

	while (s < 16 && snaps[s].used)
		s++;
	if (s == 16 || !d) {
		if (d)
			closedir(d);
		return (void *)(intptr_t)-1;	/* INVALID_HANDLE_VALUE */
	}
	snaps[s].used = 1;
	snaps[s].count = snaps[s].next = 0;
	snaps[s].list = NULL;
	while ((e = readdir(d))) {
		char path[300], stat[512], *p;
		proc *pr;
		FILE *f;

		if (!isdigit((unsigned char)e->d_name[0]))
			continue;
		if (snaps[s].count == cap)
			snaps[s].list = realloc(snaps[s].list, (cap = cap * 2 + 64) * sizeof(proc));
		pr = &snaps[s].list[snaps[s].count];
		pr->pid = atoi(e->d_name);
		pr->ppid = pr->threads = 0;
		snprintf(path, sizeof path, "/proc/%s/stat", e->d_name);
		if ((f = fopen(path, "r"))) {
			/* pid (comm) state ppid ... num_threads is field 20 */
			if (fgets(stat, sizeof stat, f) && (p = strrchr(stat, ')')))
				sscanf(p + 2, "%*c %u %*d %*d %*d %*d %*u %*u %*u %*u %*u %*u %*u %*d %*d %*d %*d %u", &pr->ppid, &pr->threads);
			fclose(f);
		}
		proc_name(e->d_name, pr->name, sizeof pr->name);
		if (*pr->name)
			snaps[s].count++;
	}
	closedir(d);
	return (void *)(intptr_t)(s + 1);
}

int CloseToolhelp32Snapshot(void *handle)
{
	intptr_t s = (intptr_t)handle - 1;

	if (s < 0 || s >= 16 || !snaps[s].used)
		return 0;
	free(snaps[s].list);
	snaps[s].used = 0;
	return 1;
}

int Process32Next(void *handle, unsigned char *pe)
{
	intptr_t s = (intptr_t)handle - 1;
	uint32_t size, fields[9] = { ENTRY_SIZE, 1 };
	proc *pr;

	memcpy(&size, pe, 4);
	if (s < 0 || s >= 16 || !snaps[s].used || size < ENTRY_SIZE || snaps[s].next >= snaps[s].count)
		return 0;
	pr = &snaps[s].list[snaps[s].next++];
	fields[2] = pr->pid;
	fields[5] = pr->threads;
	fields[6] = pr->ppid;
	fields[7] = 8;	/* normal priority */
	memset(pe, 0, ENTRY_SIZE);
	memcpy(pe, fields, sizeof fields);
	for (int i = 0; pr->name[i] && i < 259; i++)
		pe[36 + 2 * i] = pr->name[i];
	return 1;
}

int Process32First(void *handle, unsigned char *pe)
{
	intptr_t s = (intptr_t)handle - 1;

	if (s >= 0 && s < 16 && snaps[s].used)
		snaps[s].next = 0;
	return Process32Next(handle, pe);
}
