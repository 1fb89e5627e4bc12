/* Stand-in for NativeCore.dll, the terminal's native core library (stubs/native).
 * - Scale queues (CreateCommandQueue, CreateResponseQueue, RequestInfo): a command written to a
 *   scale's queue is answered at once by a small in-memory scale. The load on scale X comes from
 *   the device state file (ScaleX.Load, .Unit, .Decimals, .Interval, .MaxLoad, .Firmware; a scale
 *   without a Load line is not connected); zero, tares, lock, written properties, parameters and
 *   the EVDELIX alibi records (instance '@') live in memory for the life of the process. Every
 *   reply carries the crc16 of its value bytes in Checksum. A scale with ScaleX.Cells=N has N
 *   digital cells (diagnostics, weights, counts, status); ScaleX.Errors lists its error codes
 *   (comma-separated) until the error list is written; ScaleX.CellN.Status is cell N's status
 *   letters (s: ID error); ScaleX.Type is its SCALE TYPE (INTERNAL), ScaleX.SumSetting its SUMMED
 *   SCALES, ScaleX.<name> its parameter <name> until set (PORT, PROT...). ScaleX.SecUnit is its
 *   secondary unit: CHANGE UNIT toggles to it and back, converting the
 *   weights (kg, g, t, lb, oz). Cell sampling (START CELL SAMPLING) answers GET SAMPLING STATUS
 *   PROCESSING once, then END_PROCESS, with each cell's count; after FINISH CELLS CALIBRATION or
 *   FINISH CELL SUBSTITUTION, COEFF OK with each cell's coefficient. GET PARAM FROM CELLS copies each
 *   cell's coefficient (corner adj., 1.00000 until set) into its parameter COEFn, SET PARAM TO CELLS
 *   COEFn into the cell. A calibration point (RECORD ZERO
 *   CAL, ...) keeps the internal counts and the calibration weight in its parameters (C.ZERO, P.FS, ...).
 * - crc16 (CRC-16/CCITT: poly 0x1021, MSB first, seeded with sum), crc_32 (CRC-32 as zlib),
 *   CB_ChecksumIndicod (EAN/INDICOD check digit), ColorDifferenceCalc (W3C colour difference),
 *   GetFileVersion (VS_FIXEDFILEINFO of a PE file), CheckLegalVisibility (plain: nothing covers
 *   the control).
 * - AUTHKEY hands out no key: code 0 and an empty BSTR, so the authentication stays refused. */
#include <ctype.h>
#include <math.h>
#include <pthread.h>
#include <time.h>
#include "../common/device.h"

#define NAME_SIZE 200
#define VALUE_SIZE 400
#define ERROR_SUCCESS 0
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_PIPE_NOT_CONNECTED 233

typedef struct { int WeightBlock, CmdType, CmdNum; char VarName[NAME_SIZE]; char VarValue[VALUE_SIZE]; int Checksum; } COMMAND_STRUCT;
typedef struct { int VarCounter; char VarName[NAME_SIZE]; char VarValue[VALUE_SIZE]; int Checksum; } RESPONSE_STRUCT;
typedef struct { int x, y; } POINT;

unsigned short crc16(unsigned short sum, const char *str, unsigned int len)
{
	while (len--) {
		sum ^= (unsigned char)*str++ << 8;
		for (int i = 0; i < 8; i++)
			sum = sum & 0x8000 ? (sum << 1) ^ 0x1021 : sum << 1;
	}
	return sum;
}

unsigned int crc_32(const unsigned char *input_str, int input_lenght)
{
	unsigned int crc = 0xFFFFFFFF;

	while (input_lenght-- > 0) {
		crc ^= *input_str++;
		for (int i = 0; i < 8; i++)
			crc = crc & 1 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
	}
	return ~crc;
}

/* Writes the EAN check digit after the first 12 digits (13-digit INDICOD weight codes), or after
 * all the digits of a shorter code; returns the digit. */
