/* Stand-in for kernel32.dll under Mono (built as libkernel32.so beside the exe), for the driver installer's two calls:
   no Windows error is pending, and a full path name is the name as given. */
#include <string.h>
int GetLastError(void) { return 0; }
unsigned GetFullPathName(const char *name, int size, char *buffer, char *filePart)
{
    unsigned length = (unsigned)strlen(name);
    if (length + 1 > (unsigned)size) return length + 1;
    memcpy(buffer, name, length + 1);
    return length;
}
