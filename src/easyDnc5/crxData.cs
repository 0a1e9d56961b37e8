// Stand-in for the program's hidden strings: it decodes nothing. Every id gives the same
// placeholder, never an empty string, because callers pass these strings to Replace.
namespace easyDnc5
{
    public static class crxData
    {
        private const string placeholder = "\u25A1";

        public static readonly string[] _U8crxData = filled(164);

        public static string GetString(int id)
        {
            return placeholder;
        }

        private static string[] filled(int count)
        {
            string[] strings = new string[count];
            for (int i = 0; i < count; i++)
            {
                strings[i] = placeholder;
            }
            return strings;
        }
    }
}
