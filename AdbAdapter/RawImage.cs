/*
 * Holds a framebuffer image description and its pixel bytes. readHeader fills the depth, size,
 * dimensions and per-channel bit positions from a little-endian header. getARGB then uses those
 * positions to turn the bytes at a byte offset into one packed color, so the header must be read
 * and data filled first.
 */
namespace AdbAdapter {
    public class RawImage {
        public int version;
        public int bpp;
        public int size;
        public int width;
        public int height;
        public int red_offset;
        public int red_length;
        public int blue_offset;
        public int blue_length;
        public int green_offset;
        public int green_length;
        public int alpha_offset;
        public int alpha_length;
        public byte[] data;

        public bool readHeader(int version, byte[] buf) {
            // Version is stored even when the header is rejected and false is returned; the other
            // fields then keep their earlier values.
            this.version = version;
            int offset = 0;

            // This header holds only size, width and height, so the depth is 16 and the channel
            // layout is fixed to RGB565.
            if (version == 16) {
                // 16 bit image data
                bpp = 16;
                size = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                width = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                height = ScreenSyncUtility.GetLittleEndianInt(buf, offset);

                red_offset = 11;
                red_length = 5;
                green_offset = 5;
                green_length = 6;
                blue_offset = 0;
                blue_length = 5;
                alpha_offset = 0;
                alpha_length = 0;
            } else if (version == 1) {
                // Version 1 reads twelve 4-byte fields in order; the blue offset and length come
                // before the green ones.
                bpp = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                size = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                width = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                height = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                red_offset = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                red_length = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                blue_offset = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                blue_length = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                green_offset = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                green_length = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                alpha_offset = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
                offset += 4;
                alpha_length = ScreenSyncUtility.GetLittleEndianInt(buf, offset);
            } else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Shifts x right by y bits logically. After the first one-bit shift, masking with
        /// int.MaxValue clears the sign bit so no ones are copied down. For x = 0x80000000 and y =
        /// 24, this gives 0x40000000 and then 0x80.
        /// </summary>
        private int ALIGN(int x, int y) {
            int mask;
            if (y != 0) {
                mask = int.MaxValue;
                x >>= 1;
                x &= mask;
                x >>= (y - 1);
            }
            return x;
        }
        
        public int getARGB(int index) {
            int color;

            if (bpp == 16) {
                // Pixel bytes are little-endian, so the first byte is the low byte of the value.
                color = data[index] & 0xFF;
                color |= ((data[index + 1] << 8) & 0xFF00);
            } else if (bpp == 32) {
                color = data[index] & 0xFF;
                color |= ((data[index + 1] & 0xFF) << 8);
                color |= ((data[index + 2] & 0xFF) << 16);
                color |= ((data[index + 3] & 0xFF) << 24);
            } else {
                throw new System.Exception("not implemented for this bpp");
            }

            // Each channel is shifted down to bit 0, cut to its length and widened to 8 bits. For
            // the RGB565 value 0xF800, red is (0xF800 >> 11) & 0x1F = 0x1F, which is shifted by 3
            // to 0xF8, while green and blue are 0.
            int r = (ALIGN(color, red_offset) & mask(red_length)) << (8 - red_length);
            int g = (ALIGN(color, green_offset) & mask(green_length)) << (8 - green_length);
            int b = (ALIGN(color, blue_offset) & mask(blue_length)) << (8 - blue_length);
            int a;

            // Formats without an alpha field are treated as fully opaque.
            if (alpha_length == 0) {
                a = 0xFF;
            } else {
                a = (ALIGN(color, alpha_offset) & mask(alpha_length)) << (8 - alpha_length);
            }

            // For the 0xF800 pixel this returns 0xFF0000F8, with red in the lowest byte.
            return a << 24 | b << 16 | g << 8 | r;
        }

        private static int mask(int v) {
            // A length of 5 gives 0x1F, and a length of 0 gives 0.
            return (1 << v) - 1;
        }
    }
}
