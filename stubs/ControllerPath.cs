// Stand-in for the controller's module runtime: maps the controller's paths (\NVRAM\x, NVRAM\x,
// backslashes) to files under the folder named by MODULE_ROOT (default: the current folder).
using System;
using System.IO;

namespace Crestron.Logos.SplusObjects
{
    public static class ControllerPath
    {
        public static string Root { get { return Environment.GetEnvironmentVariable("MODULE_ROOT") ?? Directory.GetCurrentDirectory(); } }
        public static string Map(string path)
        {
            return Path.Combine(Root, path.Replace('\\', '/').TrimStart('/'));
        }
    }
}
