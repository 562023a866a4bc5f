/*
 * Plain data holder for one menu entry, where Items nests further ExtendMenuInfo entries into a
 * tree. HasChildren is stored rather than computed from Items, and every list starts null. Action
 * and ActionCommand are two independent ways to attach behaviour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Client.EntityModels.Menu
{
    /// <summary>A menu item that lists memories or files.</summary>
    public class ExtendMenuInfo
    {
        public string Header { get; set; }
        public string ImgUrl { get; set; }
        public object Tag { get; set; }
        public Action<object> Action { get; set; }
        public List<ExtendMenuInfo> Items { get; set; }
        public bool IsChecked { get; set; }
        public ICommand ActionCommand { get; set; }
        public string Name { get; set; }
        public bool IsTop { get; set; }
        public bool HasChildren { get; set; }
        public List<MemoryInfo> MemoryLists { get; set; }
        public List<FileInfo> FileInfoLists { get; set; }
    }
}