int CB_ChecksumIndicod(char *buffer)
{
	int n = strlen(buffer), sum = 0;

	if (n > 12)
		n = 12;
	for (int i = 0; i < n; i++) {
		if (!isdigit((unsigned char)buffer[i]))
			return -1;
		sum += (buffer[i] - '0') * ((n - i) % 2 ? 3 : 1);
	}
	buffer[n] = '0' + (10 - sum % 10) % 10;
	buffer[n + 1] = 0;
	return buffer[n] - '0';
}

unsigned int ColorDifferenceCalc(int foreColor, int backColor)
{
	unsigned int d = 0;

	for (int s = 0; s < 24; s += 8)
		d += abs(((foreColor >> s) & 0xFF) - ((backColor >> s) & 0xFF));
	return d;
}

int CheckLegalVisibility(void *handle, POINT basePoint, POINT objectPoint, int width, int height, int type)
{
	return 1;
}

int GetFileVersion(const char *filename, int *major, int *minor, int *build, int *revision)
{
	static const char key[] = "V\0S\0_\0V\0E\0R\0S\0I\0O\0N\0_\0I\0N\0F\0O\0\0";	/* L"VS_VERSION_INFO" */
	char path[1024], *data = NULL;
	unsigned int sig = 0xFEEF04BD, ms, ls;
	long size = 0, i;
	FILE *f;

	*major = *minor = *build = *revision = 0;
	ce_path(filename, path, sizeof path);
	if (!(f = fopen(path, "rb")))
		return 0;
	if (!fseek(f, 0, SEEK_END) && (size = ftell(f)) > 0 && (data = malloc(size)))
		size = !fseek(f, 0, SEEK_SET) ? (long)fread(data, 1, size, f) : 0;
	fclose(f);
	/* VS_VERSIONINFO: the key, padded to 4 bytes, then VS_FIXEDFILEINFO { signature, struct
	 * version, file version MS, file version LS, ... } */
	for (i = 0; data && i + 32 + 4 + 16 <= size; i++)
		if (!memcmp(data + i, key, 32) && !memcmp(data + ((i + 32 + 3) & ~3L), &sig, 4)) {
			memcpy(&ms, data + ((i + 32 + 3) & ~3L) + 8, 4);
			memcpy(&ls, data + ((i + 32 + 3) & ~3L) + 12, 4);
			*major = ms >> 16; *minor = ms & 0xFFFF; *build = ls >> 16; *revision = ls & 0xFFFF;
			break;
		}
	free(data);
	return *major || *minor || *build || *revision;
}

void *AUTHKEY(int *code)
{
	uint32_t *bstr = calloc(1, 6);	/* length prefix 0, then an empty UTF-16 string */

	*code = 0;
	return bstr + 1;
}

/* ---- scale queues ---- */

typedef struct { char key[NAME_SIZE + 2]; char value[VALUE_SIZE]; } entry;
typedef struct {
	double zero, tare, tare1, tare2;
	int autotare, preset, locked, secondary, sampling, nentries;
	entry entries[128];	/* "V:" written properties, "P:" parameters, "C:" checks, "K:" cell coefficients */
} scale;

static scale scales[5];	/* 'A'..'D', '@' */
static char records[256][512];
static int nrecords, lastid;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int CreateCommandQueue(char instance) { return 0x100 | (unsigned char)instance; }
int CreateResponseQueue(char instance) { return 0x200 | (unsigned char)instance; }

static const char *get_entry(scale *s, const char *kind, const char *key)
{
	for (int i = 0; i < s->nentries; i++)
		if (!strncmp(s->entries[i].key, kind, 2) && !strcmp(s->entries[i].key + 2, key))
			return s->entries[i].value;
	return NULL;
}

static void set_entry(scale *s, const char *kind, const char *key, const char *value)
{
	int i = 0;

	while (i < s->nentries && (strncmp(s->entries[i].key, kind, 2) || strcmp(s->entries[i].key + 2, key)))
		i++;
	if (i == 128)
		return;
	if (i == s->nentries)
		s->nentries++;
	snprintf(s->entries[i].key, sizeof s->entries[i].key, "%s%s", kind, key);
	snprintf(s->entries[i].value, VALUE_SIZE, "%s", value);
}

