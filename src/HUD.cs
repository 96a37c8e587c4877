/*
 * Draws a minimap: a grid background over a fixed rectangle, each enemy as a green 5-pixel dot
 * offset into that rectangle, and a red player dot at its centre. The constructor stores the
 * sprite batch and bounds. Callers set the three public textures before calling Draw, which passes
 * them straight to the sprite batch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;




namespace GJ20215_BecauseZombies
{
    class Hud
    {
        private GameGrid CurrentGameGrid;
        private List<Entity> CurrentGameEntities;
        private SpriteBatch ManagerSpriteBatch;
        private Vect2D Position;
        private Vect2D Dimensions;

        public Texture2D PlayerDot;
        public Texture2D EnemyDot;
        public Texture2D GridTexture;



        public Hud(int x, int y, int w, int h, 
            GameGrid gg, List<Entity> ge, SpriteBatch sb)
        {
            CurrentGameGrid = gg;
            CurrentGameEntities = ge;
            ManagerSpriteBatch = sb;
            Position.X = x;
            Position.Y = y;
            Dimensions.X = w;
            Dimensions.Y = h;


        }


        /// <summary>
        /// The grid texture is drawn first; the enemy dots, each in its own Begin/End batch, and the
        /// player dot land on top of it.
        /// </summary>
        public void Draw(List<Player> Players, List<Entity> Enemies)
        {

            ManagerSpriteBatch.Begin();
            ManagerSpriteBatch.Draw(GridTexture, new Rectangle(Position.X, Position.Y, Dimensions.X, Dimensions.Y), Color.White);
            ManagerSpriteBatch.End();

            Vect2D[] EnemPositions = new Vect2D[Enemies.Count];

            for(int i = 0; i < Enemies.Count; i++)
            {
                // Enemy coordinates are used as unscaled offsets from the HUD's top-left corner,
                // so an enemy at (30,40) on a HUD at (10,10) maps to (40,50).
                EnemPositions[i].X = Position.X + Enemies[i].Position.X;
                EnemPositions[i].Y = Position.Y + Enemies[i].Position.Y;

                // Only the right and bottom edges are tested. With a 100x100 HUD at (10,10), that
                // dot is drawn since 40 < 110 and 50 < 110, while an enemy at (120,5) gives X 130
                // and is skipped.
                if ((EnemPositions[i].X < Position.X + Dimensions.X) && (EnemPositions[i].Y < Position.Y + Dimensions.Y))
                {
                    ManagerSpriteBatch.Begin();
                    ManagerSpriteBatch.Draw(EnemyDot, new Rectangle(EnemPositions[i].X, EnemPositions[i].Y, 5, 5), Color.Green);
                    ManagerSpriteBatch.End();
                }
            }


            ManagerSpriteBatch.Begin();
            // Integer halving centres the dot whatever the player's position, so a 100x100 HUD at
            // (10,10) places it at (60,60).
            ManagerSpriteBatch.Draw(PlayerDot, new Rectangle(Position.X + Dimensions.X / 2, Position.Y + Dimensions.Y / 2, 5, 5), Color.Red);
            ManagerSpriteBatch.End();

        }



    }
}
