namespace Client.Controls.Base
{
    /// <summary>The floating ball while it translates: where the translation came from and what it translates.</summary>
    public class UITransModel : UIModel
    {
        public FromTranslateType FromTranslateType { get; set; }

        /// <summary>The files: a TranslateModel, a list of them, or (file, target folder, source, target language) or (files, source, target language).</summary>
        public object Pars { get; set; }
    }
}
