/* Stand-in for coredll.dll, the Windows CE system library (kernel, user and GDI in one), with only
 * the functions the code calls (stubs/native). It also serves the code's user32.dll imports and
 * the GDI functions 004 imports from "gdiplus.dll", and build.sh links SetWindowLong.dll to it.
 * - Clock: GetLocalTime/GetSystemTime read this machine's clock; SetLocalTime/SetSystemTime keep
 *   the difference to the requested time in memory (the machine's clock is not changed).
 * - Files and processes: CreateFile/ReadFile/CloseHandle on this machine's files (device paths
 *   "\x\y" read as "/x/y"); "NAME1:" drivers open as devices whose DeviceIoControl reads zeros;
 *   TerminateProcess kills the process whose id the code passes; GlobalMemoryStatus and
 *   GetDiskFreeSpaceEx report this machine; QueryPerformanceCounter counts microseconds.
 * - Power, registry flush, sound: SetSystemPowerState, RegFlushKey and sndPlaySound accept the
 *   request (no reboot, no sound card); the wave volume is kept in memory; EnumSystemLocales
 *   reports the LCIDs listed in the device state file (Locales=0409,0410,...).
 * - Windows and GDI are a renderer's job (plain stand-in): Mono's windows are not Win32 windows,
 *   so window longs are kept in memory, FindWindow/WindowFromPoint find nothing, and the GDI calls
 *   hand out handles and succeed without drawing. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <signal.h>
#include <sys/statvfs.h>
#include <sys/sysinfo.h>
#include <time.h>
#include <unistd.h>
#include "../common/device.h"

#define FILE_HANDLE 0x40000000
#define DEVICE_HANDLE 0x50000000

typedef struct { int x, y; } POINT;
typedef struct { uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

/* ---- clock ---- */

static long long clock_offset_ms;	/* set time - machine time */

static long long now_ms(void)
{
	struct timespec ts;

	clock_gettime(CLOCK_REALTIME, &ts);
	return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000 + clock_offset_ms;
}

static void to_systemtime(long long ms, int local, SYSTEMTIME *st)
{
	time_t t = ms / 1000;
	struct tm tm;

	if (local)
		localtime_r(&t, &tm);
	else
		gmtime_r(&t, &tm);
	*st = (SYSTEMTIME){ tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_wday, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec, ms % 1000 };
}

static int set_time(const SYSTEMTIME *st, int local)
{
	struct tm tm = { st->wSecond, st->wMinute, st->wHour, st->wDay, st->wMonth - 1, st->wYear - 1900 };
	time_t t;

	if (st->wMonth < 1 || st->wMonth > 12 || st->wDay < 1 || st->wDay > 31 || st->wHour > 23 || st->wMinute > 59 || st->wSecond > 59)
		return 0;
	tm.tm_isdst = -1;
	t = local ? mktime(&tm) : timegm(&tm);
	clock_offset_ms += t * 1000LL + st->wMilliseconds - now_ms();
	return 1;
}

int GetLocalTime(SYSTEMTIME *st) { to_systemtime(now_ms(), 1, st); return 1; }
int GetSystemTime(SYSTEMTIME *st) { to_systemtime(now_ms(), 0, st); return 1; }
int SetLocalTime(const SYSTEMTIME *st) { return set_time(st, 1); }
int SetSystemTime(const SYSTEMTIME *st) { return set_time(st, 0); }

int QueryPerformanceFrequency(long long *frequency) { *frequency = 1000000; return 1; }

int QueryPerformanceCounter(long long *counter)
{
	struct timespec ts;

	clock_gettime(CLOCK_MONOTONIC, &ts);
	*counter = ts.tv_sec * 1000000LL + ts.tv_nsec / 1000;
	return 1;
}

/* ---- memory, disks, processes, files, devices ---- */

void *memcpy(void *dest, const void *src, size_t count) { return memmove(dest, src, count); }

typedef struct { uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys, dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual; } MEMORYSTATUS;

static uint32_t clamp32(unsigned long long v) { return v > 0xFFFFFFFFULL ? 0xFFFFFFFF : v; }

