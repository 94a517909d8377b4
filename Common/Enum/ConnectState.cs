/*
 * Device connection stages; the uppercase names alias lowercase members and share their values, so
 * both compare equal.
 */
using System;

namespace Common.Enum
{
    public enum ConnectState
    {
        disconnect, usbdebug, connecting, connected, installdriver, uploaddevice,
        NONE = disconnect, USBDEBUGING = usbdebug, CONNECTING = connecting, HASCONNECTED = connected,
        INSTALLDRIVER = installdriver, UPLOADUNKNOWNDEVICE = uploaddevice
    }
}
