// Stand-in for TYMobileDevice.exe, the product's background process, which is not part of this source: the main
// window starts it from the program's folder at every start. It does nothing and ends.
namespace TYMobileDeviceStub
{
    public static class Program
    {
        static void Main()
        {
        }
    }
}
