using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using GHNet.Xna.Graphics;
using Color = Microsoft.Xna.Framework.Graphics.Color;

namespace GHNet.Xna.UI
{
    /// <summary>
    /// How a Drawable2D draws its background texture.
    /// </summary>
    public enum MultiTextureMode
    {
        None,
        Shadow
    }

    /// <summary>
    /// Holds the font that every Drawable2D draws its text with.
    /// </summary>
    public static class Drawable2DRoot
    {
        internal static SpriteFont Font { get; private set; }

        public static void SetFont(SpriteFont font) => Font = font;
    }

    /// <summary>
    /// A rectangle drawn with a back colour, a background texture and a text.
    /// </summary>
    public class Drawable2D
    {
        // Persian letters' first form and number of forms: isolated, final, initial, medial.
        static readonly Dictionary<char, (int Form, int Count)> m_Forms = new Dictionary<char, (int, int)>
        {
            ['\u067E'] = (0xFB56, 4), ['\u0686'] = (0xFB7A, 4), ['\u0698'] = (0xFB8A, 2),
            ['\u06A9'] = (0xFB8E, 4), ['\u06AF'] = (0xFB92, 4), ['\u06CC'] = (0xFBFC, 4)
        };

        Texture2D m_Texture;
        Color m_TextureColor = Color.White;
        MultiTextureMode m_MultiTextureMode;
        ContentAlignment m_TextAlign;
        bool m_RightToLeftPersian;

        static Drawable2D()
        {
            // The forms of U+0621 to U+063A and U+0641 to U+064A follow each other from U+FE80; a
            // letter of two forms joins only to the letter before it.
            var counts = "12222424244444222244444444" + "4444444224";

            for (int i = 0, form = 0xFE80; i < counts.Length; form += counts[i++] - '0')
            {
                m_Forms[(char)(0x0621 + i + (i < 26 ? 0 : 6))] = (form, counts[i] - '0');
            }
        }

        public event EventHandler Click;

        public Rectangle Rectangle { get; private set; }

        public Color BackColor { get; private set; } = Color.TransparentWhite;

        internal string Text { get; private set; } = "";

        public void SetBounds(int x, int y, int width, int height) => Rectangle = new Rectangle(x, y, width, height);

        public void SetLocation(int x, int y) => SetBounds(x, y, Rectangle.Width, Rectangle.Height);

        public void SetBackColor(Color color) => BackColor = color;

        public void SetBackgroundTexture(Texture2D texture) => m_Texture = texture;

        public void SetBackgroundTextureColor(Color color) => m_TextureColor = color;

        public void SetMultiTextureMode(MultiTextureMode mode) => m_MultiTextureMode = mode;

        public void SetText(string text) => Text = text;

        public void SetTextAlign(ContentAlignment align) => m_TextAlign = align;

        public void SetEnabledRightToLeftPersianText(bool enabled) => m_RightToLeftPersian = enabled;

        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);

        bool Joins(int i, int forms) => i >= 0 && i < Text.Length && m_Forms.TryGetValue(Text[i], out var f) && f.Count >= forms;

        char Joined(char c, int i) => !m_Forms.TryGetValue(c, out var letter) ? c :
            (char)(letter.Form + (letter.Count > 1 && Joins(i - 1, 4) ? 1 : 0) + (letter.Count == 4 && Joins(i + 1, 2) ? 2 : 0));

        // The text as drawn: right to left Persian takes its joined forms and is reversed, each run
        // of digits keeping its left to right order.
        internal string VisualText => !m_RightToLeftPersian ? Text :
            Regex.Replace(string.Concat(Text.Select(Joined).Reverse()), @"\d+", m => string.Concat(m.Value.Reverse()));

        internal void Draw(SpriteBatch batch, Texture2D pixel)
        {
            batch.Draw(pixel, Rectangle, BackColor);

            if (m_Texture != null)
            {
                if (m_MultiTextureMode == MultiTextureMode.Shadow)
                {
                    batch.Draw(m_Texture, new Rectangle(Rectangle.Location + new Point(4, 4), Rectangle.Size), new Color(0, 0, 0, 128));
                }

                batch.Draw(m_Texture, Rectangle, m_TextureColor);
            }

            var text = VisualText;
            var position = Rectangle.Location.ToVector2();

            if (m_TextAlign == ContentAlignment.MiddleCenter)
            {
                position += (Rectangle.Size.ToVector2() - Drawable2DRoot.Font.MeasureString(text)) / 2;
            }

            batch.DrawString(Drawable2DRoot.Font, text, position, new Color(0, 0, 0, 255));
        }
    }
}
