using System.Drawing;
using System.Drawing.Imaging;

namespace ALVILIO
{
    /// <summary>
    /// A pixel of a bitmap locked as 32 bpp ARGB.
    /// </summary>
    public struct BGRA
    {
        public byte blue;
        public byte green;
        public byte red;
        public byte alpha;
    }

    /// <summary>
    /// Direct pixel access to a bitmap (wrapped, not copied); lock it, use the indexer, unlock it.
    /// </summary>
    public unsafe class UnsafeBitmap
    {
        private Bitmap bitmap;
        private BitmapData bitmapData;
        private byte* pBase;
        private int stride;

        public UnsafeBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public Point Size
        {
            get { return new Point(bitmap.Width, bitmap.Height); }
        }

        public void LockBitmap()
        {
            bitmapData = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            stride = bitmapData.Stride;
            pBase = (byte*)bitmapData.Scan0.ToPointer();
        }

        public BGRA* this[int x, int y]
        {
            get { return (BGRA*)(pBase + y * stride + x * sizeof(BGRA)); }
        }

        public void UnlockBitmap()
        {
            bitmap.UnlockBits(bitmapData);
            bitmapData = null;
            pBase = null;
        }
    }
}
