using System.Drawing;
using System.Resources;

namespace NorneDex.Desktop.Properties
{
    /// <summary>
    /// The images of Resources.resx, one property each.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new ResourceManager("NorneDex.Desktop.Properties.Resources", typeof(Resources).Assembly));

        private static Bitmap Get(string name) => (Bitmap)ResourceManager.GetObject(name);

        internal static Bitmap Calendar_Left => Get(nameof(Calendar_Left));
        internal static Bitmap Calendar_Right => Get(nameof(Calendar_Right));
        internal static Bitmap Dialog_Shadow => Get(nameof(Dialog_Shadow));
        internal static Bitmap Icon_Arrow_Down => Get(nameof(Icon_Arrow_Down));
        internal static Bitmap Icon_Arrow_Up => Get(nameof(Icon_Arrow_Up));
        internal static Bitmap Icon_Bookmark => Get(nameof(Icon_Bookmark));
        internal static Bitmap Icon_Camera => Get(nameof(Icon_Camera));
        internal static Bitmap Icon_CancelDownloadGray => Get(nameof(Icon_CancelDownloadGray));
        internal static Bitmap Icon_CancelDownloadRed => Get(nameof(Icon_CancelDownloadRed));
        internal static Bitmap Icon_Checkbox => Get(nameof(Icon_Checkbox));
        internal static Bitmap Icon_Checkbox2 => Get(nameof(Icon_Checkbox2));
        internal static Bitmap Icon_CheckboxChecked => Get(nameof(Icon_CheckboxChecked));
        internal static Bitmap Icon_CheckboxChecked2 => Get(nameof(Icon_CheckboxChecked2));
        internal static Bitmap Icon_Close => Get(nameof(Icon_Close));
        internal static Bitmap Icon_Edit => Get(nameof(Icon_Edit));
        internal static Bitmap Icon_EditRed => Get(nameof(Icon_EditRed));
        internal static Bitmap Icon_Eye => Get(nameof(Icon_Eye));
        internal static Bitmap Icon_EyeStriked => Get(nameof(Icon_EyeStriked));
        internal static Bitmap Icon_Global => Get(nameof(Icon_Global));
        internal static Bitmap Icon_Nvr => Get(nameof(Icon_Nvr));
        internal static Bitmap Icon_NvrCamera => Get(nameof(Icon_NvrCamera));
        internal static Bitmap Icon_PtzDown => Get(nameof(Icon_PtzDown));
        internal static Bitmap Icon_PtzLeft => Get(nameof(Icon_PtzLeft));
        internal static Bitmap Icon_PtzRight => Get(nameof(Icon_PtzRight));
        internal static Bitmap Icon_PtzUp => Get(nameof(Icon_PtzUp));
        internal static Bitmap Icon_Recording => Get(nameof(Icon_Recording));
        internal static Bitmap Icon_Reorder => Get(nameof(Icon_Reorder));
        internal static Bitmap Icon_Site => Get(nameof(Icon_Site));
        internal static Bitmap Icon_Star => Get(nameof(Icon_Star));
        internal static Bitmap Icon_ZoomIn => Get(nameof(Icon_ZoomIn));
        internal static Bitmap Icon_ZoomOut => Get(nameof(Icon_ZoomOut));
        internal static Bitmap Timeline_Left => Get(nameof(Timeline_Left));
        internal static Bitmap Timeline_Right => Get(nameof(Timeline_Right));
        internal static Bitmap TitleBar_Close => Get(nameof(TitleBar_Close));
        internal static Bitmap TitleBar_Info => Get(nameof(TitleBar_Info));
        internal static Bitmap TitleBar_Logout => Get(nameof(TitleBar_Logout));
        internal static Bitmap TitleBar_Maximize => Get(nameof(TitleBar_Maximize));
        internal static Bitmap TitleBar_Minimize => Get(nameof(TitleBar_Minimize));
        internal static Bitmap TitleBar_Restore => Get(nameof(TitleBar_Restore));
        internal static Bitmap TitleBar_Settings => Get(nameof(TitleBar_Settings));
        internal static Bitmap TitleBar_User => Get(nameof(TitleBar_User));
    }
}
