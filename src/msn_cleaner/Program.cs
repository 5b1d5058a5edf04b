using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Msn_Cleaner.Properties; 

namespace Msn_Cleaner
{
    class InterTemp
    {


        //This program will delete all the files and folders from the specified directory

        //For Normal Temporary Internet files
        public void DeleteCache()
        {
            DirectoryInfo directory = new DirectoryInfo(Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache));
            CleanUp(directory);
        }

        //This functions checks weather the Given directory is empty or not and then removes the directory recursively

        private void CleanUp(DirectoryInfo directory)
        {
            Console.WriteLine("Deleting files under " + directory.Name);

            FileInfo[] files = directory.GetFiles();
            foreach (FileInfo file in files)
            {
                try
                {
                    file.Delete();
                    Console.WriteLine(file.Name + " Deleted");
                }
                catch (Exception)
                {
                    //don't care if file can't be deleted
                }
            }

            DirectoryInfo[] subdirectories = directory.GetDirectories();
            foreach (DirectoryInfo subdirectory in subdirectories)
            {
              
                // A subfolder that cannot be listed is skipped whole, with no attempt to delete
                // it.
                try
                {
                    CleanUp(subdirectory);
                }
                catch (UnauthorizedAccessException)
                {
                    //don't care if folder can't be listed
                    continue;
                }
                // Only loose files are checked, so a folder that still holds subfolders gets here
                // too; a non-recursive Delete then throws IOException, which is ignored and leaves
                // the folder.
                if (subdirectory.GetFiles().Length == 0)
                {
                    try
                    {
                        subdirectory.Delete();
                    }
                    catch (IOException)
                    {
                        //don't care if folder can't be deleted
                    }
                }
            }
        }

        //For IE8 Temporary Internet Files

        public void DeleteIE8Cache()
        {
            // This clears the same InternetCache folder as DeleteCache.
            DeleteCache();
        }



       
    }
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {


        //The mutext object sys made to ensure  if there is any other instance running the the new instance won't open
            bool createdNew = false;
            // The name is shared by every process, so only the first instance gets createdNew true
            // and owns the mutex from the start.
            using (Mutex mutex = new Mutex(true, "MsnCleaner", out createdNew))
            {
                if (createdNew)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new mainwindow());

                    // This runs only after the main window closes, and frees the name for a new
                    // instance.
                    mutex.ReleaseMutex();
                }
                else
                {
                    MessageBox.Show("Msn virus Cleaner is already running.", "Brivevex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        
        }
    }
}

enum RecycleFlags : int
{
    SHERB_NOCONFIRMATION = 1,
    SHERB_NOPROGRESSUI = 1,
    SHERB_NOSOUND = 4,
}
