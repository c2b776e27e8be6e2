/* STAND-IN for user32.dll, the Windows window manager API, which Mono on Linux lacks (its WinForms windows are X11
 * windows, not Win32 ones). Only the functions that the message boxes of 037_CZensaRo call to place themselves
 * over the active window (GetActiveWindow and GetWindowRect) and those 078's IpdTreeView calls to read and move its
 * scroll bars (GetScrollPos, SendMessage). No Win32 window exists here, so there is no active
 * window and no handle has a Win32 rectangle: the callers then place the box on the primary screen. */
#include <stdint.h>

typedef int BOOL;
typedef struct { int32_t left, top, right, bottom; } RECT;

/* The calling thread's active Win32 window: none. */
void *GetActiveWindow(void)
{
    return 0;
}

/* FALSE: the handle is no Win32 window; the rectangle is left as the caller set it. */
BOOL GetWindowRect(void *hWnd, RECT *rect)
{
    return 0;
}

/* The position of a Win32 scroll bar: none exists, so the control is unscrolled. */
int GetScrollPos(int hWnd, int nBar)
{
    return 0;
}

/* A message to a Win32 window: none exists, so nothing handles it. */
intptr_t SendMessage(void *hWnd, int32_t msg, int32_t wParam, int32_t lParam)
{
    return 0;
}
