/*
 * Builds a small 2D scene of four image controls on an Engine game loop and animates it.
 * LoadContent creates the controls, adds them to Objects and keeps references to the counter label
 * and the moving image. Clicking the small shadowed control raises the counter and toggles the
 * moving image's back color. Each Update moves that image one pixel diagonally, wrapping at the
 * viewport edges, and Draw clears the screen before Draw2D renders the scene.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using GHNet.Xna;
using GHNet.Xna.Graphics;
using GHNet.Xna.UI;

namespace Draw2D_GHNet_CS
{
    public class CGame : Engine
    {
        /// <summary>
        /// Both references are assigned in LoadContent and then read by Update and Button_Click,
        /// which assume they are set.
        /// </summary>
        Drawable2D m_MovingImage;
        Drawable2D m_CounterLabel;

        /// <summary>
        /// Starts at 14 so that the first click shows 15, continuing the number in the counter
        /// label's initial text.
        /// </summary>
        int m_Counter = 14;

        public CGame() : base()
        {
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            // The cursor is shown so the user can see where to click the small control that drives
            // the counter.
            IsMouseVisible = true;

            base.Initialize();
        }

        protected override void LoadContent()
        {
            // The font is set before any control is given text.
            Drawable2DRoot.SetFont(Content.Load<SpriteFont>("font"));
            
            {
                var ctrl = new Drawable2D();

                ctrl.SetEnabledRightToLeftPersianText(true);

                ctrl.SetTextAlign(GHNet.Xna.Graphics.ContentAlignment.MiddleCenter);
                
                ctrl.SetBackColor(Microsoft.Xna.Framework.Graphics.Color.Yellow);
                ctrl.SetBackgroundTexture(Content.Load<Texture2D>("image2"));

                ctrl.SetText("کاوه 14");

                ctrl.SetBounds(250, 250, 200, 200);

                Objects.Add(ctrl);

                m_CounterLabel = ctrl;
            }
            
            {
                var ctrl = new Drawable2D();

                ctrl.SetBackgroundTexture(Content.Load<Texture2D>("image3"));
                // Alpha 200 of 255 leaves this texture partly see-through, and its bounds overlap
                // the counter label.
                ctrl.SetBackgroundTextureColor(new Microsoft.Xna.Framework.Graphics.Color(255, 255, 255, 200));

                ctrl.SetBounds(355, 350, 150, 150);

                Objects.Add(ctrl);
            }

            {
                var ctrl = new Drawable2D();

                ctrl.SetBackgroundTexture(Content.Load<Texture2D>("image4"));

                ctrl.SetMultiTextureMode(GHNet.Xna.UI.MultiTextureMode.Shadow);
                
                ctrl.SetBounds(200, 250, 50, 50);
                // This is the only control wired to a click handler.
                ctrl.Click += Button_Click;

                Objects.Add(ctrl);
            }

            {
                var ctrl = new Drawable2D();

                ctrl.SetBackgroundTexture(Content.Load<Texture2D>("image1"));

                ctrl.SetEnabledRightToLeftPersianText(true);

                ctrl.SetBounds(10, 10, 100, 100);

                Objects.Add(ctrl);

                m_MovingImage = ctrl;
            }
        }

        void Button_Click(object sender, EventArgs e)
        {
            m_Counter++;
            m_CounterLabel.SetText("کاوه " + m_Counter);

            // Each click flips the moving image between a fully transparent and an opaque white
            // background, testing only the alpha.
            if (m_MovingImage.BackColor.A > 0)
            {
                m_MovingImage.SetBackColor(Microsoft.Xna.Framework.Graphics.Color.TransparentWhite);
            }
            else
            {
                m_MovingImage.SetBackColor(Microsoft.Xna.Framework.Graphics.Color.White);
            }
        }

        protected override void Update(GameTime gameTime)
        {
            var ks = Keyboard.GetState();

            if (ks.IsKeyDown(Keys.Escape))
            {
                Exit();
                // Returning here skips base.Update and the movement for the exiting frame.
                return;
            }

            base.Update(gameTime);

            // Rectangle is a struct, so rect is a copy, and the new position only takes effect
            // through SetLocation.
            var rect = m_MovingImage.Rectangle;

            ++rect.X;
            ++rect.Y;

            // Wrapping is checked per axis after the step. For example, with an 800-wide viewport
            // and this 100-wide image, X goes from 700 to 701, Right becomes 801, and X resets to
            // 0 while Y keeps moving.
            if (rect.Right > GraphicsDevice.Viewport.Width)
            {
                rect.X = 0;
            }

            if (rect.Bottom > GraphicsDevice.Viewport.Height)
            {
                rect.Y = 0;
            }

            m_MovingImage.SetLocation(rect.X, rect.Y);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Microsoft.Xna.Framework.Graphics.Color.CornflowerBlue);

            // The clear comes first so the controls are drawn over the blue background.
            Draw2D(gameTime);

            base.Draw(gameTime);
        }
    }
}