/* One reading of scale c from the state file and the scale's memory. */
typedef struct { char unit[8], main[8], sec[8], firmware[32], type[32], errors[64], sum[64]; int decimals, status, cells; double e, max, load, gross, net, f; } reading;

/* The size of a unit in kg (1 for an unknown unit). */
static double unit_kg(const char *unit)
{
	static const char *names[] = { "g", "t", "lb", "oz" };
	static const double kg[] = { 0.001, 1000, 0.45359237, 0.028349523125 };
	char u[8] = "";

	sscanf(unit, "%7s", u);
	for (int i = 0; i < 4; i++)
		if (!strcmp(u, names[i]))
			return kg[i];
	return 1;
}

static int read_scale(char c, scale *s, reading *r)
{
	char key[32], v[64];

#define STATE(name, def) (snprintf(key, sizeof key, "Scale%c." name, c), state_get(key, v, sizeof v, def))
	if (!*STATE("Load", ""))
		return 0;
	r->load = atof(v);
	snprintf(r->main, sizeof r->main, "%s", STATE("Unit", "kg"));
	snprintf(r->sec, sizeof r->sec, "%s", STATE("SecUnit", ""));
	snprintf(r->sum, sizeof r->sum, "%s", STATE("SumSetting", ""));
	r->decimals = atoi(STATE("Decimals", "2"));
	r->e = atof(STATE("Interval", "0.01"));
	r->max = atof(STATE("MaxLoad", "60"));
	snprintf(r->firmware, sizeof r->firmware, "%s", STATE("Firmware", "1.00"));
	snprintf(r->type, sizeof r->type, "%s", STATE("Type", "INTERNAL"));
	snprintf(r->errors, sizeof r->errors, "%s", STATE("Errors", ""));
	r->cells = atoi(STATE("Cells", "0"));
#undef STATE
	if (r->e <= 0)
		r->e = pow(10, -r->decimals);
	r->gross = round((r->load - s->zero) / r->e) * r->e;
	r->net = r->gross - s->tare - s->tare1 - s->tare2;
	state_get("Legal", v, sizeof v, "0");
	/* StatusWord16 bits: 0 sealed, 3 under, 4 tare set, 9 stable, 10 over, 12 min weight, 14 dynamic tare, 15 centre zero */
	r->status = (atoi(v) ? 1 : 0) | (r->gross < -20 * r->e ? 1 << 3 : 0)
		| (s->tare || s->tare1 || s->tare2 ? 1 << 4 : 0) | 1 << 9 | (r->gross > r->max + 9 * r->e ? 1 << 10 : 0)
		| (fabs(r->gross) < 20 * r->e ? 1 << 12 : 0) | (s->autotare ? 1 << 14 : 0) | (fabs(r->gross) < r->e / 4 ? 1 << 15 : 0);
	/* in the secondary unit the weights are shown converted; zero and tares are kept in the main unit */
	r->f = s->secondary && *r->sec ? unit_kg(r->main) / unit_kg(r->sec) : 1;
	snprintf(r->unit, sizeof r->unit, "%s", s->secondary && *r->sec ? r->sec : r->main);
	r->load *= r->f; r->gross *= r->f; r->net *= r->f; r->max *= r->f; r->e *= r->f;
	return 1;
}

static char *weight(char *out, double w, int decimals, const char *unit)
{
	sprintf(out, "%.*f %2s", decimals, w, unit);
	return out;
}

