/*
 * Packs the top-level files of one folder into a zip at the highest compression level, and unpacks
 * a zip into a folder. Entries whose resolved path falls outside that folder are skipped. Both
 * methods stream data through a small reused buffer. CreateZipFile catches and prints any
 * exception, while UnZipFile lets errors reach its caller, such as ExtractAndInstall.
 */
using System;
 
using ICSharpCode.SharpZipLib.Zip;
using System.IO;

namespace Common
{
    public class UnZipManager
    {
        public static void CreateZipFile(string filesPath, string zipFilePath)  
        {  
            try  
            {

                // Only files directly inside filesPath are included; subfolders and their contents
                // are left out.
                string[] filenames = Directory.GetFiles(filesPath);   
                using (ZipOutputStream s = new ZipOutputStream(File.Create(zipFilePath)))  
                {  

                    // Level 9 is SharpZipLib's highest compression setting.
                    s.SetLevel(9);
                      
                    byte[] buffer = new byte[4096];   
                    foreach (string file in filenames)  
                    {  
                        ZipEntry entry = new ZipEntry(Path.GetFileName(file));  
                        // Each entry is stamped with the current time, not the source file's own
                        // time.
                        entry.DateTime = DateTime.Now;   
                          
                        s.PutNextEntry(entry);   
                        using (FileStream fs = File.OpenRead(file))  
                        {  
                            int sourceBytes;  
                            do  
                            {  
                                sourceBytes = fs.Read(buffer, 0, buffer.Length);  
                                // The last Read returns 0, so this writes nothing before the loop
                                // ends.
                                s.Write(buffer, 0, sourceBytes);  
                            } while (sourceBytes > 0);  
                        }  
                          
                    }  
                     
                    s.Finish();  
                    s.Close();  
                      
                }  
            }  
            catch (Exception ex)  
            {  
                // Errors go only to the console, and a partly written zip file may remain at
                // zipFilePath.
                Console.WriteLine("Exception during processing {0}", ex);
            }  
        }

        public static void UnZipFile(string zipFilePath, string createFile)
        {
            using (ZipInputStream s = new ZipInputStream(File.OpenRead(zipFilePath)))
            {
                ZipEntry theEntry;
                // The target folder is created first, so it exists even for an empty archive, and
                // its full path can serve as the containment base.
                Directory.CreateDirectory(createFile);
                string baseDir = Path.GetFullPath(createFile);
                // The prefix ends with a separator so a sibling folder does not pass the check,
                // for example "C:\out" must not accept "C:\outside\x.dll".
                string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    string entryPath = Path.GetFullPath(Path.Combine(baseDir, theEntry.Name));
                    if (!entryPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                    {
                        // An entry such as "..\x.dll" resolves outside the target folder and is
                        // skipped without notice.
                        continue;
                    }

                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    // Subfolders named in the entry are created before the file is written inside
                    // them.
                    if (directoryName.Length > 0)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                    }
                    // Entries that name only a folder have an empty file name and write no file.
                    if (fileName != string.Empty)
                    {
                        // File.Create overwrites a file of the same name left by an earlier
                        // extraction.
                        using (FileStream streamWriter = File.Create(entryPath))
                        {
                            int size = 2048;
                            byte[] data = new byte[2048];
                            while (true)
                            {
                                // Read returns data for the current entry only, and 0 at that
                                // entry's end, so each file gets exactly its own bytes.
                                size = s.Read(data, 0, data.Length);
                                if (size > 0)
                                {
                                    streamWriter.Write(data, 0, size);
                                }
                                else
                                {
                                    break;
                                }
                            }
                            
                        }

                        
                    }
                }
            }
        }
    }
}
