/*
 * Builds a grid of cells where each cell gets an enemy, an inventory and a trigger string, either
 * drawn at random from weighted tables or taken from supplied arrays. Both constructors fill the
 * per-cell string arrays first and then call BuildCell for each position. BuildCell reads those
 * arrays to create the GameGridCell and choose its textures. All arrays are indexed [row, column],
 * so height is the first dimension.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace GJ20215_BecauseZombies
{
    class GameGrid
    {
        public GameGridCell[,] GameGridCells;
        public string[,] EnemyCells;
        public string[,] InventoryCells;
        public string[,] TriggerCells;
        public string[,] TileCells;

        /// <summary>
        /// Repeated empty entries weight the draw: of the twelve slots, seven yield no item.
        /// </summary>
        private string[] InventoryStrings = 
        {
            "SGN_AMMO", string.Empty, string.Empty, string.Empty,
            "MGN_AMMO", string.Empty, string.Empty,
            "SGN", string.Empty, string.Empty,
            "MGN", "HTH"
        };

        /// <summary>
        /// Eight slots, five of them empty, so REG, FLOCK and BEZERK each come up one time in
        /// eight.
        /// </summary>
        private string[] EnemyStrings =
        {
            "REG", string.Empty, string.Empty,
            "FLOCK", "BEZERK", string.Empty, string.Empty, string.Empty
        };
        /// <summary>
        /// Four of the six slots are empty, so "0" and "1" are each drawn one time in six.
        /// </summary>
        private string[] TriggerStrings =
        {
            "0" , "1" , string.Empty , string.Empty , string.Empty , string.Empty
        };

        private int InventoryTypeCount;

        private int EnemyTypeCount;

        private int TriggerTypeCount;

        public int GridWidth;
        public int GridHeight;

        Texture2D[] GridTextures;
        
        public GameGrid(Texture2D[] texts)
        {
            System.Random rnd = new System.Random(System.DateTime.Now.Millisecond);
            // Random.Next excludes its upper bound, so width falls in 30–49 and height in 30–99.
            int w = rnd.Next(30 , 50);
            int h = rnd.Next(30 , 100);
            GridWidth = w;
            GridHeight = h;

            GridTextures = texts;

            InventoryTypeCount = InventoryStrings.Length;
            EnemyTypeCount = EnemyStrings.Length;
            TriggerTypeCount = TriggerStrings.Length;

            GameGridCells = new GameGridCell[h, w];
            EnemyCells = new string[h, w];
            InventoryCells = new string[h, w];
            TriggerCells = new string[h, w];
            TileCells = new string[h, w];

            for (int r = 0; r < h; r++)
            {
                for(int c = 0; c < w; c++)
                {
                    // Next(n) gives a uniform index from 0 to n-1, so any weighting comes only
                    // from repeated entries in the tables.
                    int j = rnd.Next(InventoryTypeCount);
                    int k = rnd.Next(EnemyTypeCount);
                    int l = rnd.Next(TriggerTypeCount);
                    
                    EnemyCells[r, c] = EnemyStrings[k];
                    InventoryCells[r, c] = InventoryStrings[j];
                    TriggerCells[r, c] = TriggerStrings[l];

                    // This must follow the three assignments above because BuildCell reads the
                    // cell's strings from the arrays.
                    BuildCell(r, c);
                }
            }
        }

        private void BuildCell(int r, int c)
        {
            GameGridCells[r, c] = new GameGridCell(r, c , EnemyCells[r,c] , InventoryCells[r,c] , TriggerCells [r , c]);
            // Every cell needs GridTextures[0], so the texture array must not be empty.
            GameGridCells[r, c].Texture = GridTextures[0];
            // Only SGN_AMMO gets an inventory texture, which needs a second entry in GridTextures.
            // Empty strings and the other values leave InventoryTexture unset.
            switch(InventoryCells[r, c])
            {
                case "SGN_AMMO":
                    GameGridCells[r, c].InventoryTexture = GridTextures[1];
                    break;
                
                case "MGN_AMMO":
                    break;
                
                case "SGN":
                    break;
                
                case "MGN":
                    break;
                
                case "HTH":
                    break;
                
            }
        }
        /// <summary>
        /// The arrays are stored by reference, not copied, and each must span at least h rows and w
        /// columns, because w and h are not read from them.
        /// </summary>
        public GameGrid(Texture2D[] texts , int w , int h , string[,] ecs , string[,] ivs , string[,]tcs , string[,]tlcs)
        {
            GridWidth = w;
            GridHeight = h;
            GridTextures = texts;

            GameGridCells = new GameGridCell[h, w];
            EnemyCells = ecs;
            InventoryCells = ivs;
            TriggerCells = tcs;
            TileCells = tlcs;

            for (int r = 0; r < h; r++)
            {
                for (int c = 0; c < w; c++)
                {
                    BuildCell(r, c);
                }
            }

        }
    }
}
