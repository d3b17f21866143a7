/*
 * Runs a windowed XNA game that loads a font and an image from the Content folder. Each frame it
 * clears the screen, draws the image centred in the viewport and writes a red caption at the
 * top-left corner. The framework calls Initialize, then LoadContent, then alternates Update and
 * Draw until Escape triggers Exit, and finally UnloadContent.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Draw2D {
	public class CGame : Game {
		private GraphicsDeviceManager m_Graphics = null;
		private SpriteBatch m_SpriteBatch = null;
		private Matrix m_ProjectionMatrix;
		private SpriteFont m_Font;
		private Texture2D m_Image;

		public CGame() {
			m_Graphics = new GraphicsDeviceManager(this);
			Content.RootDirectory = "Content";
		}

		protected override void Initialize() {
			m_Graphics.IsFullScreen = false;
			// ApplyChanges makes the windowed-mode setting take effect on the device.
			m_Graphics.ApplyChanges();
			Window.Title = "DORVEVIA Draw2D sample.";
			IsMouseVisible = true;
			Matrix.CreatePerspectiveFieldOfView((float)Math.PI / 4, (float)Window.ClientBounds.Width / Window.ClientBounds.Height, 1.0f, 1000.0f, out m_ProjectionMatrix);
			// base.Initialize triggers LoadContent, so the SpriteBatch and assets exist only after
			// this returns.
			base.Initialize();
		}

		protected override void LoadContent() {
			m_SpriteBatch = new SpriteBatch(GraphicsDevice);
			m_Font = Content.Load<SpriteFont>("Font");
			m_Image = Content.Load<Texture2D>("Image");
		}

		protected override void UnloadContent() {
			Content.Unload();
		}

		protected override void Update(GameTime gametime) {
			if (Keyboard.GetState().IsKeyDown(Keys.Escape)) {
				Exit();
				// Returning here skips base.Update once the game is exiting.
				return;
			}
			base.Update(gametime);
		}

		protected override void Draw(GameTime gametime) {
			Vector2 position;

			GraphicsDevice.Clear(Color.CornflowerBlue);
			// The image is centred: an 800x600 viewport with a 200x100 image gives (300, 250).
			position = new Vector2((GraphicsDevice.Viewport.Width - m_Image.Width) / 2.0f, (GraphicsDevice.Viewport.Height - m_Image.Height) / 2.0f);
			m_SpriteBatch.Begin();
			m_SpriteBatch.Draw(m_Image, position, Color.White);
			m_SpriteBatch.DrawString(m_Font, "Microsoft XNA Game Studio 3.1", Vector2.Zero, Color.Red);
			m_SpriteBatch.End();
			base.Draw(gametime);
		}
	}
}
