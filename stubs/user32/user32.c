/* Stand-in for the user32 functions GaldaNex calls (Windows only): Mono's own user32 mapping
 * has no FlashWindow. Built as libuser32.so beside GaldaNex.exe, it replaces that mapping: the
 * cue banner message does nothing, and a window flash is written to standard error. */
#include <stdio.h>

long SendMessageW(void *hwnd, unsigned int msg, long wparam, void *lparam) { return 0; }
long SendMessageA(void *hwnd, unsigned int msg, long wparam, void *lparam) { return 0; }
long SendMessage(void *hwnd, unsigned int msg, long wparam, void *lparam) { return 0; }

int FlashWindow(void *hwnd, int invert)
{
    fprintf(stderr, "user32: FlashWindow(%p)\n", hwnd);
    return 1;
}
