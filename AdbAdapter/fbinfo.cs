using System.Drawing.Imaging;
using System.Net.Sockets;

namespace AdbAdapter
{
    /// <summary>
    /// Header of the device framebuffer; the field order has to stay as it is, because SizeOf gives
    /// the byte count expected from the wire.
    /// </summary>
    public struct fbinfo
    {

        /// <summary>
        /// Byte size of this struct as marshalled; thirteen ints give 52.
        /// </summary>
        public static readonly int meSize;

        public int version;   /* version number of this structure */
        public int bpp;    /* bits per pixel */
        public int size;   /* size of framebuffer memory */

        public int width;  /* number of pixels in each line */
        public int height; /* number of lines in the buffer */

        public int red_offset;   /* beginning of red bits in the pixel */
        public int red_length;   /* number of red bits in the pixel */
        public int blue_offset;  /* beginning of blue bits in the pixel */
        public int blue_length;  /* number of blue bits in the pixel */
        public int green_offset; /* beginning of green bits in the pixel */
        public int green_length; /* number of green bits in the pixel */
        public int alpha_offset; /* beginning of alpha bits in the pixel */
        public int alpha_length; /* number of alpha bits in the pixel */

        static fbinfo()
        {
            meSize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(fbinfo));
        }
    }
}
