/*
 * Turns a whole number into English words in the Indian grouping. It takes off crores, lakhs,
 * thousands and hundreds from largest to smallest, names each count by recursion, and then spells
 * out the remaining 0 to 99.
 */
namespace SymeDex
{
    public class clsGeneral
    {
        static readonly string[] Units = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        /// <summary>
        /// Ordered largest first, so each remainder is smaller than the next scale it is checked
        /// against.
        /// </summary>
        static readonly int[] Scales = { 10000000, 100000, 1000, 100 };
        static readonly string[] ScaleNames = { "Crore", "Lakh", "Thousand", "Hundred" };
        static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// The amount in English words in the Indian system (crore, lakh, thousand, hundred), for
        /// example 150250 gives "One Lakh Fifty Thousand Two Hundred Fifty".
        /// </summary>
        public string ConvertNumbertoWords(int number)
        {
            if (number == 0)
                return Units[0];
            string words = "";
            for (int i = 0; i < Scales.Length; i++)
            {
                if (number / Scales[i] > 0)
                {
                    // The count itself is converted by recursion, so a count of 150 crore becomes
                    // "One Hundred Fifty Crore". For 2305 this step adds "Two Thousand ", then
                    // "Three Hundred ", leaving 5.
                    words += ConvertNumbertoWords(number / Scales[i]) + " " + ScaleNames[i] + " ";
                    number %= Scales[i];
                }
            }
            if (number > 0)
            {
                // Numbers below 20 have their own names; above that, tens and units are joined, so
                // 47 gives "Forty Seven".
                if (number < 20)
                    words += Units[number];
                else
                    words += Tens[number / 10] + (number % 10 > 0 ? " " + Units[number % 10] : "");
            }
            // Trim removes the space left after the last scale name, for example after "Thousand"
            // in 5000.
            return words.Trim();
        }
    }
}
