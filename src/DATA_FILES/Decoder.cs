/*
 * Undoes a 4-byte XOR on each uint. After every call, each key byte advances by 89 (mod 256), so
 * Reset must run first and values must be decoded in stream order.
 */
namespace Torvorio.DATA_FILES {
    public class Decoder {
        private static byte[] XorCode;
        public static uint Decode(uint Code) {
            byte[] buffer = System.BitConverter.GetBytes(Code);
            for (int i = 0; i < 4; i++) {
                buffer[i] = (byte)(buffer[i] ^ XorCode[i]);
                XorCode[i] = (byte)(XorCode[i] + 89);
            }
            return System.BitConverter.ToUInt32(buffer, 0);
        }
        public static void Reset() {
            XorCode = new byte[] { 101, 72, 53, 0x1e };
        }
    }
}
