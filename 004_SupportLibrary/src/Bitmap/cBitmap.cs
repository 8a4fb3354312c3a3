using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace SupportLibrary.Bitmap
{
    /// <summary>
    /// Pixel recolouring helpers. They work straight on the locked bitmap memory and change only
    /// pixels inside the given clip rectangle.
    /// </summary>
    public static class cBitmap
    {
        /// <summary>
        /// Different modes how to compare the color of a pixel.
        /// </summary>
        public enum eFindColorMode
        {
            /// <summary>
            /// Exactly compare if the RGB values are equal.
            /// </summary>
            EXACT_RGB_MATCH,
            /// <summary>
            /// Only compare the hue and saturation value from HSB-Color mode.<br />
            /// This results in a color match if only the brightness of the color is different.
            /// </summary>
            HUE_SAT_MATCH,
            /// <summary>
            /// Compare the hue and saturation value from HSB-Color mode, ignore the brightness.<br />
            /// Adjust the brightness afterwards to have the same difference in brightness than a pixel with RGB (<see cref="Color.Red"/>) has on default brightness.
            /// </summary>
            HUE_SAT_MATCH_R_BRIGHTNESS,
            /// <summary>
            /// Compare the hue and saturation value from HSB-Color mode, ignore the brightness.<br />
            /// Adjust the brightness afterwards to have the same difference in brightness than a pixel with RGB (<see cref="Color.Green"/>) has on default brightness.
            /// </summary>
            HUE_SAT_MATCH_G_BRIGHTNESS,
            /// <summary>
            /// Compare the hue and saturation value from HSB-Color mode, ignore the brightness.<br />
            /// Adjust the brightness afterwards to have the same difference in brightness than a pixel with RGB (<see cref="Color.Blue"/>) has on default brightness.
            /// </summary>
            HUE_SAT_MATCH_B_BRIGHTNESS,
        }

        /// <summary>
        /// Helper method. Called when eFindColorMode is set to HUE_SAT_MATCH_?_BRIGHTNESS.<br />
        /// Uses HSB-Color mode ("Hue", "Saturation" and "Brightness" of "Color") for exact value calculation.
        /// </summary>
        /// <param name="c1">Color which should be adjusted to a brightness.</param>
        /// <param name="factor">Brightness factor that the Color we should adjust has on default brightness for the same color. This results in different Stroke Width.</param>
        /// <param name="org_alpha">Original Color that we want to have the adjusted brightness for.</param>
        /// <returns>Color with same RGB and Alpha, but adjusted brightness.</returns>
        private static Color AdjustBrightness(Color c1, float factor, int org_alpha)
        {
            // Alpha is inverted, so an opaque colour gives 0. That inverted value is scaled like a
            // channel and inverted back below.
            int alpha = 255 - c1.A;
            // Example: c1.A 255 gives alpha 0, alphaFlat 0 and new_alpha 255. With c1.A 55 and
            // factor 0.5, alpha is 200 and alphaFlat is 100.
            float alphaFlat = alpha * factor > 255 ? 255 : alpha * factor;
            // Each channel is scaled by factor and capped at 255. Example: R 200 with factor 0.5
            // gives 100. The callers pass factors from 0 to 1, so the cap holds the range when a
            // factor goes above 1.
            float redFlat = c1.R * factor > 255 ? 255 : c1.R * factor;
            float greenFlat = c1.G * factor > 255 ? 255 : c1.G * factor;
            float blueFlat = c1.B * factor > 255 ? 255 : c1.B * factor;
            // The casts truncate toward zero, so 99.9 becomes 99.
            int new_alpha = 255 - (int)alphaFlat;
            // The result is scaled by the pixel's own alpha using integer division. Example: 255 *
            // 128 / 255 = 128, and 100 * 128 / 255 = 50.
            new_alpha = new_alpha * org_alpha / 255;
            // Color.FromArgb throws for values outside 0..255. The caps above keep the values
            // within that range for non-negative factors.
            return Color.FromArgb(new_alpha, (int)redFlat, (int)greenFlat, (int)blueFlat);
        }

        /// <summary>
        /// Returns the address of the pixel after <paramref name="ptrCurrentPixel"/>, moving to the start of the next row after the last pixel of a row.
        /// </summary>
        private static unsafe byte* NextPixel(byte* ptrCurrentPixel, byte* ptrFirstPixel, BitmapData bmpData, int pixelFormatSize)
        {
            int rowOffset = (int)(ptrCurrentPixel - ptrFirstPixel) % bmpData.Stride;
            if (rowOffset + pixelFormatSize >= bmpData.Width * pixelFormatSize)
            {
                return ptrCurrentPixel + (bmpData.Stride - rowOffset);
            }
            return ptrCurrentPixel + pixelFormatSize;
        }

        /// <summary>
        /// Colors all pixels in <paramref name="replace_clip"/> and inside of <paramref name="bitmap"/> that have the color <paramref name="find_color"/> with the color <paramref name="replace_color"/>, the color alpha value of the original pixel stays the same.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3.</param>
        /// <param name="mode">Mode of the color comparison for original color and clip area color, see eFindColorMode for a description of every mode. In comparison to the other modes HUE_SAT_MATCH_?_BRIGHTNESS will be applied again for all pixels of the bitmap. This correctly implies that the color will be merged with the original color value. If the alphas are not the same, another wrong color will be calculated.</param>
        /// <param name="find_color">Color which should be replaced.</param>
        /// <param name="replace_color">Color which <paramref name="find_color"/> is replaced with. The color alpha value of the original pixel stays the same.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static void ReplaceColor(System.Drawing.Bitmap bitmap, eFindColorMode mode, Color find_color, Color replace_color, Rectangle replace_clip)
        {
            // A mode value outside the enum leaves the bitmap unchanged.
            switch (mode)
            {
                case eFindColorMode.EXACT_RGB_MATCH:
                    ReplaceColorUnsafe(bitmap, find_color, replace_color, replace_clip);
                    break;
                case eFindColorMode.HUE_SAT_MATCH:
                    ReplaceColorUnsafe2(bitmap, find_color, replace_color, replace_clip);
                    break;
                case eFindColorMode.HUE_SAT_MATCH_R_BRIGHTNESS:
                    ReplaceColorUnsafe2Red(bitmap, find_color, replace_color, replace_clip);
                    break;
                case eFindColorMode.HUE_SAT_MATCH_G_BRIGHTNESS:
                    ReplaceColorUnsafe2Green(bitmap, find_color, replace_color, replace_clip);
                    break;
                case eFindColorMode.HUE_SAT_MATCH_B_BRIGHTNESS:
                    ReplaceColorUnsafe2Blue(bitmap, find_color, replace_color, replace_clip);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// http://www.codeproject.com/KB/GDI-plus/CsTranspTutorial2.aspx
        /// <br />
        /// Replaces the original Color with the Replacement Color.
        /// <br />
        /// Only the RGB values of a pixel are compared and replaced, its alpha value stays the same.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3</param>
        /// <param name="originalColor">Color which should be replaced.</param>
        /// <param name="replacementColor">Color which the original Color should be replaced with.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static unsafe void ReplaceColorUnsafe(System.Drawing.Bitmap bitmap, Color originalColor, Color replacementColor, Rectangle replace_clip)
        {
            // The bytes are in B, G, R, A order to match the order GDI+ uses in memory for 24 and
            // 32 bit pixels, so index i compares the same channel.
            byte[] oColor = { originalColor.B, originalColor.G, originalColor.R, originalColor.A };
            byte[] rColor = { replacementColor.B, replacementColor.G, replacementColor.R, replacementColor.A };

            // Default Aply32BppPixelFormat for all pixelFormatSize == 4 bmp files
            // It does not matter which ImageLockMode we pass, it just needs Read and Write stuff now.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            // This is bytes per pixel. Formats below 24 bits give 0, 1 or 2 and are left untouched
            // by the check below.
            int pixelFormatSize = System.Drawing.Image.GetPixelFormatSize(bmpData.PixelFormat) / 8;

            // pixelSize has to be at least 3 to match all the r, g and b values. if it'S 4 there'S an alpha value stored too.
            if (pixelFormatSize >= 3)
            {
                // Scan0 is valid only between LockBits and UnlockBits.
                byte* ptrFirstPixel = (byte*)(void*)bmpData.Scan0;
                // Stride times Height spans the whole locked buffer, including any padding bytes
                // at the end of each row.
                byte* ptrLastPixel = ptrFirstPixel + bmpData.Stride * bmpData.Height;

                int currentX = 0;
                int currentY = 0;

                // The pointer advances one whole pixel each step, walking the buffer row after
                // row and skipping the padding bytes at the end of each row.
                for (byte* ptrCurrentPixel = ptrFirstPixel; ptrCurrentPixel < ptrLastPixel; ptrCurrentPixel = NextPixel(ptrCurrentPixel, ptrFirstPixel, bmpData, pixelFormatSize))
                {
                    // X comes from the byte offset within the row and Y from the row number.
                    // Example: Stride 12, 3 bytes per pixel and offset 15 give Y 1 and X 1.
                    currentX = ((int)ptrCurrentPixel - (int)ptrFirstPixel) % bmpData.Stride / pixelFormatSize;
                    currentY = ((int)ptrCurrentPixel - (int)ptrFirstPixel) / bmpData.Stride;
                    // Rectangle.Contains includes the left and top edges but excludes the right
                    // and bottom edges.
                    if (replace_clip.Contains(currentX, currentY))
                    {
                        bool pixel_found = true;
                        // Only the first three bytes, B, G and R, are compared, so the alpha of
                        // find_color plays no part.
                        for (int i = 0; i < 3; i++)
                        {
                            if (*(ptrCurrentPixel + i) != oColor[i])
                            {
                                pixel_found = false;
                                break;
                            }
                        }

                        if (pixel_found)
                        {
                            // Only B, G and R are written, so the pixel keeps its own alpha.
                            for (int i = 0; i < 3; i++)
                            {
                                *(ptrCurrentPixel + i) = rColor[i];                                                 // pixel is replaced with RGB color
                            }
                        }
                    }
                }
            }

            // UnlockBits writes the changes back and releases the lock. The bitmap cannot be
            // locked again until this runs.
            bitmap.UnlockBits(bmpData);
        }

        /// <summary>
        /// http://www.codeproject.com/KB/GDI-plus/CsTranspTutorial2.aspx
        /// <br />
        /// Replaces the original Color with the Replacement Color.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3.</param>
        /// <param name="originalColor">Color which should be replaced.</param>
        /// <param name="replacementColor">Color which the original Color should be replaced with. Also the brightness of replacementColor will be adjusted to match the brightness of originalColor here.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static unsafe void ReplaceColorUnsafe2(System.Drawing.Bitmap bitmap, Color originalColor, Color replacementColor, Rectangle replace_clip)
        {
            float hue = originalColor.GetHue();
            float saturation = originalColor.GetSaturation();

            // Default Aply32BppPixelFormat for all pixelFormatSize == 4 bmp files
            // It does not matter which ImageLockMode we pass, it just needs Read and Write stuff now.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            int pixelFormatSize = System.Drawing.Image.GetPixelFormatSize(bmpData.PixelFormat) / 8;

            // pixelSize has to be at least 3 to match all the r, g and b values. if it'S 4 there'S an alpha value stored too.
            if (pixelFormatSize >= 3)
            {
                byte* ptrFirstPixel = (byte*)(void*)bmpData.Scan0;
                byte* ptrLastPixel = ptrFirstPixel + bmpData.Stride * bmpData.Height;

                int currentX = 0;
                int currentY = 0;

                for (byte* ptrCurrentPixel = ptrFirstPixel; ptrCurrentPixel < ptrLastPixel; ptrCurrentPixel = NextPixel(ptrCurrentPixel, ptrFirstPixel, bmpData, pixelFormatSize))
                {
                    currentX = ((int)ptrCurrentPixel - (int)ptrFirstPixel) % bmpData.Stride / pixelFormatSize;
                    currentY = ((int)ptrCurrentPixel - (int)ptrFirstPixel) / bmpData.Stride;
                    if (replace_clip.Contains(currentX, currentY))
                    {
                        Color c = Color.Black;
                        // A 3-byte pixel has no alpha byte, so the colour is built as opaque.
                        if (pixelFormatSize == 3)
                        {
                            c = Color.FromArgb(*(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }
                        else
                        {
                            // assume 4 here
                            c = Color.FromArgb(*(ptrCurrentPixel + 3), *(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }

                        // Hue and saturation must be exactly equal as floats. Pixels with the same
                        // hue and saturation but a different brightness still match.
                        if (c.GetHue() == hue && c.GetSaturation() == saturation)
                        {
                            // Alpha doesnt need to match in this method
                            float brightness = c.GetBrightness();
                            // The pixel's HSB brightness, from 0 to 1, scales the replacement, and
                            // the pixel's alpha scales the result's alpha. Example: brightness 0.5
                            // with replacement R 200 gives R 100.
                            Color cAdjusted = AdjustBrightness(replacementColor, brightness, c.A);
                            *(ptrCurrentPixel) = cAdjusted.B;
                            *(ptrCurrentPixel + 1) = cAdjusted.G;
                            *(ptrCurrentPixel + 2) = cAdjusted.R;
                            // A 3-byte pixel has no alpha byte to write.
                            if (pixelFormatSize == 4)
                            {
                                *(ptrCurrentPixel + 3) = cAdjusted.A;
                            }
                        }
                    }
                }
            }

            bitmap.UnlockBits(bmpData);
        }

        /// <summary>
        /// http://www.codeproject.com/KB/GDI-plus/CsTranspTutorial2.aspx
        /// <br />
        /// Replaces the original Color with the Replacement Color.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3.</param>
        /// <param name="originalColor">Color which should be replaced.</param>
        /// <param name="replacementColor">Color which the original Color should be replaced with. Also the brightness of replacementColor will be adjusted to match the brightness of originalColor here.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static unsafe void ReplaceColorUnsafe2Red(System.Drawing.Bitmap bitmap, Color originalColor, Color replacementColor, Rectangle replace_clip)
        {
            float hue = originalColor.GetHue();
            float saturation = originalColor.GetSaturation();

            // Default Aply32BppPixelFormat for all pixelFormatSize == 4 bmp files
            // It does not matter which ImageLockMode we pass, it just needs Read and Write stuff now.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            int pixelFormatSize = System.Drawing.Image.GetPixelFormatSize(bmpData.PixelFormat) / 8;

            // pixelSize has to be at least 3 to match all the r, g and b values. if it'S 4 there'S an alpha value stored too.
            if (pixelFormatSize >= 3)
            {
                byte* ptrFirstPixel = (byte*)(void*)bmpData.Scan0;
                byte* ptrLastPixel = ptrFirstPixel + bmpData.Stride * bmpData.Height;

                int currentX = 0;
                int currentY = 0;

                for (byte* ptrCurrentPixel = ptrFirstPixel; ptrCurrentPixel < ptrLastPixel; ptrCurrentPixel = NextPixel(ptrCurrentPixel, ptrFirstPixel, bmpData, pixelFormatSize))
                {
                    currentX = ((int)ptrCurrentPixel - (int)ptrFirstPixel) % bmpData.Stride / pixelFormatSize;
                    currentY = ((int)ptrCurrentPixel - (int)ptrFirstPixel) / bmpData.Stride;
                    if (replace_clip.Contains(currentX, currentY))
                    {
                        Color c = Color.Black;
                        if (pixelFormatSize == 3)
                        {
                            c = Color.FromArgb(*(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }
                        else
                        {
                            // assume 4 here
                            c = Color.FromArgb(*(ptrCurrentPixel + 3), *(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }

                        // The match rule is the same as the hue and saturation mode. Only the
                        // brightness factor below differs.
                        if (c.GetHue() == hue && c.GetSaturation() == saturation)
                        {
                            // Alpha doesnt need to match in this method
                            float brightness = c.R / 255.0f;
                            // The factor is the pixel's red channel divided by 255. Example: R 128
                            // gives about 0.502.
                            Color cAdjusted = AdjustBrightness(replacementColor, brightness, c.A);
                            *(ptrCurrentPixel) = cAdjusted.B;
                            *(ptrCurrentPixel + 1) = cAdjusted.G;
                            *(ptrCurrentPixel + 2) = cAdjusted.R;
                            if (pixelFormatSize == 4)
                            {
                                *(ptrCurrentPixel + 3) = cAdjusted.A;
                            }
                        }
                    }
                }
            }

            bitmap.UnlockBits(bmpData);
        }

        /// <summary>
        /// http://www.codeproject.com/KB/GDI-plus/CsTranspTutorial2.aspx
        /// <br />
        /// Replaces the original Color with the Replacement Color.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3.</param>
        /// <param name="originalColor">Color which should be replaced.</param>
        /// <param name="replacementColor">Color which the original Color should be replaced with. Also the brightness of replacementColor will be adjusted to match the brightness of originalColor here.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static unsafe void ReplaceColorUnsafe2Green(System.Drawing.Bitmap bitmap, Color originalColor, Color replacementColor, Rectangle replace_clip)
        {
            float hue = originalColor.GetHue();
            float saturation = originalColor.GetSaturation();

            // Default Aply32BppPixelFormat for all pixelFormatSize == 4 bmp files
            // It does not matter which ImageLockMode we pass, it just needs Read and Write stuff now.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            int pixelFormatSize = System.Drawing.Image.GetPixelFormatSize(bmpData.PixelFormat) / 8;

            // pixelSize has to be at least 3 to match all the r, g and b values. if it'S 4 there'S an alpha value stored too.
            if (pixelFormatSize >= 3)
            {
                byte* ptrFirstPixel = (byte*)(void*)bmpData.Scan0;
                byte* ptrLastPixel = ptrFirstPixel + bmpData.Stride * bmpData.Height;

                int currentX = 0;
                int currentY = 0;

                for (byte* ptrCurrentPixel = ptrFirstPixel; ptrCurrentPixel < ptrLastPixel; ptrCurrentPixel = NextPixel(ptrCurrentPixel, ptrFirstPixel, bmpData, pixelFormatSize))
                {
                    currentX = ((int)ptrCurrentPixel - (int)ptrFirstPixel) % bmpData.Stride / pixelFormatSize;
                    currentY = ((int)ptrCurrentPixel - (int)ptrFirstPixel) / bmpData.Stride;
                    if (replace_clip.Contains(currentX, currentY))
                    {
                        Color c = Color.Black;
                        if (pixelFormatSize == 3)
                        {
                            c = Color.FromArgb(*(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }
                        else
                        {
                            // assume 4 here
                            c = Color.FromArgb(*(ptrCurrentPixel + 3), *(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }

                        if (c.GetHue() == hue && c.GetSaturation() == saturation)
                        {
                            // Alpha doesnt need to match in this method
                            float brightness = c.G / 255.0f;
                            // The factor is the pixel's green channel divided by 255. Example: G
                            // 255 gives 1, so the replacement channels stay unchanged.
                            Color cAdjusted = AdjustBrightness(replacementColor, brightness, c.A);
                            *(ptrCurrentPixel) = cAdjusted.B;
                            *(ptrCurrentPixel + 1) = cAdjusted.G;
                            *(ptrCurrentPixel + 2) = cAdjusted.R;
                            if (pixelFormatSize == 4)
                            {
                                *(ptrCurrentPixel + 3) = cAdjusted.A;
                            }
                        }
                    }
                }
            }

            bitmap.UnlockBits(bmpData);
        }

        /// <summary>
        /// http://www.codeproject.com/KB/GDI-plus/CsTranspTutorial2.aspx
        /// <br />
        /// Replaces the original Color with the Replacement Color.
        /// </summary>
        /// <param name="bitmap">Bitmap to change colors on, can have any PixelFormat that has a value pixelFormatSize >= 3.</param>
        /// <param name="originalColor">Color which should be replaced.</param>
        /// <param name="replacementColor">Color which the original Color should be replaced with. Also the brightness of replacementColor will be adjusted to match the brightness of originalColor here.</param>
        /// <param name="replace_clip">Only pixels with x|y position inside of this clip rectangle are allowed to be replaced.</param>
        public static unsafe void ReplaceColorUnsafe2Blue(System.Drawing.Bitmap bitmap, Color originalColor, Color replacementColor, Rectangle replace_clip)
        {
            float hue = originalColor.GetHue();
            float saturation = originalColor.GetSaturation();

            // Default Aply32BppPixelFormat for all pixelFormatSize == 4 bmp files
            // It does not matter which ImageLockMode we pass, it just needs Read and Write stuff now.
            BitmapData bmpData = bitmap.LockBits(new Rectangle(Point.Empty, bitmap.Size), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            int pixelFormatSize = System.Drawing.Image.GetPixelFormatSize(bmpData.PixelFormat) / 8;

            // pixelSize has to be at least 3 to match all the r, g and b values. if it'S 4 there'S an alpha value stored too.
            if (pixelFormatSize >= 3)
            {
                byte* ptrFirstPixel = (byte*)(void*)bmpData.Scan0;
                byte* ptrLastPixel = ptrFirstPixel + bmpData.Stride * bmpData.Height;

                int currentX = 0;
                int currentY = 0;

                for (byte* ptrCurrentPixel = ptrFirstPixel; ptrCurrentPixel < ptrLastPixel; ptrCurrentPixel = NextPixel(ptrCurrentPixel, ptrFirstPixel, bmpData, pixelFormatSize))
                {
                    currentX = ((int)ptrCurrentPixel - (int)ptrFirstPixel) % bmpData.Stride / pixelFormatSize;
                    currentY = ((int)ptrCurrentPixel - (int)ptrFirstPixel) / bmpData.Stride;
                    if (replace_clip.Contains(currentX, currentY))
                    {
                        Color c = Color.Black;
                        if (pixelFormatSize == 3)
                        {
                            c = Color.FromArgb(*(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }
                        else
                        {
                            // assume 4 here
                            c = Color.FromArgb(*(ptrCurrentPixel + 3), *(ptrCurrentPixel + 2), *(ptrCurrentPixel + 1), *(ptrCurrentPixel));
                        }

                        if (c.GetHue() == hue && c.GetSaturation() == saturation)
                        {
                            // Alpha doesnt need to match in this method
                            float brightness = c.B / 255.0f;
                            // The factor is the pixel's blue channel divided by 255. Example: B 0
                            // gives 0, which makes every channel 0 and the alpha equal to the
                            // pixel's alpha.
                            Color cAdjusted = AdjustBrightness(replacementColor, brightness, c.A);
                            *(ptrCurrentPixel) = cAdjusted.B;
                            *(ptrCurrentPixel + 1) = cAdjusted.G;
                            *(ptrCurrentPixel + 2) = cAdjusted.R;
                            if (pixelFormatSize == 4)
                            {
                                *(ptrCurrentPixel + 3) = cAdjusted.A;
                            }
                        }
                    }
                }
            }

            bitmap.UnlockBits(bmpData);
        }
    }
}
