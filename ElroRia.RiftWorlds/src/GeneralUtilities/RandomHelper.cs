/*
 * Wraps one System.Random, created once when the class is first used, so every caller draws from
 * the same sequence.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public static class RandomHelper
    {
        static RandomHelper()
        {
            rand = new System.Random();
        }

        private static System.Random rand;

        public static float RandomFloat()
        {
            return (float)(rand.NextDouble());
        }

        public static int RandomInt(int max)
        {
            // Returns 0 to max - 1; a max of 0 returns 0 and a negative max throws
            // ArgumentOutOfRangeException.
            return rand.Next(max);
        }

        /// <summary>
        /// Gets a random value between min and max, excluding max
        /// </summary>
        public static int RandomInt(int min, int max)
        {
            return rand.Next(min, max);
        }

        public static float RandomFloatWithinRange(float min, float max)
        {
            // Scales a draw from [0, 1) onto the range: min 2, max 5 and a draw of 0.5 give 0.5 *
            // 3 + 2 = 3.5.
            return (float)rand.NextDouble() * (max - min) + min;
        }

        /// <summary>
        /// Randomly shuffles the values within an array.
        /// </summary>
        public static void Shuffle(int[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                int randomIndex = RandomInt(0, array.Length);
                int temp = array[randomIndex];
                array[randomIndex] = array[i];
                array[i] = temp;
            }
        }
    }
}
