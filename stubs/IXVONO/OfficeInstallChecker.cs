// Stand-in for the IXVONO utility library's Office check. It reads PowerPoint's registration
// from the registry; under Mono the registry is kept in files at MONO_REGISTRY_PATH, and
// stubs/registry registers PowerPoint 16 there.
using Microsoft.Win32;

namespace IXVONO.IS.UTIL
{
    public static class OfficeInstallChecker
    {
        public enum Microsoft
        {
            OFFICE_POWERPOINT
        }

        /// <summary>
        /// The installed version ("PowerPoint.Application.16" gives 16), -1 when not installed.
        /// </summary>
        public static int IsInstalled(Microsoft product)
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("PowerPoint.Application\\CurVer"))
            {
                string curVer = key == null ? null : key.GetValue("") as string;
                return curVer == null ? -1 : int.Parse(curVer.Substring(curVer.LastIndexOf('.') + 1));
            }
        }
    }
}
