namespace Internal
{
    /// <summary>
    /// Fits a button's background to its label.
    /// </summary>
    public static class LabelSizeListener
    {
        /// <summary>
        /// Sizes back to the label's text, estimated at half the font size a character, plus the
        /// padding on each side.
        /// </summary>
        public static void SetButtonSize(UISprite back, UILabel label, int paddingX, int paddingY)
        {
            back.width = label.text.Length * label.fontSize / 2 + 2 * paddingX;
            back.height = label.fontSize + 2 * paddingY;
        }
    }
}
