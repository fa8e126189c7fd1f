/*
 * Stand-in for the Windows desktop calls that Functions.GetColorAt makes (user32.dll:
 * GetDesktopWindow, GetWindowDC, ReleaseDC; gdi32.dll: GetPixel), for Mono off Windows.
 * The desktop window is the X display's root window, its DC is that window itself, and
 * GetPixel reads one pixel of the screen with Xlib.
 */
#include <stdint.h>
#include <X11/Xlib.h>
#include <X11/Xutil.h>

static Display *display;

void *GetDesktopWindow(void)
{
    if (display == NULL)
        display = XOpenDisplay(NULL);
    if (display == NULL)
        return NULL;
    return (void *)DefaultRootWindow(display);
}

void *GetWindowDC(void *window)
{
    return window;
}

int ReleaseDC(void *window, void *dc)
{
    return dc != NULL;
}

/* Returns a COLORREF, 0x00BBGGRR, or 0xFFFFFFFF (CLR_INVALID) for a point off the screen. */
uint32_t GetPixel(void *dc, int x, int y)
{
    XWindowAttributes attributes;
    XImage *image;
    XColor color;

    if (display == NULL || dc == NULL)
        return 0xFFFFFFFF;
    XGetWindowAttributes(display, (Window)dc, &attributes);
    if (x < 0 || y < 0 || x >= attributes.width || y >= attributes.height)
        return 0xFFFFFFFF;
    image = XGetImage(display, (Window)dc, x, y, 1, 1, AllPlanes, ZPixmap);
    if (image == NULL)
        return 0xFFFFFFFF;
    color.pixel = XGetPixel(image, 0, 0);
    XDestroyImage(image);
    XQueryColor(display, attributes.colormap, &color);
    return (uint32_t)(color.red >> 8) | (uint32_t)(color.green >> 8) << 8 | (uint32_t)(color.blue >> 8) << 16;
}
