/*
 * Holds a BackWorker, a download flag and an APK name so they can be passed together.
 */
using Communication;

namespace Common.Enum
{
    public class DownArguments
    {
        public BackWorker Worker = null;
        public bool NeedDown = false;
        public string ApkName;
    }
}
