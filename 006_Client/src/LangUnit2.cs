using Client.Base.ILang;
using Client.Basic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

public class LangUnit2 : DependencyObject, ILangUnit
{
    public string StringView_TextTranslateDemoTextCN { get; set; }

    public string StringView_TextTranslateDemoTextEN { get; set; }

    public string StringView_TextTranslateDemoTextKR { get; set; }

    public string StringView_TextTranslateDemoTextTH { get; set; }

    public string UILangApplicationPath
    {
        get
        {
            return "Client.Controls;component/Language/";
        }
        set
        {

        }
    }
    public void ReplaceCustom(string currentStr, string customStr)
    {
        currentStr.Replace(ReplaceStrs.First(), customStr).Replace(ReplaceStrs.Skip(1).First(), customStr).Replace(ReplaceStrs.Last(), customStr);
    }

    private Uri _Source;
    public List<string> ReplaceStrs = new List<string> { "TELBEZO", "云译通", "아크츠" };
    public LangUnit2()
    {
        StringView_TextTranslateDemoTextCN = "疫情就是命令，防控就是责任。做好疫情防控工作，直接关系人民生命安全和身体健康，直接关系经济社会大局稳定，也事关国家对外开放。";

        StringView_TextTranslateDemoTextEN = "Go where there is epidemic, fight it till it perishes. The outcome of the epidemic prevention and control directly affects people's lives and health, the overall economic and social stability and the country's opening-up";

        StringView_TextTranslateDemoTextKR = "전염병은 명령이며 예방과 통제는 책임이다. 전염병 예방과 통제를 잘하는것은 인민의 생명안전과 경제사회국면안정, 국가 대외개방에 직접적으로 연관이 된다";

        StringView_TextTranslateDemoTextTH = "การแพร่ระบาดเป็นคำสั่งและการป้องกันและควบคุมเป็นความรับผิดชอบ. การทำงานที่ดีในการป้องกันและควบคุมสถานการณ์การแพร่ระบาดเกี่ยวข้องโดยตรงกับชีวิตและสุขภาพของผู้คนความมั่นคงของสถานการณ์ทางเศรษฐกิจและสังคมโดยรวมและการเปิดประเทศสู่โลกภายนอก";
    }
}
