/* Stand-in for the Windows user32.dll calls that Webradio2 makes (Mono has no user32): built as
 * libuser32.so beside the exe, where Mono finds it for "user32.dll". The system menu calls do
 * nothing; FindWindowEx knows one window, the Messenger stand-in, and SendMessage prints the
 * text that a WM_COPYDATA carries to it on standard error. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define WM_COPYDATA 0x004A
#define MESSENGER ((void *)0x547)

typedef struct { uintptr_t dwData; uint32_t cbData; void *lpData; } COPYDATASTRUCT;

void *GetSystemMenu(void *hWnd, int bRevert) { return (void *)1; }

int EnableMenuItem(void *hMenu, int uIDEnableItem, int uEnable) { return 0; }

void *FindWindowEx(void *parent, void *after, const char *className, const char *windowName)
{
    return className && strcmp(className, "MsnMsgrUIManager") == 0 && after == NULL ? MESSENGER : NULL;
}

intptr_t SendMessage(void *hWnd, unsigned int msg, intptr_t wParam, COPYDATASTRUCT *data)
{
    if (hWnd != MESSENGER || msg != WM_COPYDATA || data == NULL) return 0;
    /* lpData is UTF-16; the characters the program sends are written out as UTF-8. */
    const uint16_t *text = data->lpData;
    fputs("messenger: ", stderr);
    for (uint32_t i = 0; i < data->cbData / 2 && text[i]; i++) {
        uint16_t c = text[i];
        if (c < 0x80) fputc(c, stderr);
        else if (c < 0x800) { fputc(0xC0 | (c >> 6), stderr); fputc(0x80 | (c & 0x3F), stderr); }
        else { fputc(0xE0 | (c >> 12), stderr); fputc(0x80 | ((c >> 6) & 0x3F), stderr); fputc(0x80 | (c & 0x3F), stderr); }
    }
    fputc('\n', stderr);
    fflush(stderr);
    return 1;
}
