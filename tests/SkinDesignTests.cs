/*
 * Checks cSkinDesign's static drawing and region helpers by painting into a small white bitmap and
 * reading single pixels back, or by probing points of the regions it returns. Paint creates the
 * canvas and hands a Graphics to a lambda, and the caller disposes the returned bitmap in a using
 * block. The region test changes the shared static complex_level and restores it in finally, so
 * later tests see the earlier value.
 */
using System;
using System.Drawing;
using SkinDesign;
using Xunit;

namespace Tests
{
    public class SkinDesignTests
    {
        /// <summary>
        /// The Graphics is disposed before the bitmap is returned, so every drawing call has
        /// finished before pixels are read. The white clear means any pixel a helper leaves
        /// untouched reads back as white.
        /// </summary>
        private static System.Drawing.Bitmap Paint(Action<Graphics> draw)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(20, 10);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                draw(g);
            }
            return bmp;
        }

        [Fact]
        public void Draw_BackgroundAndOutlineOntoBitmap()
        {
            Rectangle client = new Rectangle(0, 0, 20, 10);
            using (System.Drawing.Bitmap bmp = Paint(g =>
            {
                // With the trailing arguments at zero and null, the interior is expected to take
                // the first brush's colour, which is why pixel (5,5) reads black.
                cSkinDesign.DrawBackground(g, client, new SolidBrush(Color.Black), new SolidBrush(Color.White), 0, null, 0);
                // The outline is expected to cover both (0,0) and (19,9), the first and last
                // pixels inside the 20x10 client rectangle.
                cSkinDesign.DrawOutline(g, client, new Pen(Color.Red), 0, null);
            }))
            {
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(19, 9).ToArgb());
            }
        }

        [Fact]
        public void DrawHighlight_ShortOverloadDrawsLikeVerticalOne()
        {
            Rectangle client = new Rectangle(0, 0, 20, 10);
            // Both calls blend black to black with both alphas at 255. The only difference is the
            // extra true argument, so matching column x=5 row by row shows the short overload
            // behaves like the vertical one.
            using (System.Drawing.Bitmap short_form = Paint(g => cSkinDesign.DrawHighlight(g, client, Color.Black, Color.Black, 0, null, 255, 255)))
            using (System.Drawing.Bitmap vertical = Paint(g => cSkinDesign.DrawHighlight(g, client, Color.Black, Color.Black, 0, null, 255, 255, true)))
            {
                for (int y = 0; y < 10; y++)
                {
                    Assert.Equal(vertical.GetPixel(5, y), short_form.GetPixel(5, y));
                }
                // Row 0 is tinted while row 9 stays white, so the highlight reaches the top edge
                // but not the bottom.
                Assert.NotEqual(Color.White.ToArgb(), vertical.GetPixel(5, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), vertical.GetPixel(5, 9).ToArgb());
            }
        }

        [Fact]
        public void GetRegion_RoundsCornersOnlyAtLevelZero()
        {
            Rectangle client = new Rectangle(0, 0, 40, 20);
            // complex_level is static and shared by every caller, so it is saved here for the
            // finally block to restore.
            int level = cSkinDesign.complex_level;
            try
            {
                cSkinDesign.complex_level = 0;
                // At level 0 a radius of 8 with no mask leaves the corner (0,0) outside the region
                // while the centre (20,10) stays inside.
                Region round = cSkinDesign.GetRegion(client, 8, null);
                // With a mask of radius 0, the top-left corner stays inside but the top-right
                // pixel (39,0) is cut away by the mask's value of 8.
                Region chamfered = cSkinDesign.GetRegion(client, 0, new cSkinDesign.cCornerMask(0, 8, 0, 0, false));
                // At level 1 the same radius-8 call is expected to keep (0,0) inside, so no corner
                // is rounded.
                cSkinDesign.complex_level = 1;
                Region plain = cSkinDesign.GetRegion(client, 8, null);
                Assert.False(round.IsVisible(0, 0));
                Assert.True(round.IsVisible(20, 10));
                Assert.True(chamfered.IsVisible(0, 0));
                Assert.False(chamfered.IsVisible(39, 0));
                Assert.True(plain.IsVisible(0, 0));
            }
            finally
            {
                cSkinDesign.complex_level = level;
            }
        }
    }
}
