namespace SymeDex
{
    public class clsGeneral
    {
        static readonly string[] Units = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
            "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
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
            if (number / 10000000 > 0)
            {
                words += ConvertNumbertoWords(number / 10000000) + " Crore ";
                number %= 10000000;
            }
            if (number / 100000 > 0)
            {
                words += ConvertNumbertoWords(number / 100000) + " Lakh ";
                number %= 100000;
            }
            if (number / 1000 > 0)
            {
                words += ConvertNumbertoWords(number / 1000) + " Thousand ";
                number %= 1000;
            }
            if (number / 100 > 0)
            {
                words += ConvertNumbertoWords(number / 100) + " Hundred ";
                number %= 100;
            }
            if (number > 0)
            {
                if (number < 20)
                    words += Units[number];
                else
                    words += Tens[number / 10] + (number % 10 > 0 ? " " + Units[number % 10] : "");
            }
            return words.Trim();
        }
    }
}
