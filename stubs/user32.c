/* Stand-in for Windows' user32.dll on Linux: GetAsyncKeyState alone, reading which keys are down
   on the X server (XQueryKeymap, libX11). Built as libuser32.so beside the program. */
#include <X11/Xlib.h>
#include <X11/keysym.h>

static Display *display;

static int down(const char *keys, KeySym sym)
{
    KeyCode code = XKeysymToKeycode(display, sym);
    return code != 0 && (keys[code / 8] & (1 << (code % 8))) != 0;
}

/* vKey: 0x10 Shift, 0x11 Ctrl, 0x12 Alt, 'A'..'Z' a letter. The high bit is set while the key is down. */
short GetAsyncKeyState(int vKey)
{
    char keys[32];
    KeySym left, right;
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    switch (vKey) {
    case 0x10: left = XK_Shift_L; right = XK_Shift_R; break;
    case 0x11: left = XK_Control_L; right = XK_Control_R; break;
    case 0x12: left = XK_Alt_L; right = XK_Alt_R; break;
    default:
        if (vKey < 'A' || vKey > 'Z')
            return 0;
        left = right = XK_a + (vKey - 'A');
    }
    XQueryKeymap(display, keys);
    return down(keys, left) || down(keys, right) ? (short)0x8000 : 0;
}
