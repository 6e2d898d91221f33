/*
 * A settings list entry that always shows the theme's right-arrow icon and can name a page type to
 * open.
 */
using System;
using MobileGate.Constants;
namespace MobileGate.ViewModels.Settings
{
    public class SettingsTitle : CustomListItem
    {
        public Type TargetType { get; set; }

        public SettingsTitle()
        {
            ShowIconAlways = true;
            IconPfad = ThemeManager.GetRightArrowImgPath();
        }
    }
}
