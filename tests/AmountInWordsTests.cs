/*
 * Checks ConvertNumbertoWords against Indian grouping. 150250 is one lakh, fifty thousand and 250;
 * 21000000 is two crore and ten lakh. Zero groups are omitted, and crores above 99 are read with
 * hundreds.
 */
using SymeDex;
using Xunit;

namespace Tests
{
    public class AmountInWordsTests
    {
        [Theory]
        [InlineData(0, "Zero")]
        [InlineData(7, "Seven")]
        [InlineData(13, "Thirteen")]
        [InlineData(40, "Forty")]
        [InlineData(99, "Ninety Nine")]
        [InlineData(305, "Three Hundred Five")]
        [InlineData(12000, "Twelve Thousand")]
        [InlineData(150250, "One Lakh Fifty Thousand Two Hundred Fifty")]
        [InlineData(21000000, "Two Crore Ten Lakh")]
        [InlineData(1234567890, "One Hundred Twenty Three Crore Forty Five Lakh Sixty Seven Thousand Eight Hundred Ninety")]
        public void AmountsInIndianWords(int amount, string words)
        {
            Assert.Equal(words, new clsGeneral().ConvertNumbertoWords(amount));
        }
    }
}
