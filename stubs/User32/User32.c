/* Stand-in for Windows' User32.dll: the two calls the main form makes to drag its borderless
   window (ReleaseCapture, then SendMessage WM_NCLBUTTONDOWN). Built as libUser32.so beside the
   exe, so the handlers run under Mono; it is no window manager and moves nothing. */
int ReleaseCapture(void)
{
    return 1;
}

int SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    (void)hWnd;
    (void)msg;
    (void)wParam;
    (void)lParam;
    return 0;
}