void GlobalMemoryStatus(MEMORYSTATUS *ms)
{
	struct sysinfo si;

	sysinfo(&si);
	ms->dwLength = sizeof *ms;
	ms->dwTotalPhys = clamp32((unsigned long long)si.totalram * si.mem_unit);
	ms->dwAvailPhys = clamp32((unsigned long long)(si.freeram + si.bufferram) * si.mem_unit);
	ms->dwMemoryLoad = si.totalram ? 100 - (si.freeram + si.bufferram) * 100 / si.totalram : 0;
	ms->dwTotalPageFile = clamp32((unsigned long long)si.totalswap * si.mem_unit);
	ms->dwAvailPageFile = clamp32((unsigned long long)si.freeswap * si.mem_unit);
	ms->dwTotalVirtual = 0x7FFE0000;
	ms->dwAvailVirtual = ms->dwAvailPhys < ms->dwTotalVirtual ? ms->dwAvailPhys : ms->dwTotalVirtual;
}

int GetDiskFreeSpaceEx(const char *directoryName, long long *freeBytesAvailable, long long *totalBytes, long long *totalFreeBytes)
{
	char path[1024];
	struct statvfs s;

	ce_path(directoryName ? directoryName : "/", path, sizeof path);
	if (statvfs(path, &s))
		return 0;
	*freeBytesAvailable = (long long)s.f_bavail * s.f_frsize;
	*totalBytes = (long long)s.f_blocks * s.f_frsize;
	*totalFreeBytes = (long long)s.f_bfree * s.f_frsize;
	return 1;
}

/* The code passes the process id as the handle. */
int TerminateProcess(void *hProcess, uint32_t exitCode)
{
	pid_t pid = (pid_t)(intptr_t)hProcess;

	return pid > 1 && kill(pid, SIGKILL) == 0;
}

void *CreateFile(const char *name, uint32_t access, uint32_t share, void *security, uint32_t disposition, uint32_t flags, void *templ)
{
	char path[1024];
	size_t n = strlen(name);
	int fd;

	if (n > 1 && n <= 6 && name[n - 1] == ':')	/* a driver: "I2C1:", "CIO1:", "GIO1:" */
		return (void *)(intptr_t)(DEVICE_HANDLE | (name[0] << 8) | name[n - 2]);
	ce_path(name, path, sizeof path);
	fd = open(path, (access & 0x40000000 ? (access & 0x80000000 ? O_RDWR : O_WRONLY) : O_RDONLY)
		| (disposition == 1 ? O_CREAT | O_EXCL : disposition == 2 ? O_CREAT | O_TRUNC : disposition == 4 ? O_CREAT : disposition == 5 ? O_TRUNC : 0), 0644);
	return (void *)(intptr_t)(fd < 0 ? -1 : FILE_HANDLE | fd);
}

int ReadFile(void *hFile, void *buffer, int toRead, int *read_, void *overlapped)
{
	intptr_t h = (intptr_t)hFile;
	ssize_t n = (h & 0x70000000) == FILE_HANDLE ? read(h & 0xFFFF, buffer, toRead) : -1;

	if (read_)
		*read_ = n < 0 ? 0 : n;
	return n >= 0;
}

int CloseHandle(void *handle)
{
	intptr_t h = (intptr_t)handle;

	if ((h & 0x70000000) == FILE_HANDLE)
		return close(h & 0xFFFF) == 0;
	return 1;
}

int DeviceIoControl(int hDevice, uint32_t code, void *in, int inSize, void *out, int outSize, int *returned, void *overlapped)
{
	if ((hDevice & 0x70000000) != DEVICE_HANDLE)
		return 0;
	if (out && outSize > 0)
		memset(out, 0, outSize);
	if (returned)
		*returned = out ? outSize : 0;
	return 1;
}

int SetSystemPowerState(const char *psState, int stateFlags, int options) { return 0; }
int RegFlushKey(uint32_t hKey) { return 0; }

/* ---- sound and locales ---- */

static int wave_volume = -1;	/* both channels full */

int sndPlaySound(const char *soundFile, uint32_t flags)
{
	char path[1024];

	if (!soundFile)
		return 1;
	ce_path(soundFile, path, sizeof path);
	return access(path, R_OK) == 0;
}

int waveOutSetVolume(void *device, int volume) { wave_volume = volume; return 0; }
int waveOutGetVolume(void *device, int *volume) { *volume = wave_volume; return 0; }

int EnumSystemLocales(int (*proc)(const char *locale), uint32_t flags)
{
	char list[512], lcid[16], *p;

	state_get("Locales", list, sizeof list, "0409");
	for (p = strtok(list, ", "); p; p = strtok(NULL, ", ")) {
		snprintf(lcid, sizeof lcid, "%08lX", strtol(p, NULL, 16));
		if (!proc(lcid))
			break;
	}
	return 1;
}

