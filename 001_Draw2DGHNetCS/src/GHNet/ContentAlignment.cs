namespace GHNet.Xna.Graphics
{
    /// <summary>
    /// Where a text lies in its bounds.
    /// </summary>
    public enum ContentAlignment
    {
        TopLeft,
        MiddleCenter
    }
}