/* The answer of a read for one property name. */
static const char *read_value(scale *s, reading *r, const char *name, char *out)
{
	const char *written = get_entry(s, "V:", name);

	if (!strcmp(name, "GROSS")) return weight(out, r->gross, r->decimals, r->unit);
	if (!strcmp(name, "NET")) return weight(out, r->net, r->decimals, r->unit);
	if (!strcmp(name, "TARE")) return weight(out, s->tare * r->f, r->decimals, r->unit);
	if (!strcmp(name, "TARE P1")) return weight(out, s->tare1 * r->f, r->decimals, r->unit);
	if (!strcmp(name, "TARE P2")) return weight(out, s->tare2 * r->f, r->decimals, r->unit);
	if (!strcmp(name, "NOT ZEROED GROSS")) return weight(out, r->load, r->decimals, r->unit);
	if (!strcmp(name, "HIRES GROSS")) return weight(out, r->load - s->zero * r->f, r->decimals + 1, r->unit);
	if (!strcmp(name, "HIRES NET")) return weight(out, r->load - (s->zero + s->tare + s->tare1 + s->tare2) * r->f, r->decimals + 1, r->unit);
	if (!strcmp(name, "HIRES TARE")) return weight(out, s->tare * r->f, r->decimals + 1, r->unit);
	if (!strcmp(name, "FULLRES GROSS")) return weight(out, r->load - s->zero * r->f, 6, r->unit);
	if (!strcmp(name, "FULLRES NET")) return weight(out, r->load - (s->zero + s->tare + s->tare1 + s->tare2) * r->f, 6, r->unit);
	if (!strcmp(name, "FULLRES TARE")) return weight(out, s->tare * r->f, 6, r->unit);
	if (!strcmp(name, "STATUS WORD")) return sprintf(out, "%04X", r->status), out;
	if (written) return written;
	if (!strcmp(name, "MEASURE UNIT")) return r->unit;
	if (!strcmp(name, "MAIN MEASURE UNIT")) return r->main;
	if (!strcmp(name, "SEC MEASURE UNIT") && *r->sec) return r->sec;
	if (!strcmp(name, "SUMMED SCALES") && *r->sum) return r->sum;
	if (!strcmp(name, "MAX LOAD")) return weight(out, r->max, r->decimals, r->unit);
	if (!strcmp(name, "INTERVAL") || !strcmp(name, "MAIN INTERVAL")) return weight(out, r->e, r->decimals, r->unit);
	if (!strcmp(name, "DECIMAL FIG NO")) return sprintf(out, "%d", r->decimals), out;
	if (!strcmp(name, "FIRMWARE RELEASE")) return r->firmware;
	if (!strcmp(name, "CURRENT WR")) return "1";
	if (!strcmp(name, "SCALE TYPE")) return r->type;
	/* the tare functions the scale allows (bits: auto, preset, preset 1, preset 2), all of them */
	if (!strcmp(name, "TARE OPERATION")) return "F";
	if (!strcmp(name, "INTERNAL CONVERSION")) return sprintf(out, "%ld", lround(r->load * 1000)), out;
	if (!strcmp(name, "CELLS NO")) return sprintf(out, "%d", r->cells), out;
	if (!strcmp(name, "SCALE INPUT CONFIGURATION")) return r->cells > 1 ? "DIGITAL MULTI" : r->cells ? "DIGITAL SINGLE" : "ANALOGUE SINGLE";
	return "Not valid";
}

static int test_flag(scale *s, reading *r, const char *name)
{
	char v[16];

	if (!strcmp(name, "CENTER ZERO")) return r->status >> 15 & 1;
	if (!strcmp(name, "STAND STILL")) return 1;
	if (!strcmp(name, "OVERLOAD")) return r->status >> 10 & 1;
	if (!strcmp(name, "WEIGHT VALID")) return !(r->status & (1 << 10 | 1 << 3));
	if (!strcmp(name, "MINIMUM WEIGHT")) return r->status >> 12 & 1;
	if (!strcmp(name, "WEIGHT LOCKED")) return s->locked;
	if (!strcmp(name, "TARE PRESET") || !strcmp(name, "MAIN TARE PRESET")) return s->preset;
	if (!strcmp(name, "LEGAL USAGE")) return atoi(state_get("Legal", v, sizeof v, "0")) != 0;
	return !strcmp(name, "HIGH RES ENABLED") || !strcmp(name, "PRESET TARE ENABLED")
		|| !strcmp(name, "TARE P1 ENABLED") || !strcmp(name, "TARE P2 ENABLED") || !strcmp(name, "TARE MEMO");
}