/* ---- windows ---- */

static struct { void *hwnd; int index; intptr_t value; } longs[256];
static int nlongs;

static intptr_t *window_long(void *hWnd, int nIndex)
{
	int i = 0;

	while (i < nlongs && (longs[i].hwnd != hWnd || longs[i].index != nIndex))
		i++;
	if (i == 256)
		return NULL;
	if (i == nlongs) {
		longs[i].hwnd = hWnd; longs[i].index = nIndex; longs[i].value = 0;
		nlongs++;
	}
	return &longs[i].value;
}

uint32_t GetWindowLong(void *hWnd, int nIndex)
{
	intptr_t *v = window_long(hWnd, nIndex);

	return v ? *v : 0;
}

intptr_t SetWindowLong(void *hWnd, int nIndex, intptr_t value)
{
	intptr_t *v = window_long(hWnd, nIndex), old = v ? *v : 0;

	if (v)
		*v = value;
	return old;
}

intptr_t SetWindowLongPtr(void *hWnd, int nIndex, intptr_t value)
{
	return SetWindowLong(hWnd, nIndex, value);
}

int SetWindowPos(void *hWnd, void *after, int x, int y, int cx, int cy, uint32_t flags) { return 1; }
int MoveWindow(void *hWnd, int x, int y, int w, int h, int repaint) { return 1; }
int GetWindowRect(void *hWnd, void *rect) { return 0; }
void *FindWindow(const char *className, const char *windowName) { return NULL; }
void *WindowFromPoint(POINT p) { return NULL; }
short GetKeyState(int vk) { return 0; }

/* SPI_GETPLATFORMTYPE (257): this device is no Pocket PC. */
int SystemParametersInfoW(uint32_t action, uint32_t param, uint16_t *pv, uint32_t winIni)
{
	if (action != 257 || !pv)
		return 0;
	put_wstr(pv, "CEDevice", param);
	return 1;
}

/* Loads lib<name>.so from this library's folder ("SetWindowLong.dll" -> libSetWindowLong.so). */
void *LoadLibrary(const uint16_t *name)
{
	char path[1024] = "", base[256];
	Dl_info self;
	size_t n = 0;

	while (name[n] && n < sizeof base - 1)
		base[n] = name[n], n++;
	base[n] = 0;
	if (n > 4 && !strcasecmp(base + n - 4, ".dll"))
		base[n - 4] = 0;
	if (dladdr((void *)LoadLibrary, &self) && strrchr(self.dli_fname, '/'))
		snprintf(path, sizeof path, "%.*s", (int)(strrchr(self.dli_fname, '/') - self.dli_fname + 1), self.dli_fname);
	snprintf(path + strlen(path), sizeof path - strlen(path), "lib%s.so", base);
	return dlopen(path, RTLD_LAZY);
}

/* ---- GDI (plain: handles and success, nothing drawn) ---- */

static char screen_dc, gdi_objects[64];
static int next_object;

static void *new_object(void) { return &gdi_objects[next_object++ % 64]; }

void *GetDC(void *hWnd) { return &screen_dc; }
int ReleaseDC(void *hWnd, void *hdc) { return 1; }
void *CreateCompatibleDC(void *hdc) { return new_object(); }
int DeleteDC(void *hdc) { return 1; }
void *CreatePen(int style, int width, uint32_t color) { return new_object(); }
void *CreateSolidBrush(uint32_t color) { return new_object(); }
void *CreatePatternBrush(void *hbmp) { return new_object(); }
void *SelectObject(void *hdc, void *obj) { return new_object(); }
int DeleteObject(void *obj) { return 1; }

int SetBrushOrgEx(void *hdc, int x, int y, POINT *old)
{
	if (old)
		old->x = old->y = 0;
	return 1;
}

int RoundRect(void *hdc, int l, int t, int r, int b, int w, int h) { return 1; }
int GradientFill(void *hdc, void *vertex, uint32_t nVertex, void *mesh, uint32_t nMesh, uint32_t mode) { return 1; }
int BitBlt(void *dst, int x, int y, int w, int h, void *src, int sx, int sy, uint32_t rop) { return 1; }
int StretchBlt(void *dst, int x, int y, int w, int h, void *src, int sx, int sy, int sw, int sh, uint32_t rop) { return 1; }
int AlphaBlend(void *dst, int x, int y, int w, int h, void *src, int sx, int sy, int sw, int sh, uint32_t blend) { return 1; }
