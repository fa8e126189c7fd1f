/*
 * A Random subclass whose methods draw bytes from the system's cryptographic generator instead of
 * a seeded sequence, so it can stand wherever a Random is expected. Its results cannot be
 * reproduced from a seed.
 */
using System;
using System.Security.Cryptography;

namespace SpeedDialImageWarlock
{
    public class CryptoRandom : Random
    {
        private RNGCryptoServiceProvider _rng = new RNGCryptoServiceProvider();
        private byte[] _uint32Buffer = new byte[4];

        public CryptoRandom()
        {
        }

        /// <summary>
        /// The seed argument is not used, so two instances built with the same seed still give
        /// different values.
        /// </summary>
        public CryptoRandom(int ignoredSeed)
        {
        }

        public override int Next()
        {
            _rng.GetBytes(_uint32Buffer);
            // Masking off the sign bit gives a value from 0 to int.MaxValue.
            return BitConverter.ToInt32(_uint32Buffer, 0) & 0x7FFFFFFF;
        }

        public override int Next(int maxValue)
        {
            if (maxValue < 0)
                throw new ArgumentOutOfRangeException("maxValue");
            return Next(0, maxValue);
        }

        public override int Next(int minValue, int maxValue)
        {
            if (minValue > maxValue)
                throw new ArgumentOutOfRangeException("minValue");
            if (minValue == maxValue)
                return minValue;
            // long arithmetic keeps the span exact even from int.MinValue to int.MaxValue, where
            // it is 2^32 - 1.
            long diff = (long)maxValue - minValue;
            while (true)
            {
                _rng.GetBytes(_uint32Buffer);
                uint rand = BitConverter.ToUInt32(_uint32Buffer, 0);

                long max = (1 + (long)uint.MaxValue);
                long remainder = max % diff;
                // Redraws the top remainder values of the 2^32 range so every result is equally
                // likely. For a span of 6, 2^32 mod 6 = 4, so the 4 highest draws are redrawn.
                if (rand < max - remainder)
                {
                    return (int)(minValue + (rand % diff));
                }
            }
        }

        public override double NextDouble()
        {
            _rng.GetBytes(_uint32Buffer);
            uint rand = BitConverter.ToUInt32(_uint32Buffer, 0);
            // Dividing by 2^32 gives a value from 0 up to but not including 1.
            return rand / (1.0 + uint.MaxValue);
        }

        public override void NextBytes(byte[] buffer)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");
            _rng.GetBytes(buffer);
        }
    }
}
