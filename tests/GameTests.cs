using System;
using GJ20215_BecauseZombies;
using Microsoft.Xna.Framework;
using Xunit;

/// <summary>
/// One Game1, run one frame under Xvfb, serves every test that needs the window or a GraphicsDevice.
/// </summary>
public class GameFixture : IDisposable
{
    internal Game1 Game = new Game1();
    public Color[] Frame;

    public GameFixture()
    {
        Game.RunOneFrame();
        Frame = BackBuffer();
    }

    public Color[] BackBuffer()
    {
        Color[] pixels = new Color[Game.GraphicsDevice.PresentationParameters.BackBufferWidth * Game.GraphicsDevice.PresentationParameters.BackBufferHeight];
        Game.GraphicsDevice.GetBackBufferData(pixels);
        return pixels;
    }

    public Color Pixel(Color[] pixels, int x, int y)
    {
        return pixels[y * Game.GraphicsDevice.PresentationParameters.BackBufferWidth + x];
    }

    public void Dispose()
    {
        Game.Dispose();
    }
}

[CollectionDefinition("Game")]
public class GameCollection : ICollectionFixture<GameFixture>
{
}

[Collection("Game")]
public class GameTests
{
    private GameFixture Fixture;

    public GameTests(GameFixture fixture)
    {
        Fixture = fixture;
    }

    [Fact]
    public void OneFrameDrawsTheGridTheHealthBarAndTheWeaponBox()
    {
        Game1 game = Fixture.Game;
        Color cell = Fixture.Pixel(Fixture.Frame, 400, 300);
        Assert.True(cell == Color.DarkOliveGreen || cell == Color.Orange);
        Assert.Equal(Color.Red, Fixture.Pixel(Fixture.Frame, 20 + 2 * game.Players[0].Health, 30));
        Assert.Equal(Color.SteelBlue, Fixture.Pixel(Fixture.Frame, 100, 80));
    }
}
