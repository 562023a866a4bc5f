/*
 * Bindable holder of two version-keyed lookups: one to a Guid and one to a collection of theme
 * palettes. Setters use Prism's SetProperty.
 */
using Client.MapModels;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Client.MapModels
{
    public class ExtendInfoVModel : BindableBase
    {
        /// <summary>
        /// Plain dictionaries. Adding, removing or replacing entries raises no notification; only
        /// assigning a new dictionary instance does.
        /// </summary>
        private Dictionary<string, Guid> _DVersionToGuids;
        /// <summary>
        /// Key:Client_1.0；Value:GUID
        /// </summary>
        public Dictionary<string, Guid> DVersionToGuids
        {
            get { return _DVersionToGuids; }
            set { SetProperty(ref this._DVersionToGuids, value); }
        }

        /// <summary>
        /// Each value is an ObservableCollection, so changes inside one list notify even though
        /// changes to the dictionary itself do not.
        /// </summary>
        private Dictionary<string, ObservableCollection<PaletteModelVModel>> _DVersionToThemes;
        /// <summary>
        /// Key:Client_1.0；Value:主题集合
        /// </summary>
        public Dictionary<string, ObservableCollection<PaletteModelVModel>> DVersionToThemes
        {
            get { return _DVersionToThemes; }
            set { SetProperty(ref this._DVersionToThemes, value); }
        }        
    }
}
