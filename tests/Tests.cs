using System;
using System.IO;
using System.Reflection;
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
        typeof(InterTemp).GetMethod("CleanUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new InterTemp(), new object[] { folder });
        Assert.Empty(folder.GetFileSystemInfos());
    }
}
