// Stand-in for Windows Explorer (not the real shell): the transfer list's "打开" starts "explorer.exe <folder>" to show
// the folder of a finished task. This prints the folder it is asked to open and the names of the files in it.
using System;
using System.IO;

namespace ExplorerStub
{
    public static class Program
    {
        static int Main(string[] args)
        {
            // an unquoted folder with spaces arrives in pieces
            string folder = string.Join(" ", args).Trim('"');
            Console.WriteLine(folder);
            if (!Directory.Exists(folder))
            {
                Console.WriteLine("no such folder");
                return 1;
            }
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                Console.WriteLine(Path.GetFileName(entry));
            }
            return 0;
        }
    }
}
