/*
 * Picks a display text for a bound value by the kind the converter parameter names. Enum values
 * are first mapped to the tag their lookup expects. When no kind matches, or the lookup gives
 * nothing, the value's own text is shown instead.
 */
using Client.Controls.Base;
using Client.EntityModels.Login;
using Client.Modules.Components.Enums;
using Client.Modules.Components.LocalHelper;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Client.Modules.Components.Views
{
    /// <summary>
    /// The UI text of a value of the memories-and-files window and the translate options, by the
    /// kind the parameter names: Flag (a language code), DoubleLang (a bilingual layout), Mode (a
    /// translate mode tag), OutputDir (where translations go), Output (an output type).
    /// </summary>
    public class MFTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value stays null, so the target shows nothing.
            if (value == null)
                return null;
            string text;
            // A parameter that is not a string gives null here and falls to default, like an
            // unknown kind.
            switch (parameter as string)
            {
                case "Flag":
                    text = value.ToString().ToDisplayFlag();
                    break;
                case "DoubleLang":
                    // The cast requires value to be a DoubleLangEnum; for example, AfterSentence
                    // becomes CrossSentenceAndDestinationFirst before the lookup.
                    text = DoubleLangTag((DoubleLangEnum)value).ToDisplayDoubleLang();
                    break;
                case "Mode":
                    text = value.ToString().ToDisplayTranslateMode();
                    break;
                case "OutputDir":
                    text = ("StringView_" + value).ToAllMatchLangString();
                    break;
                case "Output":
                    // For example, SplitOutputType.WORD gives the tag Docx and so the key
                    // StringLabel_ConverterDocx.
                    text = ("StringLabel_Converter" + OutputTag((SplitOutputType)value)).ToAllMatchLangString();
                    break;
                default:
                    text = null;
                    break;
            }
            // If the lookup gives null or empty text, ToString of the value is shown, so even an
            // unmapped value or an unknown kind still displays something.
            return string.IsNullOrEmpty(text) ? value.ToString() : text;
        }

        static string DoubleLangTag(DoubleLangEnum layout)
        {
            switch (layout)
            {
                case DoubleLangEnum.BeforeParagraph:
                    return "CrossParagraphAndSourceFirst";
                case DoubleLangEnum.AfterParagraph:
                    return "CrossParagraphAndDestinationFirst";
                case DoubleLangEnum.BeforeSentence:
                    return "CrossSentenceAndSourceFirst";
                case DoubleLangEnum.AfterSentence:
                    return "CrossSentenceAndDestinationFirst";
                case DoubleLangEnum.BeforePage:
                    return "CrossPageAndSourceFirst";
                case DoubleLangEnum.AfterPage:
                    return "CrossPageAndDestinationFirst";
                // Any layout not listed above maps to None.
                default:
                    return "None";
            }
        }

        static string OutputTag(SplitOutputType output)
        {
            switch (output)
            {
                case SplitOutputType.PDF:
                    return "Pdf";
                case SplitOutputType.WORD:
                    return "Docx";
                case SplitOutputType.EXCEL:
                    return "Xlsx";
                case SplitOutputType.PPT:
                    return "Pptx";
                default:
                    // Unlisted output types use their member name as the tag, for example
                    // SplitOutputType.Foo becomes Foo.
                    return output.ToString();
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Display only, so converting back is not supported.
            throw new NotSupportedException();
        }
    }
}
