/*
 * Stand-in for the Windows display API (user32.dll). It is not part of AutoFrequency: it replaces
 * the screen so that the launcher and the Settings window can run on Linux under Mono.
 *
 * Two adapters, the first one primary, each with one monitor; each display offers the modes below.
 * The current mode of each display lives in a small text file (one line "width height bits Hz" per
 * display), named by the environment variable AUTOFREQUENCY_DISPLAY_STATE, by default
 * /tmp/autofrequency-display.state, so that every process sees the same screen.
 * Built as libuser32.so; libUser32.so is a link to it (Mono probes both spellings).
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DISPLAYS 2
#define DM_BITSPERPEL 0x00040000
#define DM_PELSWIDTH 0x00080000
#define DM_PELSHEIGHT 0x00100000
#define DM_DISPLAYFREQUENCY 0x00400000
#define DISPLAY_DEVICE_ATTACHED_TO_DESKTOP 1
#define DISPLAY_DEVICE_PRIMARY_DEVICE 4

/* Laid out as AFDisplayClass's DEVMODE (CharSet.Ansi) and DISPLAY_DEVICE are marshalled. */
typedef struct {
	char dmDeviceName[32];
	short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
	int dmFields;
	short dmOrientation, dmPaperSize, dmPaperLength, dmPaperWidth, dmScale, dmCopies, dmDefaultSource,
		dmPrintQuality, dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
	char dmFormName[32];
	short dmUnusedPadding, dmBitsPerPel;
	int dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
} DEVMODE;

typedef struct {
	int cb;
	char DeviceName[32];
	char DeviceString[128];
	int StateFlags;
	char DeviceID[128];
	char DeviceKey[128];
} DISPLAY_DEVICE;

typedef struct { int width, height, bits, frequency; } MODE;

static const MODE modes[] = {
	{1920, 1080, 32, 24}, {1920, 1080, 32, 50}, {1920, 1080, 32, 60},
	{1280, 720, 32, 24}, {1280, 720, 32, 50}, {1280, 720, 32, 60},
};
#define MODES (int)(sizeof(modes) / sizeof(modes[0]))

static const char *state_path(void)
{
	const char *path = getenv("AUTOFREQUENCY_DISPLAY_STATE");
	return path && *path ? path : "/tmp/autofrequency-display.state";
}

/* Each display starts at 1920x1080, 32 bits, 60 Hz until a mode is set. */
static void read_state(MODE current[DISPLAYS])
{
	FILE *f = fopen(state_path(), "r");
	for (int i = 0; i < DISPLAYS; i++) {
		current[i] = modes[2];
		if (f && fscanf(f, "%d %d %d %d", &current[i].width, &current[i].height, &current[i].bits, &current[i].frequency) != 4)
			current[i] = modes[2];
	}
	if (f)
		fclose(f);
}

static int write_state(const MODE current[DISPLAYS])
{
	FILE *f = fopen(state_path(), "w");
	if (!f)
		return 0;
	for (int i = 0; i < DISPLAYS; i++)
		fprintf(f, "%d %d %d %d\n", current[i].width, current[i].height, current[i].bits, current[i].frequency);
	return fclose(f) == 0;
}

static void device_name(int display, char *out)
{
	snprintf(out, 32, "\\\\.\\DISPLAY%d", display + 1);
}

/* A null name is the primary display; an unknown name gives -1. */
static int display_index(const char *name)
{
	char known[32];
	if (!name)
		return 0;
	for (int i = 0; i < DISPLAYS; i++) {
		device_name(i, known);
		if (strcmp(name, known) == 0)
			return i;
	}
	return -1;
}

int EnumDisplayDevices(const char *device, int index, DISPLAY_DEVICE *out, int flags)
{
	int cb = out->cb;
	int display = display_index(device);
	(void)flags;
	if (device == NULL ? (index < 0 || index >= DISPLAYS) : (display < 0 || index != 0))
		return 0;
	memset(out, 0, sizeof(*out));
	out->cb = cb;
	if (device == NULL) {
		device_name(index, out->DeviceName);
		snprintf(out->DeviceString, sizeof(out->DeviceString), "Stand-in Display Adapter %d", index + 1);
		out->StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP | (index == 0 ? DISPLAY_DEVICE_PRIMARY_DEVICE : 0);
	} else {
		snprintf(out->DeviceName, sizeof(out->DeviceName), "%s\\Monitor0", device);
		snprintf(out->DeviceString, sizeof(out->DeviceString), "Stand-in Monitor %d", display + 1);
		out->StateFlags = DISPLAY_DEVICE_ATTACHED_TO_DESKTOP;
	}
	return 1;
}

int EnumDisplaySettings(const char *device, int mode, DEVMODE *out)
{
	MODE current[DISPLAYS];
	MODE chosen;
	int display = display_index(device);
	if (display < 0 || mode < -1 || mode >= MODES)
		return 0;
	read_state(current);
	chosen = mode == -1 ? current[display] : modes[mode];
	memset(out, 0, sizeof(*out));
	device_name(display, out->dmDeviceName);
	out->dmSize = sizeof(*out);
	out->dmFields = DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT | DM_DISPLAYFREQUENCY;
	out->dmBitsPerPel = chosen.bits;
	out->dmPelsWidth = chosen.width;
	out->dmPelsHeight = chosen.height;
	out->dmDisplayFrequency = chosen.frequency;
	return 1;
}

/* 0 is DISP_CHANGE_SUCCESSFUL; -2 is DISP_CHANGE_BADMODE, for a mode not in the display's list. */
long ChangeDisplaySettingsEx(const char *device, DEVMODE *mode, void *hwnd, unsigned flags, void *param)
{
	MODE current[DISPLAYS];
	int display = display_index(device);
	(void)hwnd; (void)flags; (void)param;
	if (display < 0 || mode == NULL)
		return -2;
	for (int i = 0; i < MODES; i++) {
		if (modes[i].width == mode->dmPelsWidth && modes[i].height == mode->dmPelsHeight &&
			modes[i].bits == mode->dmBitsPerPel && modes[i].frequency == mode->dmDisplayFrequency) {
			read_state(current);
			current[display] = modes[i];
			return write_state(current) ? 0 : -1;
		}
	}
	return -2;
}
