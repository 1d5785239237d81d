/*
 * Checks LibTools' file helpers against real temporary folders, and each test deletes its folder
 * at the end.
 */
using System;
using System.IO;
using LMObjectsFactoryCommon;
using Xunit;
using static LMObjectsFactoryCommon.Tests.Build;

namespace LMObjectsFactoryCommon.Tests
{
    public class LibToolsTests
    {
        [Fact]
        public void CopyDirReplacesDestinationThenEmptyFolderClearsIt()
        {
            var root = TempDir();
            var source = root + "source";
            var dest = root + "dest";
            Directory.CreateDirectory(source + "/images");
            File.WriteAllText(source + "/images/a.png", "a");
            Directory.CreateDirectory(dest);
            File.WriteAllText(dest + "/ancien.txt", "x");
            var tools = new LibTools();

            // copyDir is expected to replace the destination's content: the nested images folder
            // arrives and the old file is gone.
            tools.copyDir(source, dest);

            Assert.Equal("a", File.ReadAllText(dest + "/images/a.png"));
            Assert.False(File.Exists(dest + "/ancien.txt"));

            // EmptyFolder must keep the folder itself but leave no file or subfolder in it.
            tools.EmptyFolder(dest);
            Assert.Empty(Directory.GetFileSystemEntries(dest));
            Directory.Delete(root, true);
        }

        [Fact]
        public void Base64ToImgWritesImageAndRefusesBadType()
        {
            var path = TempDir();
            var tools = new LibTools();
            var octets = new byte[] { 137, 80, 78, 71 };

            // The result is the given name plus the data URI's subtype as extension, and the
            // decoded bytes are written under path unchanged.
            Assert.Equal("logo.png", tools.Base64ToImg("data:image/png;base64," + Convert.ToBase64String(octets), path, "logo"));
            Assert.Equal(octets, File.ReadAllBytes(path + "logo.png"));
            // A media type holding a path segment must be refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => tools.Base64ToImg("data:image/../png;base64,iVBO", path, "logo"));
            Directory.Delete(path, true);
        }
    }
}
