/*
 * Stand-in for the Windows window manager's user32.dll, which does not exist under Mono.
 * It is not rebuilt: each function prints its call to stderr, answers as if no window
 * matched (FindWindow returns 0) and as if every other call succeeded (nonzero).
 * stubs/setup.sh installs it as /usr/lib/libuser32.dll.so and /usr/lib/libUser32.dll.so.
 */
#include <stdint.h>
#include <stdio.h>

intptr_t FindWindow(const char *sClassName, const char *sAppName)
{
    fprintf(stderr, "user32: FindWindow(%s, %s)\n",
            sClassName ? sClassName : "NULL", sAppName ? sAppName : "NULL");
    return 0;
}

intptr_t PostMessage(int hWnd, unsigned int msg, int wParam, int lParam)
{
    fprintf(stderr, "user32: PostMessage(%d, 0x%x, 0x%x, %d)\n", hWnd, msg, wParam, lParam);
    return 1;
}

int ShowWindow(intptr_t handle, int nCmdShow)
{
    fprintf(stderr, "user32: ShowWindow(%ld, %d)\n", (long)handle, nCmdShow);
    return 1;
}

int SetForegroundWindow(intptr_t hwnd)
{
    fprintf(stderr, "user32: SetForegroundWindow(%ld)\n", (long)hwnd);
    return 1;
}
