/*
 * Draws a player's health as a frame texture with a fill strip whose width is recomputed from the
 * player's current Health on each Draw call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace GJ20215_BecauseZombies
{
    class HealthBar : Entity
    {

        private Texture2D[] AdditionalTextures;
        private Player MonitoredPlayer;

        private SpriteBatch RenderingSpriteBatch;

        /// <summary>
        /// Textures needs at least three entries: index 0 is the frame and index 2 the fill.
        /// </summary>
        public HealthBar(Player p, SpriteBatch sb,Texture2D[] Textures) : base (20, 20,250,32)
        {
            MonitoredPlayer = p;
            AdditionalTextures = Textures;
            Texture = Textures[0];
            RenderingSpriteBatch = sb;
        }


        internal void Draw()
        {
            int PixelsPerHealthPoint = 2;



            RenderingSpriteBatch.Begin();
            RenderingSpriteBatch.Draw(Texture, new Rectangle(Position.X, Position.Y, Dimensions.X, Dimensions.Y), Color.White);
            // The fill sits one pixel inside the frame, 21 pixels tall and two pixels wide per
            // health point, so Health 50 gives a 100-pixel strip.
            RenderingSpriteBatch.Draw(AdditionalTextures[2], new Rectangle(Position.X + 1, Position.Y + 1, PixelsPerHealthPoint*MonitoredPlayer.Health, 21), Color.White);
            RenderingSpriteBatch.End();





        }



    }
}
