/*
 * Opens the translated file or its folder through LocalClientService, using the file name cached
 * in CacheService. Also rewrites the user's saved theme and colour choice. Both theme methods load
 * the user's style list for the current domain type and change IsChecked flags in memory. They
 * then write the whole list back with SetThemeColors, so the saved choice is exactly what those
 * flags say.
 */
using Client.Common.ViewModel;
using Client.EntityModels.Login;
using Client.MapModels;
using Client.Modules.LoginV2.Views;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Lib.Log;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Client.Modules.LoginV2.ViewModels
{
    public partial class LoginViewModel : ViewModelBase
    {
        /// <summary>
        /// 打开翻译文件的目录窗口
        /// </summary>
        public void OpenTransDir()
        {
            // Nothing happens unless a name is cached and that file exists on disk.
            if (!string.IsNullOrEmpty(CacheService.Current.TransFileName) && System.IO.File.Exists(CacheService.Current.TransFileName))
            {
                LocalClientService.OpenTransletedFile(CacheService.Current.TransFileName, true);
            }
        }

        /// <summary>
        /// 打开翻译文件
        /// </summary>
        public void OpenTransFile()
        {
            IsHasFile = false;//为了去除翻译文件打开的标识，要不然点设置模块可能因为错误代码定位定向过去
            // Removes the opentranslatefile menu entry, clearing its command first, then opens the
            // file whether or not the entry was there.
            if (Menus.FirstOrDefault(X => X.Tag.ToString() == "opentranslatefile") != null)
            {
                MenuInfoVModel fileModel = Menus.First(X => X.Tag.ToString() == "opentranslatefile");
                fileModel.ActionCommand = null;
                Menus.Remove(fileModel);
            }
            LocalClientService.OpenTransletedFile(CacheService.Current.TransFileName, false);
        }

         void UpdateThemeColor(string themeName, string colorName)
        {
            // A style with IsChecked true has to exist. Otherwise FirstOrDefault returns null and
            // the next line throws.
            List<StyleToColor> stl = LocalClientService.GetCurrentThemeColors(UserInfo.UserName.ToLower(), CacheService.Current.DomainType).Select(t => ExtendStyleToColorMapper.MapVmodelToEntity(t)).ToList();
            List<PaletteModel> pl = stl.FirstOrDefault(t => t.IsChecked == true).ColorNames;
            pl.ForEach(T => { T.IsChecked = false; });
            // If no colour has that name, every colour of the current style ends up unchecked, and
            // that state is saved.
            if (pl.FirstOrDefault(T => T.Name == colorName) != null)
            {
                pl.FirstOrDefault(T => T.Name == colorName).IsChecked = true;
            }
            LocalClientService.SetThemeColors(UserInfo.UserName.ToLower(), CacheService.Current.DomainType, stl.ToList());
        }


         private string UpdateUserTheme(string themeName)
        {
            List<StyleToColor> stl = LocalClientService.GetCurrentThemeColors(UserInfo.UserName.ToLower(), CacheService.Current.DomainType).Select(t => ExtendStyleToColorMapper.MapVmodelToEntity(t)).ToList();
            // Clears the current style and its colours before checking themeName. Both lookups
            // need a checked style and a style named themeName to exist.
            stl.FirstOrDefault(T => T.IsChecked == true).ColorNames.ForEach(T => { T.IsChecked = false; });
            stl.FirstOrDefault(T => T.IsChecked == true).IsChecked = false;
            stl.FirstOrDefault(T => T.StyleName == themeName).IsChecked = true;
            var colors = stl.FirstOrDefault(T => T.StyleName == themeName).ColorNames;
            // Picks the colour named after the domain type, else the style's first colour; that
            // colour is checked, saved and its name returned.
            var color = colors.FirstOrDefault(t => t.Name == CacheService.Current.DomainType.ToString()) ?? colors.First();
            color.IsChecked = true;
            LocalClientService.SetThemeColors(UserInfo.UserName.ToLower(), CacheService.Current.DomainType, stl.ToList());
            return color.Name;
        }
      

    }
}
