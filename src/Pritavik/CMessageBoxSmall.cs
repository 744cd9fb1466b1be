namespace Pritavik
{
    public static class CMessageBoxSmall
    {
        public static void ShowBox(string text, int seconds, int x, int y)
        {
        }
    }
}
