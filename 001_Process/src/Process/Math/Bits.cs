using System;

namespace Process.Math
    {
    public class Bits
    {
        /// <summary>
        /// Reads a bit at a specified position from a byte.
        /// </summary>
        ///
        /// <param name="b">Source byte.</param>
        /// <param name="position">Bit position to read.</param>
        ///
        /// <returns>Returns <b>true</b> if the specified bit is set to 1.
        /// Returns <b>false</b> if the specified bit is set to 0.</returns>
        ///
        public static bool GetBit( byte b, byte position )
        {
            bool bitValue = false;

            // Bit 0 is the most significant: position 0 gives mask 128 and position 7 gives mask
            // 1. Only the low three bits count, so position 9 acts as 1. This is the same pixel
            // order used for 1bpp rows.
            if ((b & (byte)(128 >> (position & 7))) != 0)
                bitValue = true;

            return bitValue;
        }

        /// <summary>
        /// Writes a bit at a specified position to a byte.
        /// </summary>
        ///
        /// <param name="b">Source byte.</param>
        /// <param name="position">Bit position to write.</param>
        /// <param name="newBitValue">New bit value.</param>
        ///
        /// <returns>Returns a byte.</returns>
        ///
        public static byte SetBit( byte b, byte position, bool newBitValue )
        {
            byte mask = (byte)(128 >> (position & 7));

            if (newBitValue)
                return (byte)(b | mask);
            else
                return (byte)(b & ~mask);
        }

    }
}
