/*
 * Keeps interface texts in dependency properties and fills them from XAML language files embedded
 * in the assembly. Assigning Source reads the named resource and writes each keyed element's text
 * into its matching property, so bindings see the new language. ReplaceCustom swaps the
 * ReplaceStrs entries for a custom string.
 */
using Client.Base.ILang;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

public partial class LangUnit2 : DependencyObject, ILangUnit
{
    public string UILangApplicationPath
    {
        get
        {
            // Assignments are ignored, so every read returns this fixed path.
            return "Client.Wpf.Shell;component/Language/";
        }
        set
        {

        }
    }
    public string ReplaceCustom(string currentStr, string customStr)
    {
        // Replaces the first, second and last entries in turn, which covers all three shown
        // entries; fewer than two entries make Skip(1).First() throw.
        return currentStr.Replace(ReplaceStrs.First(), customStr).Replace(ReplaceStrs.Skip(1).First(), customStr).Replace(ReplaceStrs.Last(), customStr);
    }

    private Uri _Source;
    /// <summary>
    /// The language file, e.g. /Client.Wpf.Shell;component/Language/en-US.xaml: setting it loads the
    /// file (an embedded resource named by the path after ";component/") and sets each text it holds.
    /// </summary>
    public Uri Source
    {
        get { return _Source; }
        set
        {
            string path = value.OriginalString;
            // The text after ";component/" is the manifest resource name, e.g.
            // Language/en-US.xaml.
            string name = path.Substring(path.IndexOf(";component/", StringComparison.OrdinalIgnoreCase) + ";component/".Length);
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            using (Stream stream = typeof(LangUnit2).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                    throw new IOException("Cannot locate resource '" + name + "'.");
                foreach (XElement text in XDocument.Load(stream).Root.Elements())
                {
                    // Elements whose x:Key matches no property are skipped.
                    DependencyProperty property = GetDependencyProperty((string)text.Attribute(x + "Key"));
                    if (property != null)
                        SetValue(property, text.Value);
                }
            }
            // Set only after the whole file loads, so a missing resource keeps the previous
            // Source.
            _Source = value;
        }
    }
    public List<string> ReplaceStrs = new List<string> { "TELBEZO", "云译通", "아크츠" };
    /// <summary>
    /// Sets one sample passage for each of the Chinese, English, Korean and Thai demo texts.
    /// </summary>
    public LangUnit2()
    {
        StringView_TextTranslateDemoTextCN = "疫情就是命令，防控就是责任。做好疫情防控工作，直接关系人民生命安全和身体健康，直接关系经济社会大局稳定，也事关国家对外开放。";

        StringView_TextTranslateDemoTextEN = "Go where there is epidemic, fight it till it perishes. The outcome of the epidemic prevention and control directly affects people's lives and health, the overall economic and social stability and the country's opening-up";

        StringView_TextTranslateDemoTextKR = "전염병은 명령이며 예방과 통제는 책임이다. 전염병 예방과 통제를 잘하는것은 인민의 생명안전과 경제사회국면안정, 국가 대외개방에 직접적으로 연관이 된다";

        StringView_TextTranslateDemoTextTH = "การแพร่ระบาดเป็นคำสั่งและการป้องกันและควบคุมเป็นความรับผิดชอบ. การทำงานที่ดีในการป้องกันและควบคุมสถานการณ์การแพร่ระบาดเกี่ยวข้องโดยตรงกับชีวิตและสุขภาพของผู้คนความมั่นคงของสถานการณ์ทางเศรษฐกิจและสังคมโดยรวมและการเปิดประเทศสู่โลกภายนอก";
    }
}
