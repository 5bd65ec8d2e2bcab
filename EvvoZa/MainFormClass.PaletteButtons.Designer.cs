namespace EvvoZa
{
    partial class MainFormClass
    {
        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Border.Color2 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonGallery.StateTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonInputControl.StateTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideDefault.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideDefault.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.LongText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonListItem.OverrideFocus.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedPressed.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(144)))), ((int)(((byte)(150)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(144)))), ((int)(((byte)(150)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.LongText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.LongText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateDisabled.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Content.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateNormal.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StatePressed.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonListItem.StateTracking.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideDefault.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideDefault.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideDefault.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideDefault.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideDefault.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.OverrideFocus.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Content.LongText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Content.LongText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedNormal.Content.ShortText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(164)))), ((int)(((byte)(170)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(164)))), ((int)(((byte)(170)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedPressed.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Border.Color1 = System.Drawing.Color.DimGray;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.LongText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.LongText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.Padding = new System.Windows.Forms.Padding(0);
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCheckedTracking.Content.ShortText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.LongText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.LongText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.Padding = new System.Windows.Forms.Padding(5);
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.ShortText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateDisabled.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateDisabled.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonLowProfile.StateTracking.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.OverrideDefault.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorOverflow.StateTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StatePressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonNavigatorStack.StateTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideDefault.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(175)))), ((int)(((byte)(175)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.OverrideFocus.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedNormal.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(164)))), ((int)(((byte)(170)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(164)))), ((int)(((byte)(170)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(144)))), ((int)(((byte)(150)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(144)))), ((int)(((byte)(150)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCheckedTracking.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(81)))), ((int)(((byte)(97)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Rounding = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Border.Width = 1;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.AdjacentGap = 0;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.DrawFocus = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.LongText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.LongText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.LongText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAliasGridFit;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Content.Image.Effect = ComponentFactory.Krypton.Toolkit.PaletteImageEffect.Dark;
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StatePressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(111)))), ((int)(((byte)(127)))));
            this.kryptonPalette1.ButtonStyles.ButtonStandalone.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.OverrideBolded.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.OverrideFocus.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(80)))), ((int)(((byte)(94)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.OverrideToday.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.OverrideToday.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.OverrideToday.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(124)))), ((int)(((byte)(130)))));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedNormal.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(177)))), ((int)(((byte)(208)))));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedPressed.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Border.Rounding = 0;
            this.kryptonPalette1.CalendarDay.StateCheckedTracking.Content.AdjacentGap = 0;
            this.kryptonPalette1.CalendarDay.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(80)))), ((int)(((byte)(94)))));
            this.kryptonPalette1.CalendarDay.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(74)))), ((int)(((byte)(80)))), ((int)(((byte)(94)))));
            this.kryptonPalette1.CalendarDay.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((( ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                        | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)));
            this.kryptonPalette1.CalendarDay.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.White;
            this.kryptonPalette1.CalendarDay.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.kryptonPalette1.CalendarDay.StateDisabled.Content.ShortText.Color1 = System.Drawing.Color.Gray;
            this.kryptonPalette1.CalendarDay.StateNormal.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Back.ColorAngle = 0F;
            this.kryptonPalette1.CalendarDay.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Switch25;
            this.kryptonPalette1.CalendarDay.StateNormal.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
            this.kryptonPalette1.CalendarDay.StateNormal.Border.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(212)))), ((int)(((byte)(229)))));
        }
    }
}
