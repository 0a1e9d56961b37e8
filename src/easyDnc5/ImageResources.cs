// Placeholders for the program's images: every member returns a new blank bitmap.
using System.Drawing;

namespace easyDnc5
{
    /// <summary>
    /// Each member builds a new 16 by 16 bitmap on every call. None is cached, so no two callers
    /// share an image, and disposing one leaves the others intact.
    /// </summary>
    public static class ImageResources
    {
        private static Bitmap blank()
        {
            // A new bitmap of this size is fully transparent until something is drawn on it.
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// The named methods and the properties below are interchangeable: all of them return a
        /// fresh blank bitmap of the same size.
        /// </summary>
        public static Bitmap jo() { return blank(); }
        public static Bitmap iv() { return blank(); }
        public static Bitmap iz() { return blank(); }
        public static Bitmap jr() { return blank(); }
        public static Bitmap jj() { return blank(); }
        public static Bitmap ir() { return blank(); }
        public static Bitmap jl() { return blank(); }
        public static Bitmap jq() { return blank(); }
        public static Bitmap iu() { return blank(); }
        public static Bitmap jy() { return blank(); }
        public static Bitmap jz() { return blank(); }
        public static Bitmap jx() { return blank(); }
        public static Bitmap jb() { return blank(); }
        public static Bitmap yp() { return blank(); }
        public static Bitmap ja() { return blank(); }
        public static Bitmap jv() { return blank(); }
        public static Bitmap jp() { return blank(); }
        public static Bitmap iy() { return blank(); }
        public static Bitmap ji() { return blank(); }

        /// <summary>
        /// These are properties, so each read of one builds another bitmap.
        /// </summary>
        public static Bitmap imgFileSave { get { return blank(); } }
        public static Bitmap imgReceive { get { return blank(); } }
        public static Bitmap imgClear { get { return blank(); } }
        public static Bitmap imgFormText { get { return blank(); } }
        public static Bitmap imgSave { get { return blank(); } }
        public static Bitmap imgInfo { get { return blank(); } }
        public static Bitmap l35 { get { return blank(); } }
    }
}
