/*
 * Callback delegate signatures for messages, progress counts, closing HTTP requests and device
 * connection events.
 */
using Entity;

namespace Common
{
    public delegate void CloseHttpRequest();

    public delegate void SetMsg(string msg);


    public delegate void SetProcessValue(float actionCount, float nowAction, float appCount, float nowApp);


    public delegate void ConnectionPhone(object sender, DeviceEx device);
}