static int execute(scale *s, reading *r, const char *name)
{
	if (!strcmp(name, "ZERO SET")) {
		if (fabs(r->load) > r->max * 0.02 + r->e)
			return 0;
		s->zero = r->load / r->f;
	} else if (!strcmp(name, "AUTOTARE SET")) {
		if (r->gross <= 0 || s->locked)
			return 0;
		s->tare = r->gross / r->f; s->autotare = 1; s->preset = 0;
	} else if (!strcmp(name, "TARE CLEAR")) {
		s->tare = s->tare1 = s->tare2 = 0; s->autotare = s->preset = 0;
	} else if (!strcmp(name, "WEIGHT LOCK") || !strcmp(name, "VALID WEIGHT LOCK")) {
		s->locked = 1;
	} else if (!strcmp(name, "WEIGHT UNLOCK")) {
		s->locked = 0;
	} else if (!strcmp(name, "CHANGE UNIT")) {
		if (!*r->sec)
			return 0;
		s->secondary = !s->secondary;
	} else if (!strcmp(name, "START CELL SAMPLING")) {
		s->sampling = 1;
	} else if (!strcmp(name, "START CONVERSION SAMPLING")) {
		s->sampling = 0;
	} else if (!strcmp(name, "FINISH CELLS CALIBRATION") || !strcmp(name, "FINISH CELL SUBSTITUTION")) {
		s->sampling = 3;
	} else if (!strcmp(name, "GET PARAM FROM CELLS") || !strcmp(name, "SET PARAM TO CELLS")) {
		/* each cell's coefficient ("K:" n) into its parameter COEFn, or back */
		char key[16], cell[12];

		for (int i = 1; i <= r->cells; i++) {
			sprintf(key, "COEF%d", i), sprintf(cell, "%d", i);
			if (*name == 'G')
				set_entry(s, "P:", key, get_entry(s, "K:", cell) ? get_entry(s, "K:", cell) : "1.00000");
			else
				set_entry(s, "K:", cell, get_entry(s, "P:", key) ? get_entry(s, "P:", key) : "0");
		}
	} else if (!strncmp(name, "RECORD ", 7)) {
		/* a calibration point keeps the internal counts (C.) and the calibration weight set for it (P.) */
		static const char *points[6][2] = { { "ZERO CAL", "ZERO" }, { "FULL SCALE CAL", "FS" }, { "INTERMEDIATE1 CAL", "INTC" },
			{ "INTERMEDIATE2 CAL", "INT2C" }, { "UNLOAD INT1 CAL", "INTS" }, { "UNLOAD INT2 CAL", "INT2S" } };
		const char *w = get_entry(s, "V:", "SET CALIBRATION WEIGHT");
		char key[16], counts[24];

		for (int i = 0; i < 6; i++)
			if (!strcmp(name + 7, points[i][0])) {
				sprintf(counts, "%ld", lround(r->load * 1000));
				set_entry(s, "P:", (sprintf(key, "C.%s", points[i][1]), key), counts);
				if (i)
					set_entry(s, "P:", (sprintf(key, "P.%s", points[i][1]), key), w ? w : "0");
			}
	}
	return 1;
}

/* Appends one name/value pair to a reply; 0 when it does not fit. */
static int add(RESPONSE_STRUCT *rsp, int *pn, int *pv, const char *name, const char *value)
{
	int ln = strlen(name) + 1, lv = strlen(value) + 1;

	if (*pn + ln > NAME_SIZE || *pv + lv > VALUE_SIZE)
		return 0;
	memcpy(rsp->VarName + *pn, name, ln);
	memcpy(rsp->VarValue + *pv, value, lv);
	*pn += ln; *pv += lv;
	rsp->VarCounter++;
	return 1;
}

/* The answers of a read of several values (display data, firmware and checksum, error codes,
 * digital cells): added to the reply, 1; 0 for a property of one value. */
