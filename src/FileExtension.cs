/*
 * Holds an icon, an extension string and a description as a plain settable record that the
 * constructor fills in.
 */
namespace ContextMenuTuner
{
    using System.Drawing;

    public class FileExtension
    {
        public Icon Icon { get; set; }
        public string Extension { get; set; }
        public string Description { get; set; }

        public FileExtension(Icon _icon, string _extension, string _description)
        {
            Icon = _icon;
            Extension = _extension;
            Description = _description;
        }
    }
}
