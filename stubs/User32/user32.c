/* Stand-in for user32.dll (native, called by src/BriteNo/FrameChannel.cs): written from that file's import.
   Mono's Windows Forms paints through X11 and keeps no window lock to hand on to, so the lock is granted
   and the window goes on painting while FrameChannel changes its layout. */
int LockWindowUpdate(void *hWndLock)
{
    (void)hWndLock;
    return 1;
}
