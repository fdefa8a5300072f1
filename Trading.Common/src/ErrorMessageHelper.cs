/*
 * Moves user-facing text through error strings. It strips everything up to an ORA-code prefix from
 * an error and appends the rest to a validation model's AdditionalInfo as a display(...) marker.
 * TryGetDisplayMessage later reads that marker back out.
 */
using System;
using System.Text.RegularExpressions;
using Trading.Common.Models.Trade;
namespace Trading.Common
{
    public class ErrorMessageHelper
    {
        public static bool TryExtractSqlDisplayMessage(string errorMessage, out string displayMessage)
        {
            errorMessage = errorMessage ?? string.Empty;
            // Greedy .+ stops at the last place whose preceding text ends in 'ORA-digits:' plus
            // spaces, so 'Error ORA-20001: Too low' becomes 'Too low'. If nothing matches, the
            // string is unchanged.
            displayMessage = Regex.Replace(errorMessage, @".+(?<=ORA-\d+:\s*)", string.Empty);

            // The original error message didn't contain "ORA-\d+:" part.
            if (displayMessage == errorMessage)
            {
                return false;
            }

            return true;
        }

        public static void AppendDisplayMessageToValidationModel(BidValidationModel validationModel, string displayMessage)
        {
            if (validationModel == null)
            {
                return;
            }
            // The surrounding newlines put the marker on its own line, which the .+ in
            // TryGetDisplayMessage needs. With a null AdditionalInfo, += leaves just the marker.
            var textToAdd = $"\ndisplay({displayMessage})\n";

            validationModel.AdditionalInfo += textToAdd;
        }

        public static bool TryGetDisplayMessage(string message, out string displayMessage)
        {
            displayMessage = null;

            if (message == null)
            {
                return false;
            }

            // The lookarounds leave 'display(' and ')' out of the value. .+ stays on one line and
            // runs greedily to the last ')' on it, so parentheses inside the text are kept. Only
            // the first match is returned.
            var displayTextRegex = new Regex(@"(?<=display\().+(?=\))");

            var matchDisplayText = displayTextRegex.Match(message);
            if (!matchDisplayText.Success)
            {
                return false;
            }

            displayMessage = matchDisplayText.Value;

            return true;
        }
    }
}
