/*
 * A mutable integer pair that the HUD uses for positions and sizes.
 */
using Microsoft.Xna.Framework;


namespace GJ20215_BecauseZombies
{
    public struct Vect2D
    {
        public int X;
        public int Y;
    }
}
