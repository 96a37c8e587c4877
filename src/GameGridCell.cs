using Microsoft.Xna.Framework.Graphics;

namespace GJ20215_BecauseZombies
{
    class GameGridCell : Entity
    {
        public bool HasBeenVisited;

        public Texture2D InventoryTexture;

        private string Enemy;
        public string Inventory;
        private string Trigger;
        private bool PlayerIsOnCell;

        /// <summary>
        /// Default cell sits at the origin with the same 32 by 32 size as grid-built cells.
        /// </summary>
        public GameGridCell () : base (0 , 0 , 32 , 32)
        {
            
        }
        /// <summary>
        /// Cell position is 32 pixels per step; c (the column) gives X and r (the row) gives Y.
        /// </summary>
        public GameGridCell(int r , int c , string e , string i , string t) : base (32*c , 32*r , 32 , 32)
        {
            Enemy = e;
            Inventory = i;
            Trigger = t;
        }
    }
}
