/* Stand-in for user32.dll off Windows: the one function that Mainform.StartUp calls.
 * Built to libuser32.so beside the exe, where Mono looks for "user32.dll". */
int SetForegroundWindow(void *hWnd)
{
    return hWnd != 0;
}
