// Stand-in for the host's validating input controls: IsValid checks the rules and shows the error icon.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TORLATIX.ValvaRia.WinFormsControls
{
    public class TextBoxValidate : TextBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public bool DisplayErrorIcon { get; set; }

        /// <summary>A regular expression the text must match; empty for none.</summary>
        public string FormatRX { get; set; } = "";

        public string InvalidFormatErrorMessage { get; set; }

        public string MaxLengthErrorMessage { get; set; }

        public int? MinLength { get; set; }

        public string MinLengthErrorMessage { get; set; }

        public string ValueRequiredErrorMessage { get; set; }

        /// <summary>Checks the text: present when required, then its length and its format.</summary>
        public bool IsValid(bool valueRequired = false)
        {
            var text = Text ?? "";
            string error = null;
            if (text.Trim().Length == 0)
            {
                if (valueRequired) error = ValueRequiredErrorMessage ?? "A value is required.";
            }
            else if (MinLength.HasValue && text.Length < MinLength.Value)
                error = MinLengthErrorMessage ?? $"At least {MinLength} characters are required.";
            else if (text.Length > MaxLength)
                error = string.Format(MaxLengthErrorMessage ?? "At most {0} characters are allowed.", MaxLength);
            else
                error = FormatError(text);
            errorProvider.SetError(this, DisplayErrorIcon ? error ?? "" : "");
            return error == null;
        }

        /// <summary>The error of a present text that breaks the format, or null.</summary>
        protected virtual string FormatError(string text) =>
            string.IsNullOrEmpty(FormatRX) || Regex.IsMatch(text, FormatRX) ? null : InvalidFormatErrorMessage ?? "The value has a wrong format.";

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }

    public class TextBoxValidateEmail : TextBoxValidate
    {
        private const string EmailRX = @"^[^@\s]+@[^@\s]+\.[^@\s]+$";

        protected override string FormatError(string text) =>
            base.FormatError(text) ?? (Regex.IsMatch(text.Trim(), EmailRX) ? null : InvalidFormatErrorMessage ?? "The e-mail address is not valid.");
    }

    public class TextBoxValidateInteger : TextBoxValidate
    {
        public double MaxValue { get; set; } = int.MaxValue;

        public bool MaxValueCheck { get; set; }

        /// <summary>Whether the value must not be negative.</summary>
        public bool MinValueCheck { get; set; }

        protected override string FormatError(string text)
        {
            if (!long.TryParse(text.Trim(), out var value)) return InvalidFormatErrorMessage ?? "The value must be a whole number.";
            if (MinValueCheck && value < 0) return InvalidFormatErrorMessage ?? "The value must not be negative.";
            if (MaxValueCheck && value > MaxValue) return InvalidFormatErrorMessage ?? $"The value must not be above {MaxValue}.";
            return base.FormatError(text);
        }
    }

    public class CheckBoxValidate : CheckBox
    {
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public string CheckedRequiredErrorMessage { get; set; }

        public bool DisplayErrorIcon { get; set; }

        /// <summary>The box must be ticked.</summary>
        public bool IsValid()
        {
            errorProvider.SetError(this, DisplayErrorIcon && !Checked ? CheckedRequiredErrorMessage ?? "This must be ticked." : "");
            return Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
