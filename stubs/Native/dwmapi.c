/* Stand-in for the Windows desktop window manager library (dwmapi.dll) that the splash windows
   call. Under Mono on Linux there is no desktop composition: composition reads as off, so the
   windows take their plain path and never ask for the DWM frame. */
int DwmIsCompositionEnabled(int *enabled)
{
    *enabled = 0;
    return 0;
}

int DwmSetWindowAttribute(void *hwnd, int attribute, const void *value, int size)
{
    return 0;
}

int DwmExtendFrameIntoClientArea(void *hwnd, const void *margins)
{
    return 0;
}
