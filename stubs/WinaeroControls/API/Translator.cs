// Stand-in for the control library's translator: no translations ship, so every message is its
// default text.
namespace WinaeroControls.API
{
    public static class Translator
    {
        public static string TranslateMessage(string id, string defaultText)
        {
            return defaultText;
        }
    }
}