static int read_list(scale *s, reading *r, const char *name, RESPONSE_STRUCT *rsp, int *pn, int *pv)
{
	char out[64], *p;
	int i, n = r->cells;

	if (!strcmp(name, "DISPLAY DATA")) {
		const char *tare[3] = { "", "", "" };
		char t[3][32];
		double v[3] = { s->tare * r->f, s->tare1 * r->f, s->tare2 * r->f };

		for (i = 0; i < 3; i++)
			if (v[i])
				tare[i] = (sprintf(t[i], "%.*f", r->decimals, v[i]), t[i]);
		sprintf(out, "%.*f", r->decimals, r->net);
		const char *values[13] = { out, r->unit, v[0] || v[1] || v[2] ? "NET" : "B", s->autotare ? "T" : s->preset ? "PT" : "NONE",
			tare[0], tare[1], tare[2], r->status >> 15 & 1 ? "TRUE" : "FALSE", r->status >> 12 & 1 ? "TRUE" : "FALSE", "TRUE", "W1",
			r->status >> 10 & 1 ? "TRUE" : "FALSE", r->status >> 3 & 1 ? "TRUE" : "FALSE" };
		for (i = 0; i < 13; i++)
			add(rsp, pn, pv, "", values[i]);
	} else if (!strcmp(name, "FIRMWARE RELEASE")) {
		add(rsp, pn, pv, name, r->firmware);
		sprintf(out, "%04X", crc16(0, r->firmware, strlen(r->firmware)));
		add(rsp, pn, pv, "", out);
	} else if (!strcmp(name, "SCALE DIAG")) {
		const char *written = get_entry(s, "V:", name);
		if (written || !*r->errors)
			return written && add(rsp, pn, pv, name, written);
		for (p = strtok(r->errors, ","); p; p = strtok(NULL, ","))
			add(rsp, pn, pv, "", p);
	} else if (!strncmp(name, "CELL ", 5) && strstr(name, " DIAG") && (i = atoi(name + 5)) >= 1 && i <= n) {
		char serial[16], number[12];
		sprintf(serial, "%06d", 100000 + i);
		sprintf(number, "%d", i);
		add(rsp, pn, pv, "firmware", r->firmware);
		add(rsp, pn, pv, "address no.", number);
		add(rsp, pn, pv, "serial no.", serial);
		add(rsp, pn, pv, "corner adj.", get_entry(s, "K:", number) ? get_entry(s, "K:", number) : "1.00000");
		add(rsp, pn, pv, "power supply", "12.0");
		add(rsp, pn, pv, "internal volt", "5.0");
		add(rsp, pn, pv, "cell temp.", "21.5");
		snprintf(out, sizeof out, "Scale%c.Cell%d.Status", 'A' + (int)(s - scales), i);
		add(rsp, pn, pv, "cell status", state_get(out, serial, sizeof serial, ""));
	} else if (!strcmp(name, "GET SAMPLING STATUS")) {
		const char *status[4] = { "NOACTIVE", "PROCESSING", "END_PROCESS", "COEFF OK" };
		add(rsp, pn, pv, "", status[s->sampling]);
		for (i = 0; s->sampling && i < n; i++) {
			if (s->sampling == 3)
				strcpy(out, "+1.00000");
			else
				sprintf(out, "A%ld", lround(r->load / n * 1000));
			add(rsp, pn, pv, "", out);
		}
		if (s->sampling == 1)
			s->sampling = 2;
	} else if (n && (!strcmp(name, "CELLS WEIGHT 2") || !strcmp(name, "CELLS INTERNAL COUNT") || !strcmp(name, "CELL STATUS"))) {
		for (i = 0; i < n; i++) {
			if (name[6] == 'W')
				sprintf(out, "%.*f", r->decimals, r->gross / n);
			else if (name[6] == 'I')
				sprintf(out, "%ld", lround(r->load / n * 1000));
			else
				strcpy(out, "00000000");
			add(rsp, pn, pv, "", out);
		}
	} else {
		return 0;
	}
	return 1;
}

/* One weight field of an alibi record, padded as the device writes it: a preset-tare mark ("PT" or
 * two spaces), the weight in 8 characters, the unit. */
static int field(char *rec, const char *mark, double w, const reading *r)
{
	return sprintf(rec, "%2s%8.*f %2s;", mark, r->decimals, w, r->unit);
}

