namespace LANNOTRA
{
    public static class Utility
    {
        /// <summary>
        /// Bit i of the result is set where bits[i] is 1, for the first count entries.
        /// </summary>
        public static uint BitToLong(byte[] bits, int count)
        {
            uint result = 0;
            for (int i = 0; i < count; i++)
            {
                // Only a byte of exactly 1 sets a bit; count must not exceed bits.Length.
                if (bits[i] == 1) result |= 1u << i;
            }
            return result;
        }
    }
}
