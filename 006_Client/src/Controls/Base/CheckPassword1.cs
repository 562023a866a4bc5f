/*
 * Validates a password-change form read dynamically from the validation context's object, which
 * must expose OldPass, NewPass and EnsureNewPass; checks run in order and the first failure is
 * returned against ValidateName.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using static Client.Controls.Base.LangHelper;
using Client.Controls;

namespace Client.Controls.Base
{
    /// <summary>
    /// 1. 前台校验新旧密码是否相同
    /// 2. 前台校验E5的修改密码的方式，即新旧密码必须包含数字和字母，且必须是6位以上
    /// </summary>
    public class CheckPassword1 : ValidationAttribute
    {
        public string ValidateName
        {
            get;    // 在密码修改窗口的NewPassword Password中进行设置
            set;
        }

        /// <summary>
        /// 在捕捉错误时，必须要使用语言包中的文字
        /// </summary>
        /// <param name="value"></param>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // 先校验两次输入的新密码是否一致
            dynamic info = validationContext.ObjectInstance;
            // A null value becomes null, so it matches only a null EnsureNewPass.
            if (info.EnsureNewPass != value?.ToString())
            {
                return new ValidationResult(Language.StringCode_OldAndNewPasswordNotSame, new List<string> { ValidateName });
            }

            // 再校验新旧是否相同
            if (info.EnsureNewPass == info.NewPass && info.EnsureNewPass == info.OldPass && !string.IsNullOrEmpty(info.OldPass))
            {
                // For example, all three passwords "abc123" fail here, while an empty OldPass
                // skips this check.
                return new ValidationResult(Language.StringCode_OldAndNewPasswordIsSame, new List<string> { ValidateName });
            }

            // 在校验E5的规则
            if (!Regex.IsMatch(info.NewPass, @"^(?=.*\d)(?=.*[a-zA-Z])[~!@#$%^&*()_+=?<>a-zA-Z0-9]{6,16}$"))
            {
                // The regex needs 6 to 16 letters, digits or these symbols, including at least one
                // digit and one letter.
                var res = string.Format(Language.StringCode_CheckPasswordRule, "~!@#$%^&*()_+=?<>");;
                return new ValidationResult(res, new List<string> { ValidateName });
            }
            return ValidationResult.Success;
        }
    }
}
