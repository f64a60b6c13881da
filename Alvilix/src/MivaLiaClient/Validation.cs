using System;
using System.Text.RegularExpressions;

namespace Alvilix.MivaLiaClient
{
    /// <summary>
    /// Format checks of the values the user types in (e-mail, IC, phone, postal code, web address,
    /// user name, password). Each returns false for null or empty text.
    /// </summary>
    public static class Validation
    {
        #region Patterns
        private const string EmailPattern = @"^[A-Za-z0-9_%+\-]+(\.[A-Za-z0-9_%+\-]+)*@[A-Za-z0-9\-]+(\.[A-Za-z0-9\-]+)*\.[A-Za-z]{2,}$";
        /// <summary>Digits, spaces, an optional leading + and a slash or dash between groups, 9 to 20 characters.</summary>
        private const string PhonePattern = @"^\+?[0-9][0-9 /\-]{7,18}[0-9]$";
        /// <summary>Czech postal code: five digits, optionally written as 3 + 2 with a space.</summary>
        private const string PSCPattern = @"^[0-9]{3} ?[0-9]{2}$";
        private const string WebAddressPattern = @"^(https?://)?[A-Za-z0-9\-]+(\.[A-Za-z0-9\-]+)*\.[A-Za-z]{2,}(:[0-9]+)?(/\S*)?$";
        /// <summary>The same rule as the new password in FormChangePassword.</summary>
        private const string PasswordPattern = "^[a-zA-Z0-9]{5,15}$";
        /// <summary>User names are stored in 15 characters (DbN_COMPANY.USERNAME).</summary>
        private const string UserNamePattern = "^[a-zA-Z0-9_.\\-]{3,15}$";
        #endregion

        public static bool ValidateEmail(string aEmail)
        {
            return !string.IsNullOrEmpty(aEmail) && Regex.IsMatch(aEmail.Trim(), EmailPattern);
        }

        /// <summary>
        /// Czech company ID number (IČ): up to 8 digits, shorter ones being read with leading zeros.
        /// The last digit is the check digit of the first seven, weighted 8 down to 2:
        /// check = (11 - sum mod 11) mod 10. For example 25596641: 2*8+5*7+5*6+9*5+6*4+6*3+4*2 = 176,
        /// 176 mod 11 = 0, (11 - 0) mod 10 = 1.
        /// </summary>
        public static bool ValidateIC(string aIC)
        {
            if (string.IsNullOrEmpty(aIC))
                return false;

            string lIC = aIC.Trim();
            if (!Regex.IsMatch(lIC, "^[0-9]{1,8}$"))
                return false;

            lIC = lIC.PadLeft(8, '0');
            int lSum = 0;
            for (int i = 0; i < 7; i++)
            {
                lSum += (lIC[i] - '0') * (8 - i);
            }
            int lCheck = (11 - lSum % 11) % 10;
            return lCheck == lIC[7] - '0';
        }

        public static bool ValidatePhone(string aPhone)
        {
            return !string.IsNullOrEmpty(aPhone) && Regex.IsMatch(aPhone.Trim(), PhonePattern);
        }

        public static bool ValidatePSC(string aPSC)
        {
            return !string.IsNullOrEmpty(aPSC) && Regex.IsMatch(aPSC.Trim(), PSCPattern);
        }

        public static bool ValidateWebAddress(string aWebAddress)
        {
            return !string.IsNullOrEmpty(aWebAddress) && Regex.IsMatch(aWebAddress.Trim(), WebAddressPattern);
        }

        public static bool ValidateUserName(string aUserName)
        {
            return !string.IsNullOrEmpty(aUserName) && Regex.IsMatch(aUserName, UserNamePattern);
        }

        public static bool ValidatePassword(string aPassword)
        {
            return !string.IsNullOrEmpty(aPassword) && Regex.IsMatch(aPassword, PasswordPattern);
        }
    }
}
