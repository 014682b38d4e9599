namespace RecordIt.Properties
{
    /// <summary>
    /// Values that AppData.highlight and AppData.showCursor take from a request link
    /// (highlight 0 and cursor 0 mean none).
    /// </summary>
    internal static class Settings1
    {
        internal static class Highlight
        {
            public const int Click = 1;
            public const int ClickCursor = 2;
        }

        internal static class CursorState
        {
            public const int Show = 1;
        }
    }
}
