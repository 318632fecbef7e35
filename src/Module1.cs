/*
 * Stand-in for the program's reader of hidden strings, called by AppSettings' constructor.
 * It decodes nothing: SERT returns the text as given.
 */
public static class Module1
{
    public static string SERT(string text, int key)
    {
        return text;
    }
}
