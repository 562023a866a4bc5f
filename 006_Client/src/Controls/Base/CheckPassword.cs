/*
 * Validation attribute that checks a password-change form by reading OldPass, NewPass and
 * EnsureNewPass through dynamic from the object being validated. Errors are attached to the member
 * named by ValidateName, with text from LangHelper.Language.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace Client.Controls.Base
{
    public class CheckPassword : ValidationAttribute
    {
        public string ValidateName { get; set; }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            dynamic instance = validationContext.ObjectInstance;
            // This fails only when all three values are equal and OldPass is not empty. If
            // EnsureNewPass differs from NewPass, this check passes.
            if (instance.EnsureNewPass == instance.NewPass && instance.EnsureNewPass == instance.OldPass &&
                !string.IsNullOrEmpty(instance.OldPass))
                return new ValidationResult(LangHelper.Language.StringCode_OldAndNewPasswordIsSame, new[] { ValidateName });

            // A null OldPass is treated as empty, so it fails. To pass, the value must be 6 to 16
            // characters drawn from letters, digits and the listed symbols, with at least one
            // digit and one letter.
            if (!Regex.IsMatch((string)instance.OldPass ?? string.Empty, "^(?=.*\\d)(?=.*[a-zA-Z])[~!@#$%^&*()_+=?<>a-zA-Z0-9]{6,16}$"))
            {
                var mss = string.Format(LangHelper.Language.StringCode_CheckPasswordRule, "~!@#$%^&*()_+=?<>");
                return new ValidationResult(mss, new[] { ValidateName });
            }
            return ValidationResult.Success;
        }
    }
}
