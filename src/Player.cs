namespace GJ20215_BecauseZombies
{
    class Player : Entity
    {
        public int Health;

        /// <summary>
        /// A player starts at full health, 100, which fills the 250-pixel health bar at two pixels
        /// a point.
        /// </summary>
        public Player(int x, int y, int w, int h) : base (x, y, w, h)
        {
            Health = 100;
        }
    }
}