/* EVDELIX alibi memory: "ID;Device;4 x (Scale;Gross;Net;Tare;Tare1;Tare2);Counter;yyyyMMddHHmmss;CRC;1;1;Status;" */
static void evdelix(const char *op, const char *v1, const char *v2, char *name, char *value)
{
	char sn[32];
	int i, n;

	strcpy(name, op);
	strcpy(value, "void");
	if (!strcmp(op, "EVDELIX NEW")) {
		char *rec = records[nrecords % 256];
		time_t now = time(NULL);
		int count = 0;

		n = sprintf(rec, "%d;%s;", lastid + 1, state_get("SerialNumber", sn, sizeof sn, "0"));
		for (i = 0; i < 4; i++) {
			char c = i < (int)strlen(v1) && v1[i] != ';' ? toupper((unsigned char)v1[i]) : 0;
			reading r;
			scale *s = c >= 'A' && c <= 'D' ? &scales[c - 'A'] : NULL;

			if (i == 0 && !c)
				c = 'A', s = &scales[0];
			if (s && read_scale(c, s, &r)) {
				double t[3] = { s->tare * r.f, s->tare1 * r.f, s->tare2 * r.f };

				n += sprintf(rec + n, "%c;", c);
				n += field(rec + n, "", r.gross, &r);
				n += field(rec + n, "", r.net, &r);
				for (int k = 0; k < 3; k++)	/* a tare that is not set is an empty field */
					n += t[k] ? field(rec + n, k || s->preset ? "PT" : "", t[k], &r) : sprintf(rec + n, ";");
				count++;
			} else if (c) {
				return;
			} else {
				n += sprintf(rec + n, ";;;;;;");
			}
		}
		n += sprintf(rec + n, "%d;", count);
		n += strftime(rec + n, 16, "%Y%m%d%H%M%S;", localtime(&now));
		sprintf(rec + n, "%04X;1;1;0;", crc16(0, rec, n));
		lastid++;
		nrecords++;
		snprintf(value, VALUE_SIZE, "%s", rec);
	} else if (!strcmp(op, "EVDELIX GET LAST")) {
		if (nrecords)
			snprintf(value, VALUE_SIZE, "%s", records[(nrecords - 1) % 256]);
	} else if (!strcmp(op, "EVDELIX SHOW EVDELIX")) {
		for (i = nrecords > 256 ? nrecords - 256 : 0; i < nrecords; i++)
			if (atoi(records[i % 256]) == atoi(v1) && atoi(v1))
				snprintf(value, VALUE_SIZE, "%s", records[i % 256]);
	} else if (!strcmp(op, "EVDELIX SHOW DATE") && !strcmp(v2, "0")) {
		char day[9] = "";	/* v1 is yyyy-MM-dd; the record time follows its 27th ';' as yyyyMMdd... */

		if (strlen(v1) >= 10)
			snprintf(day, sizeof day, "%.4s%.2s%.2s", v1, v1 + 5, v1 + 8);
		for (n = 0, i = nrecords > 256 ? nrecords - 256 : 0; i < nrecords; i++) {
			const char *p = records[i % 256];
			for (int k = 0; k < 27 && p; k++)
				p = strchr(p, ';') ? strchr(p, ';') + 1 : NULL;
			if (p && *day && !strncmp(p, day, 8) && n + 16 < VALUE_SIZE)
				n += sprintf(value + n, "%d;0;", atoi(records[i % 256]));
		}
		if (n)
			strcpy(name, "0;");
		else
			strcpy(value, "void");
	} else if (!strcmp(op, "EVDELIX DELETE")) {
		sprintf(value, "%d", 0);
	}
	if (!strcmp(value, "void"))
		strcpy(name, "void");
}

