/* Stand-in for user32.dll under Mono (built as libuser32.so beside the exe): there are no Windows windows here,
   so the window-style, capture and message calls do nothing and report success or 0. */
int GetWindowLong(void *hwnd, int index) { return 0; }
int SetWindowLong(void *hwnd, int index, int value) { return 0; }
int ReleaseCapture(void) { return 1; }
int SendMessage(void *hwnd, int msg, int wparam, int lparam) { return 0; }
int PostMessage(void *hwnd, int msg, int wparam, int lparam) { return 1; }
short GetKeyState(int key) { return 0; }
