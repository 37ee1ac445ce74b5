/*
 * Keeps the latest samples in a fixed-size ring and averages them. Add overwrites the oldest slot,
 * and Reset refills every slot with resetValue.
 */
using System;

namespace ElroRia.RiftWorlds.GeneralUtilities
{
    public class CalculatorBuffer
    {
        readonly float[] buffer;
        /// <summary>
        /// Slot the next Add writes; it wraps to 0 past the end.
        /// </summary>
        int currentIndex;
        readonly int resetValue;

        bool hasBufferFilledOnce;

        public bool HasBufferFilledOnce { get { return hasBufferFilledOnce; } }

        public CalculatorBuffer(int length, int resetValue)
        {
            if (length <= 0)
            {
                throw new ArgumentOutOfRangeException("The length must be higher than 0");
            }

            buffer = new float[length];
            this.resetValue = resetValue;

            // Fills the new array with resetValue, so GetAverage gives a value before any Add.
            Reset();
        }

        public void Add(float value)
        {
            buffer[currentIndex] = value;
            currentIndex++;

            if (currentIndex >= buffer.Length)
            {
                currentIndex = 0;
                // Stays true until Reset.
                hasBufferFilledOnce = true;
            }
        }

        public float GetAverage()
        {
            float sum = 0f;

            for (int i = 0; i < buffer.Length; ++i)
            {
                sum += buffer[i];
            }

            // Divides by the full length, so unfilled slots still count as resetValue: with length
            // 4 and reset 0, one Add of 8 gives 2.
            return sum / buffer.Length;
        }

        public void Reset()
        {
            for (int i = 0; i < buffer.Length; ++i)
            {
                buffer[i] = resetValue;
            }

            currentIndex = 0;
            hasBufferFilledOnce = false;
        }
    }
}
