/*
 * Stand-in for the few Windows user32.dll / shcore.dll calls the program makes, built here as
 * libuser32.so and libshcore.so (Mono looks for lib<name>.so for "<name>.dll"). Not Windows:
 * the pointer calls act on the X display through XTest, DPI awareness has nothing to change,
 * and there is no cursor image to hand back.
 */
#include <X11/Xlib.h>
#include <X11/extensions/XTest.h>

#define MOUSEEVENTF_LEFTDOWN 0x0002
#define MOUSEEVENTF_LEFTUP   0x0004

int SetProcessDPIAware(void) { return 1; }

int SetProcessDpiAwareness(int value) { (void)value; return 0; }

int SetCursorPos(int x, int y)
{
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return 0;
    XTestFakeMotionEvent(display, -1, x, y, CurrentTime);
    XCloseDisplay(display);
    return 1;
}

void mouse_event(int flags, int dx, int dy, int buttons, int extraInfo)
{
    (void)dx; (void)dy; (void)buttons; (void)extraInfo;
    Display *display = XOpenDisplay(NULL);
    if (!display)
        return;
    if (flags & MOUSEEVENTF_LEFTDOWN)
        XTestFakeButtonEvent(display, 1, True, CurrentTime);
    if (flags & MOUSEEVENTF_LEFTUP)
        XTestFakeButtonEvent(display, 1, False, CurrentTime);
    XCloseDisplay(display);
}

/* No cursor image can be handed out here, so the caller draws no cursor. */
int GetCursorInfo(void *info) { (void)info; return 0; }

int DrawIcon(void *hdc, int x, int y, void *icon) { (void)hdc; (void)x; (void)y; (void)icon; return 0; }
