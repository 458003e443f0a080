/* Stand-in for the Windows user32.dll (not part of the program), with the functions the program
 * declares or calls: FindWindow, SetWindowPos, SwitchToThisWindow, GetSystemMenu, EnableMenuItem,
 * RegisterHotKey, UnregisterHotKey, GetSystemMetrics, GetCursorInfo, CopyIcon, GetIconInfo,
 * ExitWindowsEx. There is no Windows desktop here, so they do nothing and answer as a desktop
 * without those windows, menus and hot keys would (no window found, calls on unknown windows
 * fail, the machine is not shut down). GetSystemMetrics answers the screen size of the X display
 * ($DISPLAY, through libX11 when it is present), else 0. */
#include "common.h"
#include <dlfcn.h>
#include <stdint.h>

EXPORT intptr_t FindWindowA(const char *className, const char *windowName) { (void)className; (void)windowName; return 0; }
EXPORT intptr_t FindWindow(const char *className, const char *windowName) { return FindWindowA(className, windowName); }
EXPORT intptr_t FindWindowW(const uint16_t *className, const uint16_t *windowName) { (void)className; (void)windowName; return 0; }

EXPORT int SetWindowPos(intptr_t hwnd, intptr_t after, int x, int y, int cx, int cy, unsigned flags)
{
    (void)hwnd; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags;
    return 0;
}

EXPORT void SwitchToThisWindow(intptr_t hwnd, int altTab) { (void)hwnd; (void)altTab; }

EXPORT intptr_t GetSystemMenu(intptr_t hwnd, int revert) { (void)hwnd; (void)revert; return 0; }

/* -1: the menu item does not exist */
EXPORT int EnableMenuItem(intptr_t menu, unsigned id, unsigned flags) { (void)menu; (void)id; (void)flags; return -1; }

EXPORT int RegisterHotKey(intptr_t hwnd, int id, unsigned modifiers, unsigned vk) { (void)hwnd; (void)id; (void)modifiers; (void)vk; return 0; }
EXPORT int UnregisterHotKey(intptr_t hwnd, int id) { (void)hwnd; (void)id; return 0; }

/* SM_CXSCREEN (0) and SM_CYSCREEN (1) from the X display; anything else 0. */
EXPORT int GetSystemMetrics(int index)
{
    typedef void *(*open_fn)(const char *);
    typedef int (*dim_fn)(void *, int);
    typedef int (*screen_fn)(void *);
    typedef int (*close_fn)(void *);
    void *x11, *display;
    int value = 0;
    if (index != 0 && index != 1) return 0;
    x11 = dlopen("libX11.so.6", RTLD_LAZY | RTLD_LOCAL);
    if (x11 == NULL) return 0;
    {
        open_fn xopen = (open_fn)dlsym(x11, "XOpenDisplay");
        dim_fn width = (dim_fn)dlsym(x11, "XDisplayWidth");
        dim_fn height = (dim_fn)dlsym(x11, "XDisplayHeight");
        screen_fn screen = (screen_fn)dlsym(x11, "XDefaultScreen");
        close_fn xclose = (close_fn)dlsym(x11, "XCloseDisplay");
        if (xopen && width && height && screen && xclose && (display = xopen(NULL)) != NULL) {
            value = index == 0 ? width(display, screen(display)) : height(display, screen(display));
            xclose(display);
        }
    }
    dlclose(x11);
    return value;
}

EXPORT int GetCursorInfo(void *info) { (void)info; return 0; }
EXPORT intptr_t CopyIcon(intptr_t icon) { (void)icon; return 0; }
EXPORT int GetIconInfo(intptr_t icon, void *info) { (void)icon; (void)info; return 0; }

/* The machine is not shut down or logged off from here. */
EXPORT int ExitWindowsEx(unsigned flags, unsigned reason) { (void)flags; (void)reason; return 0; }
