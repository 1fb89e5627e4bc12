/* Stand-in for PNGNative.dll, the terminal's libpng helper (stubs/native). GetImageInfo reads the
 * size and channel count from the PNG header. Decoding and drawing with it are a renderer's job:
 * DecodeImage answers "cannot decode" (1) and the Draw* calls draw nothing (plain stand-in); the
 * programs draw their images with System.Drawing instead. */
#include <string.h>

int GetImageInfo(const unsigned char *buf, int len, unsigned int *w, unsigned int *h, unsigned int *ch)
{
	static const unsigned char sig[8] = { 137, 'P', 'N', 'G', 13, 10, 26, 10 };
	static const unsigned int channels[7] = { 1, 0, 3, 4, 2, 0, 4 };	/* by colour type; palette expands to RGBA */

	if (len < 33 || memcmp(buf, sig, 8) || memcmp(buf + 12, "IHDR", 4) || buf[25] > 6 || !channels[buf[25]])
		return 1;
	*w = buf[16] << 24 | buf[17] << 16 | buf[18] << 8 | buf[19];
	*h = buf[20] << 24 | buf[21] << 16 | buf[22] << 8 | buf[23];
	*ch = channels[buf[25]];
	return 0;
}

int DecodeImage(const unsigned char *enc, int len, unsigned char *dec, unsigned int *w, unsigned int *h, unsigned int *stride, unsigned int *ch)
{
	return 1;
}

int DrawImage(void *hdc, int x, int y, int cx, int cy, void *img, int w, int h, int stride, int ch) { return 0; }
int DrawImageUnscaled(void *hdc, int x, int y, void *img, int w, int h, int stride, int ch) { return 0; }
int DrawImageWic(void *hdc, int x, int y, int cx, int cy, void *img, int w, int h, int stride, int ch) { return 0; }
int DrawImageUnscaledWic(void *hdc, int x, int y, void *img, int w, int h, int stride, int ch) { return 0; }
