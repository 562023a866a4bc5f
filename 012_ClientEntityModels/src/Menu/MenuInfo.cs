/*
 * Describes one menu entry in plain settable properties; entries nest through Items, so a whole
 * menu is a tree of these objects.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Client.EntityModels.Menu
{
    /// <summary>A menu item and its sub-items.</summary>
    public class MenuInfo
    {
        public bool IsNotVisible { get; set; }
        public bool IsNotTargetExists { get; set; }
        public double Sort { get; set; }
        public int ID { get; set; }
        public string Header { get; set; }
        public string ImgUrl { get; set; }
        public object Tag { get; set; }
        /// <summary>
        /// Either this delegate or ActionCommand may be set; nothing here ties the two together.
        /// </summary>
        public Action<object> Action { get; set; }
        public List<MenuInfo> Items { get; set; }
        public bool IsChecked { get; set; }
        public ICommand ActionCommand { get; set; }
        public string Name { get; set; }
        public bool IsTop { get; set; }
        /// <summary>
        /// Stored on its own and not computed from Items, so it can disagree with that list.
        /// </summary>
        public bool HasChildren { get; set; }
        public int Index { get; set; }
        public bool Disabled { get; set; }
    }
}
