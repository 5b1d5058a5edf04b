/*
 * Two xUnit tests run the cleaner against throwaway temporary folders. One calls InterTemp's
 * private CleanUp through reflection. The other points XDG_DATA_HOME at a fake trash and presses
 * the Recycle Bin button on a shown window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Msn_Cleaner;
using Xunit;

public class Tests
{
    [Fact]
    public void CleanUpEmptiesTheFolder()
    {
        DirectoryInfo folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
        Directory.CreateDirectory(Path.Combine(folder.FullName, "a", "b"));
        File.WriteAllText(Path.Combine(folder.FullName, "top.txt"), "x");
        File.WriteAllText(Path.Combine(folder.FullName, "a", "b", "nested.txt"), "x");
        // chmod 0 makes the "locked" directory unreadable, so the assertion below skips that entry
        // and checks that everything else is still removed.
        System.Diagnostics.Process.Start("chmod", "0 " + Directory.CreateDirectory(Path.Combine(folder.FullName, "locked")).FullName).WaitForExit();
        typeof(InterTemp).GetMethod("CleanUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new InterTemp(), new object[] { folder });
        Assert.Empty(folder.GetFileSystemInfos().Where(entry => entry.Name != "locked"));
    }

    [Fact]
    public void RecycleBinButtonEmptiesTheTrash()
    {
        string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        // These follow the freedesktop trash layout, with item data under files and metadata under
        // info, so the test requires both to end up empty.
        string files = Path.Combine(data, "Trash", "files"), info = Path.Combine(data, "Trash", "info");
        Directory.CreateDirectory(files);
        Directory.CreateDirectory(info);
        File.WriteAllText(Path.Combine(files, "file"), "x");
        File.WriteAllText(Path.Combine(info, "file.trashinfo"), "x");
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        using (mainwindow window = new mainwindow())
        {
            // Show creates the window and its handle before the click is simulated.
            window.Show();
            window.Controls.OfType<Button>().First(button => button.Text == "Recycle Bin").PerformClick();
        }
        Assert.Empty(Directory.GetFileSystemEntries(files));
        Assert.Empty(Directory.GetFileSystemEntries(info));
    }
}
