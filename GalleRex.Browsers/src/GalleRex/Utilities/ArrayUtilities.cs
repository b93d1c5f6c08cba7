using System;

namespace GalleRex.Utilities
{
    /// <summary>
    /// Comparisons and searches on arrays.
    /// </summary>
    public static class ArrayUtilities
    {
        /// <summary>
        /// True if both arrays are null, or hold the same bytes.
        /// </summary>
        public static bool CompareByteArrays(byte[] first, byte[] second)
        {
            if (first == null || second == null)
                return first == second;
            if (first.Length != second.Length)
                return false;
            for (int i = 0; i < first.Length; i++)
            {
                if (first[i] != second[i])
                    return false;
            }
            return true;
        }

        /// <summary>
        /// True if the array holds the value.
        /// </summary>
        public static bool ArrayContains<T>(T[] array, T value)
        {
            return Array.IndexOf(array, value) >= 0;
        }
    }
}
