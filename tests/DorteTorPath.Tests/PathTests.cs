/*
 * Checks that EnvironmentInfo's folder map points at the device folders laid out for the tests.
 * Also checks which disks StorageDevice lists.
 */
using System.IO;
using DorteTor.Path;
using Xunit;

public class PathTests
{
    [Fact]
    public void FolderMapReachesTheLaidOutDevice()
    {
        var env = EnvironmentInfo.Instance;
        Assert.True(File.Exists(env.MFFolder + "DorteTor.Path.dll"));
        Assert.True(Directory.Exists(env.PublicFolder));
        Assert.EndsWith(@"NativeFramework\Framework.exe", env.NativeFrameworkFullPath);
    }

    [Fact]
    public void DeviceListHasExternFirstAndOnlyPresentDisks()
    {
        // HARD_DISK2 exists only during this test and is removed again in finally, whatever the
        // asserts do.
        Directory.CreateDirectory(StorageDevice.HARD_DISK2);
        try
        {
            var list = StorageDevice.GetDeviceList();
            Assert.Equal(EnvironmentInfo.Instance.ExternFolder, list[0]);
            Assert.Contains(StorageDevice.HARD_DISK2, list);
            Assert.DoesNotContain(StorageDevice.HARD_DISK3, list);
            // Passing false leaves the Extern folder out of the list.
            Assert.DoesNotContain(EnvironmentInfo.Instance.ExternFolder, StorageDevice.GetDeviceList(false));
        }
        finally { Directory.Delete(StorageDevice.HARD_DISK2); }
    }
}
