/* Stand-in for cfgmgr32.dll under Mono (built as libcfgmgr32.so beside the exe): no device node exists
   (CR_NO_SUCH_DEVNODE = 13) and no device install is pending (WAIT_OBJECT_0 = 0). */
#define CR_NO_SUCH_DEVNODE 13
unsigned CMP_WaitNoPendingInstallEvents(unsigned timeout) { return 0; }
int CM_Locate_DevNode(void **devinst, void *id, int flags) { if (devinst) *devinst = 0; return CR_NO_SUCH_DEVNODE; }
int CM_Get_Child(int *devinst, int parent, int flags) { return CR_NO_SUCH_DEVNODE; }
int CM_Get_Sibling(int *devinst, int previous, int flags) { return CR_NO_SUCH_DEVNODE; }
int CM_Get_Device_ID(int devinst, void *buf, int len, int flags) { return CR_NO_SUCH_DEVNODE; }
int CM_Get_DevNode_Status(unsigned *status, unsigned *problem, unsigned devinst, int flags) { return CR_NO_SUCH_DEVNODE; }
