// Stand-in for the IXVONO utility library's single-instance guard. Mono's named Mutex and
// FileShare don't reach across processes, so a lock on a file in the temp folder stands for it.
using System.IO;
using System.Reflection;

namespace IXVONO.IS.UTIL
{
    public class PreventInstance
    {
        /// <summary>
        /// Kept open, and so locked, as long as this object lives.
        /// </summary>
        private readonly FileStream lockFile;

        /// <summary>
        /// Throws IOException while another process of this program holds the guard.
        /// </summary>
        public PreventInstance()
        {
            string path = Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly().GetName().Name + ".lock");
            lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            try
            {
                lockFile.Lock(0, 1);
            }
            catch
            {
                lockFile.Dispose();
                throw;
            }
        }
    }
}
