/*
 * Converts loosely typed values, such as database fields, into typed values, returning a default
 * when the value is null or cannot be converted. It also validates e-mail and numeric strings and
 * rounds amounts to a step counted in hundredths. Every member is static and stateless, so calls
 * need no order.
 */
namespace KIOSK.DAL
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    public static class clsUtility
    {
        /// <summary>
        /// Uses a current-culture Convert.ToDecimal and reports whether it threw. A null string
        /// converts to zero, so it counts as decimal.
        /// </summary>
        public static bool IsDecimal(this string num)
        {
            var bIsNum = false;

            try
            {
                var dblTemp = Convert.ToDecimal(num);
                bIsNum = true;
            }
            catch
            {
                bIsNum = false;
            }

            return bIsNum;
        }

        /// <summary>
        /// The catch covers a ToString override that throws. DBNull gives its own ToString, an
        /// empty string.
        /// </summary>
        public static string NVLText(object pVal)
        {
            try
            {
                if (pVal == null) return "";

                return pVal.ToString();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// The NVL numeric helpers all work the same way. FormatException, InvalidCastException
        /// (including DBNull) and OverflowException become 0. For example, 300 is out of range for
        /// a byte and returns 0.
        /// </summary>
        public static byte NVLByte(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToByte(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static double NVLAmt(object pVal)
        {
            try
            {
                if (pVal == null) return 0.00;

                return Convert.ToDouble(pVal);
            }
            catch
            {
                return 0.00;
            }
        }

        /// <summary>
        /// Convert rounds a double to the nearest even integer, so 2.5 gives 2. The string "2.5"
        /// fails to parse and gives 0.
        /// </summary>
        public static int NVLInt(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToInt32(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static long NVLlong(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToInt64(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static System.DateTime NVLDate(object pVal)
        {
            var dtDef = Convert.ToDateTime("01-Jan-1900");
            try
            {
                if (pVal == null) return dtDef;
                // Parsing with the current culture, then formatting and re-parsing only the day,
                // month and year, drops the time of day, so midnight is always returned.
                string dtAsString = DateTime.Parse(pVal.ToString()).ToString("dd-MM-yyyy");
                return DateTime.ParseExact(dtAsString, "dd-MM-yyyy", CultureInfo.InvariantCulture);
            }
            catch
            {
                try
                {
                    // Reached when the current-culture parse fails. It retries the exact
                    // dd-MM-yyyy form with the invariant culture before falling back to the 1900
                    // default.
                    return DateTime.ParseExact(pVal.ToString(), "dd-MM-yyyy", CultureInfo.InvariantCulture);
                }
                catch
                {
                    return dtDef;
                }
            }
        }


        public static int Def_Hour(int Hour1, int Hour2)
        {
            int D_Hour = 0;
            try
            {
                return D_Hour;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// round_off_amt is a step in hundredths. With truncate_flag 0 the amount rounds to the
        /// nearest step, and any other flag rounds it down. For 12.38 with a step of 5, 1238
        /// becomes (1238+2)/5=248, giving 12.40. With truncation, 1238/5=247 gives 12.35. A step of
        /// 1 or less returns the amount unchanged.
        /// </summary>
        public static void roundoff(double amount, ref double rounded_amount, int round_off_amt, byte truncate_flag)
        {
            long lAmount;
            long lRoundedAmount = 0;

            if (round_off_amt <= 1)
            {
                rounded_amount = amount;
                return;
            }

            lAmount = (long)Math.Round(amount * 100);

            if (truncate_flag == 0)
                lRoundedAmount = (lAmount + (round_off_amt / 2)) / round_off_amt;

            if (truncate_flag > 0)
                lRoundedAmount = lAmount / round_off_amt;

            var decAmt = lRoundedAmount * round_off_amt;
            rounded_amount = decAmt / 100.0;
        }

        public static void roundoff(decimal amount, ref decimal rounded_amount, int round_off_amt, byte truncate_flag)
        {
            long lAmount;
            long lRoundedAmount = 0;

            if (round_off_amt <= 1)
            {
                rounded_amount = amount;
                return;
            }

            // Unlike the double and float overloads, this cast truncates the extra digits instead
            // of rounding them, so 12.379 becomes 1237, not 1238.
            lAmount = (long)(amount * 100);

            if (truncate_flag == 0)
                lRoundedAmount = (lAmount + (round_off_amt / 2)) / round_off_amt;

            if (truncate_flag > 0)
                lRoundedAmount = lAmount / round_off_amt;

            var decAmt = lRoundedAmount * round_off_amt;
            rounded_amount = decAmt / 100m;
        }

        public static void roundoff(float amount, ref float rounded_amount, int round_off_amt, byte truncate_flag)
        {
            long lAmount;
            long lRoundedAmount = 0;

            if (round_off_amt <= 1)
            {
                rounded_amount = amount;
                return;
            }

            // The float is widened to double before scaling, so the rounding matches the double
            // overload.
            lAmount = (long)Math.Round((double)amount * 100);

            if (truncate_flag == 0)
                lRoundedAmount = (lAmount + (round_off_amt / 2)) / round_off_amt;

            if (truncate_flag > 0)
                lRoundedAmount = lAmount / round_off_amt;

            var decAmt = lRoundedAmount * round_off_amt;
            rounded_amount = decAmt / 100f;
        }

        public static long NVLInt64(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToInt64(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static decimal NVLDecimal(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToDecimal(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static double NVLDouble(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToDouble(pVal);
            }
            catch
            {
                return 0;
            }
        }

        public static short NVLInt16(object pVal)
        {
            try
            {
                if (pVal == null) return 0;

                return Convert.ToInt16(pVal);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Matching ignores case. \Z also accepts one trailing newline. There is no try, so a null
        /// string throws ArgumentNullException.
        /// </summary>
        public static bool IsValidEmail(string emailString)
        {
            var bValid = Regex.IsMatch(emailString,
                @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z", RegexOptions.IgnoreCase);

            return bValid;
        }

        public static bool IsValidNumeric(string NumericValue)
        {
            var bValid = false;
            long lVal = 0;

            // TryParse leaves 0 on failure, so only positive whole numbers within the long range
            // are valid. Zero, negatives, decimals and overflowing values all give false.
            long.TryParse(NumericValue, out lVal);
            if (lVal > 0)
            {
                bValid = true;
            }

            return bValid;
        }

        public static string NVLSTRING(object val)
        {
            var vlsString = string.Empty;

            try
            {
                // Tests DBNull explicitly, where NVLText relies on DBNull's ToString. Both return
                // an empty string for it.
                if (val != DBNull.Value && val != null)
                    vlsString = val.ToString();
            }
            catch
            {
                vlsString = string.Empty;
            }

            return vlsString;
        }

        public static byte NVLBYTE(object val)
        {
            byte vlsByte = 0;

            try
            {
                // Skipping DBNull avoids the InvalidCastException, but the result matches NVLByte,
                // which returns 0 from its catch.
                if (val != DBNull.Value && val != null)
                    vlsByte = Convert.ToByte(val);
            }
            catch
            {
                vlsByte = 0;
            }

            return vlsByte;
        }
    }
}
