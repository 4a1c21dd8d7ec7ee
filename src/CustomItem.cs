namespace ContextMenuTuner
{
    /// <summary>
    /// Holds what the custom item dialog gives for one user-defined verb.
    /// </summary>
    public class CustomItem
    {
        public struct CustomItemStruct
        {
            public string RegistryCommandName;
            public string Title;
            public string CommandLine;
            public string IconPath;
            public string Position;
            public bool NeverDefault;
            public bool Extended;
            public bool SeparatorBefore;
            public bool SeparatorAfter;
        }
    }
}
