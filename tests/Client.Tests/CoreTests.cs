/*
 * Checks three core pieces: the keyed message bus, the language switch and the two password
 * validation attributes. MessageReceiver ties a lambda to a string key and an owning view model,
 * MessageBase publishes to a key, and the owner's UnLoadedAction ends its subscriptions.
 * LanguageManager.SetLanguage fills a language unit's texts and makes it LangHelper.Language; a
 * later call with null keeps that unit and rewrites its texts. The password test sets English
 * texts first, because it reads the expected error messages from the same unit the rules use.
 */
using Client.Base.LanguageManager;
using Client.Common.Base;
using Client.Common.ViewModel;
using Client.Controls.Base;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Xunit;

namespace Client.Tests
{
    public class CoreTests
    {
        [Fact]
        public void MessageReachesTheReceiversOfItsKeyOnly()
        {
            var owner = new ViewModelBase();
            // Two lists, one per key, so the test can show that a message only reaches the
            // receivers of its own key.
            var received = new List<object>();
            var other = new List<object>();
            MessageReceiver.MessageReceive(owner, "CoreTests.Key", arg => received.Add(arg));
            MessageReceiver.MessageReceive(owner, "CoreTests.Other", arg => other.Add(arg));

            // NotifyObject and Notify both reach the receiver of the key, and they arrive in the
            // order they were published.
            MessageBase.NotifyObject("CoreTests.Key", 42);
            MessageBase.Notify("CoreTests.Key", "text");

            Assert.Equal(new object[] { 42, "text" }, received);
            Assert.Empty(other);

            // Unloading the owner ends both subscriptions, so the later message is not delivered
            // and the count stays at 2.
            owner.UnLoadedAction();
            MessageBase.Notify("CoreTests.Key", "after");
            Assert.Equal(2, received.Count);
        }

        [Fact]
        public void SetLanguageFillsTheTextsAndASecondReplacesThem()
        {
            var unit = new LangUnit2();
            // The unit passed in becomes LangHelper.Language, and ToLangString looks a text up in
            // it by the property's name.
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, unit);
            Assert.Same(unit, LangHelper.Language);
            var english = unit.StringMsg_Ensure;
            Assert.False(string.IsNullOrEmpty(english));
            Assert.Equal(english, "StringMsg_Ensure".ToLangString());

            // Passing null keeps the current unit; its texts are rewritten in place, so earlier
            // references see the new language.
            LanguageManager.SetLanguage("zh-CN", AppType.BasedTelbezo, null);
            Assert.Same(unit, LangHelper.Language);
            Assert.False(string.IsNullOrEmpty(unit.StringMsg_Ensure));
            Assert.NotEqual(english, unit.StringMsg_Ensure);

            // a first start under a system culture without texts (SetUILang hands it on as it is)
            LanguageManager.SetLanguage("de-DE", AppType.Wh, null);
            // The unit ends up with the same text as under en-US, so a culture without texts falls
            // back to English.
            Assert.Equal(english, unit.StringMsg_Ensure);
        }

        public class PasswordInput
        {
            public string OldPass { get; set; }
            public string NewPass { get; set; }
            public string EnsureNewPass { get; set; }
        }

        /// <summary>
        /// GetValidationResult returns null when the value passes, so this gives null or the rule's
        /// message. The ValidationContext carries the whole input so that the rule can compare the
        /// value with the other password fields.
        /// </summary>
        static string Check(ValidationAttribute rule, PasswordInput input, string value)
        {
            return rule.GetValidationResult(value, new ValidationContext(input))?.ErrorMessage;
        }

        [Fact]
        public void PasswordRules()
        {
            LanguageManager.SetLanguage("en-US", AppType.BasedTelbezo, new LangUnit2());
            var same = LangHelper.Language.StringCode_OldAndNewPasswordIsSame;
            var notSame = LangHelper.Language.StringCode_OldAndNewPasswordNotSame;
            var rule = string.Format(LangHelper.Language.StringCode_CheckPasswordRule, "~!@#$%^&*()_+=?<>");

            // CheckPassword validates the old password. It gives the "same" message when the new
            // password equals it, and the format message for "abcdef", where "abc123" passes.
            var old = new CheckPassword();
            Assert.Null(Check(old, new PasswordInput { OldPass = "abc123", NewPass = "xyz789", EnsureNewPass = "xyz789" }, "abc123"));
            Assert.Equal(same, Check(old, new PasswordInput { OldPass = "abc123", NewPass = "abc123", EnsureNewPass = "abc123" }, "abc123"));
            Assert.Equal(rule, Check(old, new PasswordInput { OldPass = "abcdef", NewPass = "xyz789", EnsureNewPass = "xyz789" }, "abcdef"));

            // CheckPassword1 validates the new password against the confirmation and against the
            // old password, and it also applies the format rule.
            var confirm = new CheckPassword1();
            Assert.Null(Check(confirm, new PasswordInput { OldPass = "abc123", NewPass = "xyz789", EnsureNewPass = "xyz789" }, "xyz789"));
            Assert.Equal(notSame, Check(confirm, new PasswordInput { OldPass = "abc123", NewPass = "xyz789", EnsureNewPass = "xyz780" }, "xyz789"));
            Assert.Equal(same, Check(confirm, new PasswordInput { OldPass = "abc123", NewPass = "abc123", EnsureNewPass = "abc123" }, "abc123"));
            // The five-character and eighteen-character passwords both get the format message,
            // while the six-character "xyz789" passes.
            Assert.Equal(rule, Check(confirm, new PasswordInput { OldPass = "abc123", NewPass = "12345", EnsureNewPass = "12345" }, "12345"));
            Assert.Equal(rule, Check(confirm, new PasswordInput { OldPass = "abc123", NewPass = "abcdefghijklmnopq1", EnsureNewPass = "abcdefghijklmnopq1" }, "abcdefghijklmnopq1"));
        }
    }
}
