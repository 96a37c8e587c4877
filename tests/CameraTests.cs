/*
 * Checks that successive Camera.Update calls accumulate into one transform that offsets by the
 * summed pan and then scales.
 */
using GJ20215_BecauseZombies;
using Microsoft.Xna.Framework;
using Xunit;

public class CameraTests
{
    [Fact]
    public void UpdatesAccumulatePanAndZoomIntoTheTransform()
    {
        Camera camera = new Camera();
        camera.Update(10, 20, 0.5f);
        camera.Update(5, -4, 0.5f);

        Vector2 screen = Vector2.Transform(new Vector2(100, 50), camera.TransformMatrix);

        // The pans sum to (15, 16), and the expected scale is 2, so the point maps to (170, 68),
        // checked to 3 decimal places.
        Assert.Equal((100 - 15) * 2f, screen.X, 3);
        Assert.Equal((50 - 16) * 2f, screen.Y, 3);
    }
}
