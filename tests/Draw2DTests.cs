/*
 * Runs the Draw2D game for one frame, then checks window settings and back-buffer pixels at
 * positions taken relative to the viewport.
 */
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Draw2DTests
{
    [Fact]
    public void StartDrawsImageAndCaption()
    {
        using var game = new Draw2D.CGame();
        game.RunOneFrame();
        var viewport = game.GraphicsDevice.Viewport;
        var pixels = new Color[viewport.Width * viewport.Height];
        game.GraphicsDevice.GetBackBufferData(pixels);
        Color At(int x, int y) => pixels[y * viewport.Width + x];

        Assert.Equal("DORVEVIA Draw2D sample.", game.Window.Title);
        Assert.False(game.GraphicsDevice.PresentationParameters.IsFullScreen);
        Assert.True(game.IsMouseVisible);
        Assert.Equal(new Color(64, 160, 64), At(viewport.Width / 2, viewport.Height / 2));
        Assert.Equal(Color.CornflowerBlue, At(viewport.Width / 2 - 101, viewport.Height / 2));
        // The top 30 rows must contain at least one strongly red pixel.
        Assert.Contains(pixels[..(30 * viewport.Width)], p => p.R > 200 && p.G < 80 && p.B < 80);
    }
}
