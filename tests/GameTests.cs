/*
 * Integration tests that drive a real Game1 and read pixels back from the back buffer. GameFixture
 * renders one full frame at start-up, and DrawnAlone lets a test draw a single component onto a
 * black screen. Other tests build GameGrid objects directly and check their cell positions,
 * textures and tables. Every pixel check assumes the default back buffer and depends on the order
 * Game1 draws in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GJ20215_BecauseZombies;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

/// <summary>
/// One Game1, run one frame under Xvfb, serves every test that needs the window or a GraphicsDevice.
/// </summary>
public class GameFixture : IDisposable
{
    /// <summary>
    /// RunOneFrame runs LoadContent, Update and Draw once, so Players, the GraphicsDevice and Frame
    /// all exist before any test reads them.
    /// </summary>
    internal Game1 Game = new Game1();
    public Color[] Frame;

    public GameFixture()
    {
        Game.RunOneFrame();
        Frame = BackBuffer();
    }

    public Color[] DrawnAlone(Action draw)
    {
        // Clearing to black first means that any pixel still black afterwards was left untouched
        // by draw.
        Game.GraphicsDevice.Clear(Color.Black);
        draw();
        return BackBuffer();
    }

    public Color[] BackBuffer()
    {
        // GetBackBufferData needs an array sized exactly width times height.
        Color[] pixels = new Color[Game.GraphicsDevice.PresentationParameters.BackBufferWidth * Game.GraphicsDevice.PresentationParameters.BackBufferHeight];
        Game.GraphicsDevice.GetBackBufferData(pixels);
        return pixels;
    }

    public Color Pixel(Color[] pixels, int x, int y)
    {
        // Indexing is row-major. On an 800-wide buffer, (400, 300) maps to 300 × 800 + 400 =
        // 240400.
        return pixels[y * Game.GraphicsDevice.PresentationParameters.BackBufferWidth + x];
    }

    public void Dispose()
    {
        Game.Dispose();
    }
}

/// <summary>
/// Every test class in the "Game" collection shares one GameFixture, and xUnit runs that
/// collection's tests one at a time.
/// </summary>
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
        // Either colour is accepted, because which cell covers this point depends on the grid
        // built in LoadContent.
        Assert.True(cell == Color.DarkOliveGreen || cell == Color.Orange);
        // At full health 100, x = 220 is the last pixel of the red fill.
        Assert.Equal(Color.Red, Fixture.Pixel(Fixture.Frame, 20 + 2 * game.Players[0].Health, 30));
        Assert.Equal(Color.SteelBlue, Fixture.Pixel(Fixture.Frame, 100, 80));
    }

    [Fact]
    public void RandomGridBuildsEveryCellFromTheWholeTablesWithoutRepeatingRows()
    {
        Texture2D[] texts = { Fixture.Game.MakeTexture(Color.Gray), Fixture.Game.MakeTexture(Color.Orange) };
        GameGrid grid = new GameGrid(texts);

        // The random constructor's sizes must fall in these ranges: width 30 to 49 cells and
        // height 30 to 99 cells.
        Assert.InRange(grid.GridWidth, 30, 49);
        Assert.InRange(grid.GridHeight, 30, 99);
        for (int r = 0; r < grid.GridHeight; r++)
        {
            for (int c = 0; c < grid.GridWidth; c++)
            {
                GameGridCell cell = grid.GameGridCells[r, c];
                Assert.Equal((32 * c, 32 * r), (cell.Position.X, cell.Position.Y));
                Assert.Same(texts[0], cell.Texture);
                Assert.Same(grid.InventoryCells[r, c] == "SGN_AMMO" ? texts[1] : null, cell.InventoryTexture);
            }
        }
        HashSet<string> inventory = grid.InventoryCells.Cast<string>().ToHashSet();
        // Every inventory entry must come from this fixed set, with the empty string meaning a
        // cell holds nothing.
        Assert.Superset(new HashSet<string> { "SGN_AMMO", "MGN_AMMO", "SGN", "MGN", "HTH", string.Empty }, inventory);
        for (int r = 1; r < grid.GridHeight; r++)
        {
            // No row may match the row above it in all three tables at once.
            Assert.False(Enumerable.Range(0, grid.GridWidth).All(c => grid.InventoryCells[r, c] == grid.InventoryCells[r - 1, c]
                && grid.EnemyCells[r, c] == grid.EnemyCells[r - 1, c] && grid.TriggerCells[r, c] == grid.TriggerCells[r - 1, c]));
        }
    }

    [Fact]
    public void LayoutGridBuildsEveryRowAndColumnFromTheGivenEntries()
    {
        Texture2D[] texts = { Fixture.Game.MakeTexture(Color.Gray), Fixture.Game.MakeTexture(Color.Orange) };
        string[,] inventory = { { "SGN_AMMO", "", "HTH" }, { "", "MGN", "SGN_AMMO" } };
        // This array holds nulls, not empty strings.
        string[,] empty = new string[2, 3];
        // The arguments are the textures, width 3, height 2 and four tables, with the inventory
        // passed second.
        GameGrid grid = new GameGrid(texts, 3, 2, empty, inventory, empty, empty);

        for (int r = 0; r < 2; r++)
        {
            for (int c = 0; c < 3; c++)
            {
                GameGridCell cell = grid.GameGridCells[r, c];
                Assert.Equal((32 * c, 32 * r, inventory[r, c]), (cell.Position.X, cell.Position.Y, cell.Inventory));
                Assert.Same(texts[0], cell.Texture);
                Assert.Same(inventory[r, c] == "SGN_AMMO" ? texts[1] : null, cell.InventoryTexture);
            }
        }
    }

    [Fact]
    public void HudDrawsTheDotsInsideTheMinimapOverTheMap()
    {
        Game1 game = Fixture.Game;
        Hud hud = new Hud(10, 10, 100, 80, null, null, new SpriteBatch(game.GraphicsDevice));
        hud.GridTexture = game.MakeTexture(Color.Blue);
        hud.PlayerDot = game.MakeTexture(Color.White);
        hud.EnemyDot = hud.PlayerDot;
        List<Entity> enemies = new List<Entity> { new Entity(20, 30, 32, 32), new Entity(100, 5, 32, 32), new Entity(5, 80, 32, 32) };

        Color[] pixels = Fixture.DrawnAlone(() => hud.Draw(game.Players, enemies));

        Assert.Equal(Color.Blue, Fixture.Pixel(pixels, 12, 12));
        // Each probe is an entity's position plus the HUD origin (10, 10) plus 2. The enemy at
        // (20, 30) lands at (32, 42).
        Assert.Equal(Color.Green, Fixture.Pixel(pixels, 32, 42));
        // The enemies at (100, 5) and (5, 80) would land at (112, 17) and (17, 92), outside the
        // 100-by-80 box, so those pixels must stay black.
        Assert.Equal(Color.Black, Fixture.Pixel(pixels, 112, 17));
        Assert.Equal(Color.Black, Fixture.Pixel(pixels, 17, 92));
        Assert.Equal(Color.Red, Fixture.Pixel(pixels, 62, 52));
    }

    [Fact]
    public void HealthBarDrawsTheBackdropAtItsPositionAndTwoPixelsAPoint()
    {
        Game1 game = Fixture.Game;
        Player player = new Player(0, 0, 32, 32);
        player.Health = 50;
        HealthBar bar = new HealthBar(player, new SpriteBatch(game.GraphicsDevice), new[] { game.MakeTexture(Color.Blue), null, game.MakeTexture(Color.Red) });
        // The backdrop then spans (20, 60) to (269, 91), which is 250 by 32 pixels.
        bar.Position.Y = 60;

        Color[] pixels = Fixture.DrawnAlone(bar.Draw);

        Assert.Equal(Color.Blue, Fixture.Pixel(pixels, 20, 60));
        Assert.Equal(Color.Blue, Fixture.Pixel(pixels, 269, 91));
        Assert.Equal(Color.Red, Fixture.Pixel(pixels, 21, 61));
        // The fill starts one pixel inside the backdrop at x 21 and runs two pixels per point.
        // Health 50 ends it at x 120, which leaves x 121 as backdrop.
        Assert.Equal(Color.Red, Fixture.Pixel(pixels, 120, 81));
        Assert.Equal(Color.Blue, Fixture.Pixel(pixels, 121, 61));
    }
}
