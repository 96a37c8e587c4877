/*
 * An Entity built with fixed base arguments 300, 50, 32, 32.
 */
namespace GJ20215_BecauseZombies
{
    class AmmoDisplay : Entity
    {
        public AmmoDisplay() : base (300,50,32,32)
        {

        }
    }
}
