/* Stand-in for setupapi.dll under Mono (built as libsetupapi.so beside the exe): there is no Windows device tree,
   so a device set holds no device, no property is found and no INF is copied into the driver store. */
#include <stdint.h>
void *SetupDiGetClassDevs(void *guid, void *enumerator, void *hwnd, int flags) { return (void *)(intptr_t)-1; }
int SetupDiDestroyDeviceInfoList(void *set) { return 1; }
int SetupDiEnumDeviceInfo(void *set, unsigned index, void *data) { return 0; }
int SetupDiGetDeviceInstanceId(void *set, void *data, void *buf, unsigned size, unsigned *required) { if (required) *required = 0; return 0; }
int SetupDiGetDeviceRegistryPropertyA(void *set, void *data, unsigned prop, unsigned *type, void *buf, unsigned size, unsigned *required) { if (required) *required = 0; return 0; }
int SetupDiGetDeviceRegistryProperty(void *set, void *data, unsigned prop, unsigned *type, void *buf, unsigned size, unsigned *required) { if (required) *required = 0; return 0; }
int SetupCopyOEMInf(void *src, void *media, int type, int style, void *dest, int size, int *required, void *component) { return 0; }