int RequestInfo(int hWriteQueue, int hReadQueue, COMMAND_STRUCT command, RESPONSE_STRUCT *response, int size, int WriteTimeout, int ReadTimeout)
{
	char c = hWriteQueue & 0xFF, out[64], key[64];
	scale *s = c == '@' ? &scales[4] : c >= 'A' && c <= 'D' ? &scales[c - 'A'] : NULL;
	const char *name = command.VarName, *value = command.VarValue;
	int pn = 0, pv = 0, ret = ERROR_SUCCESS;
	reading r;

	if (size < (int)sizeof(RESPONSE_STRUCT))
		return ERROR_INSUFFICIENT_BUFFER;
	memset(response, 0, sizeof *response);
	if (!s || hWriteQueue != (0x100 | (unsigned char)c) || hReadQueue != (0x200 | (unsigned char)c))
		return ERROR_PIPE_NOT_CONNECTED;
	command.VarName[NAME_SIZE - 1] = command.VarValue[VALUE_SIZE - 1] = 0;
	pthread_mutex_lock(&lock);
	if (c == '@' && command.CmdType == 7) {
		const char *v1 = name + strlen(name) + 1, *v2 = v1 + strlen(v1) + 1;
		evdelix(name, v1, v2 < command.VarName + NAME_SIZE ? v2 : "", response->VarName, response->VarValue);
		response->VarCounter = 1;
	} else if (c == '@' || !read_scale(c, s, &r)) {
		ret = ERROR_PIPE_NOT_CONNECTED;
	} else switch (command.CmdType) {
	case 0:	/* read: CmdNum names, NUL-separated */
		for (int i = 0; i < command.CmdNum && name < command.VarName + NAME_SIZE && *name; i++, name += strlen(name) + 1)
			if (!read_list(s, &r, name, response, &pn, &pv))
				add(response, &pn, &pv, name, read_value(s, &r, name, out));
		break;
	case 1:	/* write */
		if (!strcmp(name, "TARE") || !strcmp(name, "TARE P1") || !strcmp(name, "TARE P2")) {
			char *end;
			double t = strtod(value, &end) / r.f;
			if (end == value || t < 0 || s->locked) {
				add(response, &pn, &pv, name, "NOT VALID");
				break;
			}
			*(name[4] ? (name[6] == '1' ? &s->tare1 : &s->tare2) : &s->tare) = t;
			if (!name[4])
				s->autotare = 0, s->preset = t != 0;
		} else if (!strncmp(name, "ROUND VALUE", 11)) {	/* the scale answers the value (in its unit, else the current
			 * one) as a weight rounded to the division in the current unit (TO MAIN/SEC UNIT: that one, TO UNIT: the value's) */
			char u[8] = "";
			double v = 0;
			sscanf(value, "%lf %7s", &v, u);
			const char *from = *u ? u : r.unit, *to = !strcmp(name + 11, " TO UNIT") ? from : !strcmp(name + 11, " TO MAIN UNIT") ? r.main
				: !strcmp(name + 11, " TO SEC UNIT") && *r.sec ? r.sec : r.unit;
			double e = r.e / r.f * unit_kg(r.main) / unit_kg(to);
			add(response, &pn, &pv, name, weight(out, round(v * unit_kg(from) / unit_kg(to) / e) * e, r.decimals, to));
			break;
		} else {
			set_entry(s, "V:", name, value);
		}
		add(response, &pn, &pv, name, "OK");
		break;
	case 2:	/* execute */
		add(response, &pn, &pv, name, execute(s, &r, name) ? "TRUE" : "FALSE");
		break;
	case 3:	/* test a flag */
		add(response, &pn, &pv, name, test_flag(s, &r, name) ? "TRUE" : "FALSE");
		break;
	case 4:	/* get parameter: one not set here is the scale's ScaleX.<name> line (stored when it was added), else 0 */
		snprintf(key, sizeof key, "Scale%c.%.50s", c, name);
		add(response, &pn, &pv, name, get_entry(s, "P:", name) ? get_entry(s, "P:", name) : state_get(key, out, sizeof out, "0"));
		break;
	case 5:	/* set parameter */
		set_entry(s, "P:", name, value);
		add(response, &pn, &pv, name, "OK");
		break;
	case 6:	/* check */
		set_entry(s, "C:", name, value);
		add(response, &pn, &pv, name, "OK");
		break;
	default:
		add(response, &pn, &pv, name, "NOT VALID");
	}
	pthread_mutex_unlock(&lock);
	response->Checksum = crc16(0, response->VarValue, VALUE_SIZE);
	return ret;
}
