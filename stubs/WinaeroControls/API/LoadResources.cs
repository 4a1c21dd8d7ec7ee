// Stand-in for the control library's resource loader. Windows' DLLs and their resources are not on
// this machine: WindowsStrings stands for their string tables, and a DLL that is missing here gives
// a blank placeholder icon.
namespace WinaeroControls.API
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    public static class LoadResources
    {
        /// <summary>
        /// Windows' string resources that the program and the sample registry in stubs/registry
        /// use, keyed by "file,id" with the id's sign dropped.
        /// </summary>
        private static readonly Dictionary<string, string> WindowsStrings = new Dictionary<string, string>
        {
            { "shell32.dll,34193", "All Files" },
            { "shell32.dll,34817", "Folders" },
            { "shell32.dll,34625", "Desktop" },
            { "shell32.dll,31246", "Copy" },
            { "notepad.exe,469", "Text Document" },
        };

        /// <summary>
        /// Resolves an indirect string "@file,id" or "@file,-id"; any other text, and a reference
        /// that is not in the table, comes back unchanged.
        /// </summary>
        public static string ExtractString(this string text)
        {
            int comma = text.LastIndexOf(',');
            int id;
            if (!text.StartsWith("@") || comma < 0 || !int.TryParse(text.Substring(comma + 1).Trim(), out id))
            {
                return text;
            }

            string file = text.Substring(1, comma - 1).Trim();
            file = file.Substring(file.LastIndexOfAny(new[] { '\\', '/' }) + 1).ToLowerInvariant();
            string found;
            return WindowsStrings.TryGetValue(file + "," + Math.Abs(id), out found) ? found : text;
        }

        /// <summary>
        /// Gives the icon that "file,index" names (a leading @, quotes and environment variables
        /// allowed): an .ico file is read, another existing file gives its associated icon, a
        /// Windows DLL that is missing here gives a blank placeholder and any other missing file
        /// gives null.
        /// </summary>
        public static Icon ExtractIcon(this string iconPath, bool largeIcon)
        {
            string file = Environment.ExpandEnvironmentVariables(iconPath.Trim().TrimStart('@'));
            int comma = file.LastIndexOf(',');
            if (comma >= 0 && int.TryParse(file.Substring(comma + 1).Trim(), out _))
            {
                file = file.Substring(0, comma);
            }
            file = file.Trim().Trim('"');
            int size = largeIcon ? 32 : 16;

            if (File.Exists(file))
            {
                return file.EndsWith(".ico", StringComparison.OrdinalIgnoreCase)
                    ? new Icon(file, size, size)
                    : Icon.ExtractAssociatedIcon(file);
            }
            if (file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
            {
                return Icon.FromHandle(new Bitmap(size, size).GetHicon());
            }
            return null;
        }
    }
}
