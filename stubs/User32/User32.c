/*
 * User32 stand-in (not part of the product): Windows' User32.dll, which Mono does not supply, reduced to the one
 * call the press-and-hold buttons make (026 PressHoldCheckBox, 049 TestJogForm, 061 BaseCtrlOperation).
 * GetAsyncKeyState answers from the X server's real state: VK_LBUTTON from XQueryPointer (button 1),
 * VK_SPACE from XQueryKeymap. Like Windows, the high bit 0x8000 is set while the key is down; any other key,
 * or no X display, answers 0. The build compiles it with gcc into bin/libUser32.so, which Mono loads for
 * DllImport("User32.dll") from the program's folder.
 */
#include <X11/Xlib.h>
#include <X11/keysym.h>

#define VK_LBUTTON 0x01
#define VK_SPACE   0x20

static Display *display;

short GetAsyncKeyState(int vKey)
{
    if (display == NULL && (display = XOpenDisplay(NULL)) == NULL)
        return 0;
    if (vKey == VK_LBUTTON) {
        Window root, child;
        int rootX, rootY, winX, winY;
        unsigned int mask = 0;
        XQueryPointer(display, DefaultRootWindow(display), &root, &child, &rootX, &rootY, &winX, &winY, &mask);
        return (mask & Button1Mask) ? (short)0x8000 : 0;
    }
    if (vKey == VK_SPACE) {
        char keys[32];
        KeyCode code = XKeysymToKeycode(display, XK_space);
        XQueryKeymap(display, keys);
        return (code != 0 && (keys[code / 8] & (1 << (code % 8)))) ? (short)0x8000 : 0;
    }
    return 0;
}
