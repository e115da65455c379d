using System;
using System.IO;

namespace Amazon_Bulk_Phones_Validator.Tests
{
    /// <summary>
    /// Keeps a file the program writes as the test found it: removed at the start, put back at the end.
    /// </summary>
    sealed class FileGuard : IDisposable
    {
        private readonly string path;
        private readonly byte[] saved;

        public FileGuard(string path)
        {
            this.path = path;
            if (File.Exists(path))
            {
                saved = File.ReadAllBytes(path);
                File.Delete(path);
            }
        }

        public void Dispose()
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            if (saved != null)
            {
                File.WriteAllBytes(path, saved);
            }
        }
    }
}
