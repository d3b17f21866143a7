// Stand-in for XNA 3.1's Graphics.Color; it hands on to MonoGame's Color by an implicit conversion.
namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// An RGBA colour, under its XNA 3.1 name.
    /// </summary>
    public struct Color
    {
        Framework.Color m_Value;

        public Color(int r, int g, int b, int a)
        {
            m_Value = new Framework.Color(r, g, b, a);
        }

        public byte A => m_Value.A;

        public static Color Yellow => new Color(255, 255, 0, 255);
        public static Color White => new Color(255, 255, 255, 255);
        public static Color CornflowerBlue => new Color(100, 149, 237, 255);
        public static Color TransparentWhite => new Color(255, 255, 255, 0);

        public static implicit operator Framework.Color(Color color) => color.m_Value;
    }
}
