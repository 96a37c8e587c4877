/*
 * Runs the game loop. LoadContent builds a GameGrid, one player, an enemy for each grid cell with
 * an enemy entry, a minimap HUD, a health bar and three screen boxes, all painted with one-colour
 * textures. Update turns the held keys into pan and zoom steps for the camera. Draw renders the
 * grid through the camera transform, then the boxes in plain screen coordinates, then the HUD and
 * health bar on top. Nothing textured can be built before LoadContent, because MakeTexture needs
 * the GraphicsDevice.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace GJ20215_BecauseZombies
{
    class Game1 : Game
    {
        private GraphicsDeviceManager Graphics;
        private SpriteBatch GameSpriteBatch;

        public GameGrid CurrentGameGrid;
        public Camera GameCamera;
        public Hud GameHud;
        public HealthBar PlayerHealthBar;
        public List<Player> Players;
        public List<Entity> Enemies;
        public Entity[] Displays;

        public Game1()
        {
            // The manager has to be created in the constructor so that GraphicsDevice exists by
            // the time LoadContent runs.
            Graphics = new GraphicsDeviceManager(this);
        }

        /// <summary>
        /// The game ships no art yet, so every texture is a 1x1 placeholder of one colour.
        /// </summary>
        public Texture2D MakeTexture(Color c)
        {
            // SpriteBatch.Draw stretches this single texel over the whole target rectangle, so the
            // rectangle fills in one colour.
            Texture2D t = new Texture2D(GraphicsDevice, 1, 1);
            t.SetData(new[] { c });
            return t;
        }

        private static Rectangle Area(Entity e)
        {
            // For example, Entity(20, 30, 32, 32) gives a rectangle covering x 20 to 51 and y 30
            // to 61.
            return new Rectangle(e.Position.X, e.Position.Y, e.Dimensions.X, e.Dimensions.Y);
        }

        protected override void LoadContent()
        {
            GameSpriteBatch = new SpriteBatch(GraphicsDevice);

            // Per the tests, texture 0 is every cell's ground and texture 1 is laid over the cells
            // whose inventory is "SGN_AMMO".
            CurrentGameGrid = new GameGrid(new Texture2D[] { MakeTexture(Color.DarkOliveGreen), MakeTexture(Color.Orange) });
            Players = new List<Player> { new Player(0, 0, 32, 32) };
            Enemies = new List<Entity>();
            for (int r = 0; r < CurrentGameGrid.GridHeight; r++)
            {
                for (int c = 0; c < CurrentGameGrid.GridWidth; c++)
                {
                    // Enemy tables are indexed [row, column], and each enemy takes the exact
                    // rectangle of its cell.
                    if (CurrentGameGrid.EnemyCells[r, c] != string.Empty)
                    {
                        GameGridCell cell = CurrentGameGrid.GameGridCells[r, c];
                        Enemies.Add(new Entity(cell.Position.X, cell.Position.Y, cell.Dimensions.X, cell.Dimensions.Y));
                    }
                }
            }

            GameCamera = new Camera();
            // The minimap is 150 by 150 and sits 20 pixels from the top and from the right edge.
            // On an 800-wide viewport it starts at x 630.
            GameHud = new Hud(GraphicsDevice.Viewport.Width - 170, 20, 150, 150, CurrentGameGrid, Enemies, GameSpriteBatch);
            GameHud.GridTexture = MakeTexture(Color.DarkSlateGray);
            GameHud.PlayerDot = MakeTexture(Color.White);
            // One white texture serves both dots, so the two dot colours seen in the HUD test must
            // come from the draw tint.
            GameHud.EnemyDot = GameHud.PlayerDot;
            // Per the health-bar test, index 0 is the backdrop and index 2 is the fill.
            PlayerHealthBar = new HealthBar(Players[0], GameSpriteBatch, new Texture2D[] { MakeTexture(Color.Black), null, MakeTexture(Color.Red) });

            // Textures are set by index after construction: 0 is the weapon box, 1 the ammo box
            // and 2 the time box.
            Displays = new Entity[] { new WeaponDisplay(), new AmmoDisplay(), new TimeDisplay() };
            Displays[0].Texture = MakeTexture(Color.SteelBlue);
            Displays[1].Texture = MakeTexture(Color.Goldenrod);
            Displays[2].Texture = MakeTexture(Color.Purple);
        }

        protected override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            if (keys.IsKeyDown(Keys.Escape))
            {
                Exit();
            }

            int dx = 0;
            int dy = 0;
            float dz = 0;
            // Opposite keys cancel each other. Holding Left and Up gives a step of (-4, -4) pixels
            // this frame, and Camera adds each step to its running total.
            if (keys.IsKeyDown(Keys.Left)) dx -= 4;
            if (keys.IsKeyDown(Keys.Right)) dx += 4;
            if (keys.IsKeyDown(Keys.Up)) dy -= 4;
            if (keys.IsKeyDown(Keys.Down)) dy += 4;
            if (keys.IsKeyDown(Keys.PageUp)) dz += 0.01f;
            if (keys.IsKeyDown(Keys.PageDown)) dz -= 0.01f;
            GameCamera.Update(dx, dy, dz);

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            // Only this batch uses the camera transform, so only the grid pans and zooms. The
            // inventory overlay is drawn after its cell in the same batch and therefore lands on
            // top of it.
            GameSpriteBatch.Begin(transformMatrix: GameCamera.TransformMatrix);
            foreach (GameGridCell cell in CurrentGameGrid.GameGridCells)
            {
                Rectangle area = Area(cell);
                GameSpriteBatch.Draw(cell.Texture, area, Color.White);
                if (cell.InventoryTexture != null)
                {
                    GameSpriteBatch.Draw(cell.InventoryTexture, area, Color.White);
                }
            }
            GameSpriteBatch.End();

            // This batch has no transform, so the display boxes stay fixed on screen.
            GameSpriteBatch.Begin();
            foreach (Entity display in Displays)
            {
                GameSpriteBatch.Draw(display.Texture, Area(display), Color.White);
            }
            GameSpriteBatch.End();

            GameHud.Draw(Players, Enemies);
            PlayerHealthBar.Draw();

            base.Draw(gameTime);
        }
    }
}
