/*
 * Flips every bit of each element in place, so the caller's array changes; the ref array itself is
 * never replaced.
 */
namespace Cyreza.Lib.CsMissingMethods.Array
{
    public class ArrayExtensions
    {
        public static void Invert(ref byte[] input)
        {
            for (var i = 0; i < input.Length;i++ )
            {
                // The cast is needed because ~ on a byte yields an int; for example 0x0F becomes
                // 0xF0.
                input[i] = (byte)~input[i];
            }
        }

        public static void Invert(ref int[] input)
        {
            for (var i = 0; i < input.Length; i++)
            {
                input[i] = ~input[i];
            }
        }
    }
}
