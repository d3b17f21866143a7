/*
 * Drives CGame directly: it starts with one frame, feeds built mouse states to UpdateMouse, and
 * checks Objects by index for layout, drawing, click counting, wrapping movement and text shaping.
 */
using System.Linq;
using Draw2D_GHNet_CS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

public class EngineTests
{
    static CGame Start()
    {
        var game = new CGame();
        game.RunOneFrame();
        return game;
    }

    /// <summary>
    /// Only the left button is set; the default point (225, 275) lies inside Objects[2], at (200,
    /// 250, 50, 50).
    /// </summary>
    static void Mouse(CGame game, bool pressed, int x = 225, int y = 275) =>
        game.UpdateMouse(new MouseState(x, y, 0, pressed ? ButtonState.Pressed : 0, 0, 0, 0, 0));

    [Fact]
    public void StartLaysOutAndDrawsTheElements()
    {
        using var game = Start();
        var pixels = new Color[800 * 480];
        game.GraphicsDevice.GetBackBufferData(pixels);

        Assert.Equal(new[] { new Rectangle(250, 250, 200, 200), new Rectangle(355, 350, 150, 150), new Rectangle(200, 250, 50, 50), new Rectangle(11, 11, 100, 100) },
            game.Objects.Select(o => o.Rectangle));
        // Row 420, column 300 falls inside the first rectangle, which spans 250 to 449 on both
        // axes.
        Assert.Equal(new Color(224, 160, 48), pixels[420 * 800 + 300]);
        Assert.Contains(Enumerable.Range(250, 200).SelectMany(y => pixels.Skip(y * 800 + 250).Take(200)), p => p.R + p.G + p.B < 120);
    }

    [Fact]
    public void ClickOnTheButtonCountsAndFlipsTheBackColor()
    {
        using var game = Start();

        // A click at (10, 580), outside every rectangle, leaves the count unchanged.
        Mouse(game, true, 10, 580);
        Mouse(game, false, 10, 580);
        Mouse(game, true);
        Assert.Equal("کاوه 14", game.Objects[0].Text);

        // The count rises on release, not on press.
        Mouse(game, false);
        Assert.Equal("کاوه 15", game.Objects[0].Text);
        Assert.Equal(Color.White, (Color)game.Objects[3].BackColor);

        Mouse(game, true);
        Mouse(game, false);
        Assert.Equal("کاوه 16", game.Objects[0].Text);
        // A second click sets Objects[3] back to a transparent colour.
        Assert.Equal(0, game.Objects[3].BackColor.A);
    }

    [Fact]
    public void MovingElementWrapsOncePastTheViewport()
    {
        using var game = Start();
        var moving = game.Objects[3];
        game.IsFixedTimeStep = false;

        moving.SetLocation(699, 380);
        game.RunOneFrame();
        // X steps from 699 to 700 while Y wraps from 380 to 0; on the next frame X wraps from 700
        // to 0 and Y steps to 1.
        Assert.Equal(new Point(700, 0), moving.Rectangle.Location);

        game.RunOneFrame();
        Assert.Equal(new Rectangle(0, 1, 100, 100), moving.Rectangle);
    }

    [Fact]
    public void PersianTextIsJoinedRightToLeft()
    {
        using var game = Start();
        var element = game.Objects[0];
        Assert.Equal("14 \uFEE9\uFEED\uFE8E\uFB90", element.VisualText);

        element.SetText("کتاب");
        Assert.Equal("\uFE8F\uFE8E\uFE98\uFB90", element.VisualText);
    }
}
