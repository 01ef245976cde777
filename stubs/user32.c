/* Stand-in for Windows' user32.dll: MoveWindow prints what it is asked. */
#include <stdio.h>

void *GetForegroundWindow(void)
{
    return 0;
}

int MoveWindow(void *window, int x, int y, int width, int height, int repaint)
{
    return dprintf(1, "window moved to %d,%d at %dx%d\n", x, y, width, height);
}
