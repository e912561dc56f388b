/*
 * Stand-in for the native MediaInfo.dll that MediaInfoLib/MediaInfo.cs calls. It is not part of
 * AutoFrequency: each entry point the program calls (New, Delete, Set, Open, Close, Get) hands the
 * call on to Debian's libmediainfo, turning Mono's BSTR strings (UTF-16 preceded by a 4-byte length
 * in bytes) into wchar_t text and back. Like the Windows library, it takes '\\' in a file name as
 * a folder separator. Built as libMediaInfo.so.
 */
#define UNICODE
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <wchar.h>
#include <MediaInfoDLL/MediaInfoDLL_Static.h>

static wchar_t *from_bstr(const uint16_t *text)
{
	uint32_t units = text ? ((const uint32_t *)text)[-1] / 2 : 0;
	wchar_t *out = malloc((units + 1) * sizeof(wchar_t));
	size_t n = 0;
	for (uint32_t i = 0; i < units; i++) {
		uint32_t c = text[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < units)
			c = 0x10000 + ((c - 0xD800) << 10) + (text[++i] - 0xDC00);
		out[n++] = (wchar_t)c;
	}
	out[n] = 0;
	return out;
}

/* Mono frees the returned BSTR itself. */
static uint16_t *to_bstr(const wchar_t *text)
{
	size_t length = text ? wcslen(text) : 0, n = 0;
	char *block = malloc(4 + length * 4 + 2);
	uint16_t *out = (uint16_t *)(block + 4);
	for (size_t i = 0; i < length; i++) {
		uint32_t c = (uint32_t)text[i];
		if (c >= 0x10000) {
			out[n++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
			out[n++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
		} else
			out[n++] = (uint16_t)c;
	}
	out[n] = 0;
	*(uint32_t *)block = (uint32_t)(n * 2);
	return out;
}

void *New(void)
{
	return MediaInfo_New();
}

void Delete(void *handle)
{
	MediaInfo_Delete(handle);
}

uint16_t *Set(void *handle, const uint16_t *option, const uint16_t *value)
{
	wchar_t *o = from_bstr(option), *v = from_bstr(value);
	uint16_t *result = to_bstr(MediaInfo_Option(handle, o, v));
	free(o);
	free(v);
	return result;
}

unsigned Open(void *handle, const uint16_t *file)
{
	wchar_t *f = from_bstr(file);
	for (wchar_t *c = f; *c; c++)
		if (*c == L'\\')
			*c = L'/';
	size_t opened = MediaInfo_Open(handle, f);
	free(f);
	return (unsigned)opened;
}

void Close(void *handle)
{
	MediaInfo_Close(handle);
}

uint16_t *Get(void *handle, int kind, int number, const uint16_t *parameter)
{
	wchar_t *p = from_bstr(parameter);
	uint16_t *result = to_bstr(MediaInfo_Get(handle, (MediaInfo_stream_C)kind, (size_t)number, p, MediaInfo_Info_Text, MediaInfo_Info_Name));
	free(p);
	return result;
}
