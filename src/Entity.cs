/*
 * Holds an axis-aligned box, with Position as its top-left corner and Dimensions as its width and
 * height, plus a texture to draw it with.
 */
using Microsoft.Xna.Framework.Graphics;

namespace GJ20215_BecauseZombies
{
    class Entity
    {
        public Vect2D Position;
        public Vect2D Dimensions;

        public Texture2D Texture;

        /// <summary>
        /// The constructor leaves Texture null, so callers must assign it before the entity is
        /// drawn.
        /// </summary>
        public Entity(int x, int y, int w, int h)
        {
            Position.X = x;
            Position.Y = y;
            Dimensions.X = w;
            Dimensions.Y = h;
        }
    }
}
