/*
 * An Entity built with base arguments 20, 50, 250, 50.
 */
using Microsoft.Xna.Framework.Graphics;


namespace GJ20215_BecauseZombies
{
    class WeaponDisplay : Entity
    {
        public WeaponDisplay() : base (20,50,250,50)
        {

        }
    }
}
