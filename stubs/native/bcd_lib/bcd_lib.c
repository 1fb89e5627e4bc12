/* Stand-in for bcd_lib.dll, the terminal's weight conversion library (stubs/native), called by
 * ManagedFramework's MathStr. Units are MathStr's two-character units ("kg", " g", " t", "lb",
 * "oz", "TN" = short ton), matched without their padding.
 * - converti_peso_double(&val, val_um, new_um): val from unit val_um into unit new_um.
 * - converti_peso_str(val_con_um, arrot_con_um): the weight "12.5 kg" is converted into the unit
 *   of the rounding step "5  g", rounded to a multiple of that step and written back in place
 *   with the step's decimals and unit ("12500  g"); returns 0 when either text is not a weight. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static double grams(const char *um)
{
	static const char *units[] = { "kg", "g", "t", "lb", "oz", "TN" };
	static const double factors[] = { 1000, 1, 1e6, 453.59237, 28.349523125, 907184.74 };

	while (*um == ' ')
		um++;
	for (int i = 0; i < 6; i++)
		if (!strcmp(um, units[i]))
			return factors[i];
	return 0;
}

void converti_peso_double(double *val, const char *val_um, const char *new_um)
{
	double from = grams(val_um), to = grams(new_um);

	if (from && to)
		*val = *val * from / to;
}

/* Splits "12,5 kg" into 12.5, the unit, the decimal count and separator; 0 if not a weight. */
static int parse(const char *text, double *value, char *um, int *decimals, char *sep)
{
	char num[32], *dot;
	int n = 0;

	while (*text == ' ')
		text++;
	while (n < 31 && text[n] && text[n] != ' ')
		num[n] = text[n], n++;
	num[n] = 0;
	snprintf(um, 4, "%s", text + n + (text[n] == ' '));
	if ((dot = strpbrk(num, ".,"))) {
		*sep = *dot;
		*dot = '.';
		*decimals = strlen(dot + 1);
	}
	*value = strtod(num, &dot);
	return n && !*dot && grams(um);
}

int converti_peso_str(char *val_con_um, const char *arrot_con_um)
{
	double value, step, result;
	char um[4], step_um[4], sep = '.', step_sep = '.', text[32];
	int decimals = 0, step_decimals = 0;

	if (!parse(val_con_um, &value, um, &decimals, &sep) || !parse(arrot_con_um, &step, step_um, &step_decimals, &step_sep) || step <= 0)
		return 0;
	result = round(value * grams(um) / grams(step_um) / step) * step;
	snprintf(text, sizeof text, "%.*f %2s", step_decimals, result, step_um);
	if (strlen(text) > 19)
		return 0;
	for (char *p = text; *p; p++)
		if (*p == '.')
			*p = decimals ? sep : step_sep;
	strcpy(val_con_um, text);
	return 1;
}
