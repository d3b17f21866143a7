using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GHNet.Xna.UI;

namespace GHNet.Xna
{
    /// <summary>
    /// A game that draws its Drawable2D elements and raises their clicks.
    /// </summary>
    public class Engine : Game
    {
        SpriteBatch m_SpriteBatch;
        Texture2D m_Pixel;
        bool m_LeftDown;
        Drawable2D m_Pressed;

        // Drawn in order; later ones lie on top.
        public List<Drawable2D> Objects { get; } = new List<Drawable2D>();

        public Engine()
        {
            new GraphicsDeviceManager(this);
        }

        protected override void Update(GameTime gameTime)
        {
            UpdateMouse(Mouse.GetState());

            base.Update(gameTime);
        }

        // A left press and then release over the topmost element under the pointer clicks it.
        internal void UpdateMouse(MouseState mouse)
        {
            bool down = mouse.LeftButton == ButtonState.Pressed;
            var hit = Objects.FindLast(o => o.Rectangle.Contains(mouse.X, mouse.Y));

            if (down && !m_LeftDown)
            {
                m_Pressed = hit;
            }
            else if (!down && m_LeftDown && hit == m_Pressed)
            {
                hit?.OnClick();
            }

            m_LeftDown = down;
        }

        public void Draw2D(GameTime gameTime)
        {
            if (m_SpriteBatch == null)
            {
                m_SpriteBatch = new SpriteBatch(GraphicsDevice);
                m_Pixel = new Texture2D(GraphicsDevice, 1, 1);
                m_Pixel.SetData(new[] { Microsoft.Xna.Framework.Color.White });
            }

            m_SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            Objects.ForEach(o => o.Draw(m_SpriteBatch, m_Pixel));
            m_SpriteBatch.End();
        }
    }
}
