/* Stand-in for newdev.dll under Mono (built as libnewdev.so beside the exe): no device matches, so no driver is
   updated. */
int UpdateDriverForPlugAndPlayDevices(void *hwnd, void *hardware_id, void *inf, int flags, int *reboot) { if (reboot) *reboot = 0; return 0; }
