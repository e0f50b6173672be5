/*
 * Stand-in for dwmapi.dll, the Windows desktop window manager, which Mono does not have.
 * ShortcutDialog and ShortcutViewDialog call DwmSetWindowAttribute to darken the title bar;
 * here the call is accepted and changes nothing. The build compiles this file into
 * libdwmapi.so beside the program, the name under which Mono looks for dwmapi.dll.
 */
int DwmSetWindowAttribute(void *hwnd, unsigned int attribute, const void *value, unsigned int size)
{
    return 0; /* S_OK */
}
