// Stand-in for the GDIDB double-buffer library, which no registry serves: a bitmap in memory that
// the program draws into through g and then shows as memoryBitmap.
using System.Drawing;

namespace GDIDB
{
    public class DBGraphics
    {
        public Graphics g;
        public Bitmap memoryBitmap;

        public bool CreateDoubleBuffer(Graphics g, int width, int height)
        {
            if (width <= 0 || height <= 0)
                return false;
            if (this.g != null)
                this.g.Dispose();
            memoryBitmap = new Bitmap(width, height);
            this.g = Graphics.FromImage(memoryBitmap);
            return true;
        }

        public bool CanDoubleBuffer()
        {
            return g != null;
        }
    }
}
