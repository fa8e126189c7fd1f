/*
 * Draws many numbers from CryptoRandom to check the range of each overload, then checks which
 * parameter each argument error names.
 */
using System;
using System.Linq;
using Xunit;

namespace SpeedDialImageWarlock.Tests
{
    public class CryptoRandomTests
    {
        [Fact]
        public void NumbersStayInTheirRanges()
        {
            var random = new CryptoRandom();
            int[] draws = Enumerable.Range(0, 600).Select(i => random.Next(3)).ToArray();
            Assert.All(draws, n => Assert.InRange(n, 0, 2));
            // 600 draws of Next(3) must reach all three values, so no value is left out.
            Assert.Equal(3, draws.Distinct().Count());
            Assert.All(Enumerable.Range(0, 300).Select(i => random.Next(-5, 5)), n => Assert.InRange(n, -5, 4));
            Assert.All(Enumerable.Range(0, 300).Select(i => random.Next()), n => Assert.InRange(n, 0, int.MaxValue));
            // The upper bound stays exclusive even across the whole int range.
            Assert.All(Enumerable.Range(0, 300).Select(i => random.Next(int.MinValue, int.MaxValue)), n => Assert.InRange(n, int.MinValue, int.MaxValue - 1));
            // Negative results must appear, so a range that spans zero is not folded onto the
            // positives.
            Assert.Contains(Enumerable.Range(0, 300).Select(i => random.Next(int.MinValue, int.MaxValue)), n => n < 0);
            // When both bounds are equal, that bound is returned.
            Assert.Equal(7, random.Next(7, 7));
            Assert.All(Enumerable.Range(0, 300).Select(i => random.NextDouble()), d => Assert.True(d >= 0 && d < 1));
        }

        [Fact]
        public void ArgumentErrorsNameTheirArgument()
        {
            var random = new CryptoRandom();
            Assert.Equal("maxValue", Assert.Throws<ArgumentOutOfRangeException>(() => random.Next(-1)).ParamName);
            Assert.Equal("minValue", Assert.Throws<ArgumentOutOfRangeException>(() => random.Next(2, 1)).ParamName);
            Assert.Equal("buffer", Assert.Throws<ArgumentNullException>(() => random.NextBytes(null)).ParamName);
        }
    }
}
