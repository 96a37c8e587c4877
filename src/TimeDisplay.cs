/*
 * An Entity built with all four base constructor arguments set to zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace GJ20215_BecauseZombies
{
    class TimeDisplay : Entity
    {
        public TimeDisplay() : base (0, 0, 0, 0)
        {

        }
    }
}
