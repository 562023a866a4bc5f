/*
 * Declares an interface exposing a settable Uri and a settable path string.
 */
using System;

namespace Client.Base.ILang
{
    /// <summary>
    /// 语言包的存取接口
    /// </summary>
    public interface ILangUnit
    {
        Uri Source { get; set; }
        string UILangApplicationPath { get; set; }

    }
}
