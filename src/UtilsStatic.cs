using System.Drawing;

namespace RecordIt
{
    static class UtilsStatic
    {
        /// <summary>
        /// Returns a copy of the bitmap in the given colour: each pixel keeps its alpha and takes the
        /// colour scaled by the pixel's own brightness.
        /// </summary>
        public static Bitmap ColorTint(Bitmap sourceBitmap, int blue, int green, int red)
        {
            Bitmap tinted = new Bitmap(sourceBitmap.Width, sourceBitmap.Height);
            for (int x = 0; x < sourceBitmap.Width; x++)
            {
                for (int y = 0; y < sourceBitmap.Height; y++)
                {
                    Color pixel = sourceBitmap.GetPixel(x, y);
                    float brightness = pixel.GetBrightness();
                    tinted.SetPixel(x, y, Color.FromArgb(pixel.A, (int)(red * brightness), (int)(green * brightness), (int)(blue * brightness)));
                }
            }
            return tinted;
        }
    }
}
