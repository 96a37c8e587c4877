/*
 * Tracks a 2D view offset and zoom and builds the matrix that maps world positions to screen
 * positions. Update adds deltas to both and rebuilds TransformMatrix, which callers read
 * afterwards; until the first Update call it stays identity.
 */
namespace GJ20215_BecauseZombies
{
    class Camera
    {
        private Vect2D Position;
        private Vect2D HighConstraints;
        private Vect2D LowConstraints;

        private float Zoom;

        public Microsoft.Xna.Framework.Matrix TransformMatrix;
        private Microsoft.Xna.Framework.Matrix TranslateMatrix;
        private Microsoft.Xna.Framework.Matrix ScalingMatrix;

        public Camera()
        {
            Position.X = 0;
            Position.Y = 0;

            LowConstraints.X = 0;
            LowConstraints.Y = 0;

            HighConstraints.X = 0;
            HighConstraints.Y = 0;

            Zoom = 1.0f;

            TranslateMatrix = Microsoft.Xna.Framework.Matrix.Identity;
            ScalingMatrix = Microsoft.Xna.Framework.Matrix.Identity;
            TransformMatrix = Microsoft.Xna.Framework.Matrix.Identity;
        }
        public void Update(int dx , int dy, float dz)
        {
            Position.X += dx;
            Position.Y += dy;
            Zoom += dz;
            TranslateMatrix = Microsoft.Xna.Framework.Matrix.CreateTranslation(-Position.X, -Position.Y, 0);
            ScalingMatrix = Microsoft.Xna.Framework.Matrix.CreateScale(Zoom);
            // XNA multiplies row vectors, so the translation applies before the scale. With
            // Position (100, 50) and Zoom 2, world point (110, 50) becomes (10, 0) and then (20,
            // 0).
            TransformMatrix = TranslateMatrix * ScalingMatrix;
        }
    }

}
