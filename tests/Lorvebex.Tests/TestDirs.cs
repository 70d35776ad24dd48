/*
 * Gives each test its own empty folder under the temp path, named by a new GUID, so their files
 * never collide.
 */
using System;
using System.IO;

namespace Lorvebex.Tests
{
    static class TestDirs
    {
        public static string NewTemp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lorvebex-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
