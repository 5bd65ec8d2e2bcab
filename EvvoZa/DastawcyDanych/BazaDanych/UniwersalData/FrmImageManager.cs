/*
 * Shows a bitmap in a dialog where the user can crop it, undo the crop, pick a zoom level, and
 * then confirm or cancel. All handlers share one ImageManager: the constructor that takes a bitmap
 * stores it as the original and renders a working copy. The crop check button switches between
 * selection mode and applying the crop. Restore replaces the working copy with a fresh clone of
 * the original. The caller reads CroppedImage or ResizeImage after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using EvvoZa.Pomocnicze;

namespace EvvoZa.DastawcyDanych.BazaDanych.UniwersalData
{
    public class FrmImageManager : KryptonForm
    {
        /// <summary>
        /// Set true only when crop mode is switched off and the crop is applied; entering crop mode
        /// or restoring resets it to false.
        /// </summary>
        public bool isCropped;
        private System.ComponentModel.IContainer components;
        private KryptonCheckButton buttonCropImage;
        private KryptonButton buttonRestoreImage;
        private TableLayoutPanel tableLayoutPanel1;
        public System.Windows.Forms.PictureBox pictureBox1;
        public KryptonButton btnCancel;
        public KryptonButton btnOK;
        private ImageManager _imageManager = new ImageManager(new Rectangle(10, 10, 300, 180));
        private KryptonComboBox cmbScaleImage;

        /// <summary>
        /// Until a crop is applied this is the clone made in InitializeElement, so it matches the
        /// original bitmap.
        /// </summary>
        public Bitmap CroppedImage => _imageManager.croppedImage;
        
        public FrmImageManager()
        {
            InitializeComponent();

            BackColor = tableLayoutPanel2.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            tableLayoutPanel3.BackColor = tableLayoutPanel1.BackColor = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelAlternate, PaletteState.Normal);
            Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);
            OwnerDrawnToolTip ownerDraw = new OwnerDrawnToolTip();
            OwnerDrawnToolTip ownerDrawWyczysc = new OwnerDrawnToolTip();

            ownerDraw.SetToolTip(buttonCropImage, Program.Lang.ReadString(Name, "cropImageToolTip", "cropImageToolTip"));
            ownerDrawWyczysc.SetToolTip(buttonRestoreImage, Program.Lang.ReadString(Name, "restoreImageToolTip", "restoreImageToolTip"));
        }

        /// <summary>
        /// Chains to the parameterless constructor so pictureBox1 exists before InitializeElement
        /// renders into it.
        /// </summary>
        public FrmImageManager(Bitmap bitmap):this()
        {
            InitializeElement(bitmap);
        }

        private void InitializeElement(Bitmap bitmap)
        {
            _imageManager.originalImage = bitmap;
            // The manager works on a clone, so the original stays available for
            // buttonRestoreImage_Click.
            _imageManager.croppedImage = _imageManager.originalImage.Clone() as Bitmap;
            _imageManager.MakeScaledImage(ref pictureBox1);
        }

        private void buttonCropImage_Click(object sender, EventArgs e)
        {
            // Checking the button hands pictureBox1 to the manager in drawing mode; unchecking
            // ends drawing, crops, and re-renders the result.
            if(buttonCropImage.Checked)
            {
                isCropped = false;
                _imageManager.drawing = true;
                _imageManager.SetPictureBox(ref pictureBox1);
            }
            else
            {
                isCropped = true;
                _imageManager.drawing = false;
                _imageManager.CropImage();
                _imageManager.MakeScaledImage(ref pictureBox1);
            }
        }

        private void buttonRestoreImage_Click(object sender, EventArgs e)
        {
            isCropped = false;
            _imageManager.croppedImage = _imageManager.originalImage.Clone() as Bitmap;
            _imageManager.MakeScaledImage(ref pictureBox1);
        }

        private void cmbScaleImage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An item such as "75%" loses its '%' and becomes 75, giving a scale of 0.75; text
            // that fails to parse leaves the scale unchanged.
            if (float.TryParse(cmbScaleImage.SelectedItem.ToString().Trim('%').Trim(), out float fl))
            {
                _imageManager.imageScale = fl/100f;
                _imageManager.MakeScaledImage(ref pictureBox1);
            }
        }
        
        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Only width compared with orginalWidth decides the result: when wider, the cropped bitmap
        /// is stretched to signatureMaxSize as a new Bitmap, otherwise the manager's own cropped
        /// instance is returned, not a copy.
        /// </summary>
        public Image ResizeImage(int width, int orginalWidth, Size signatureMaxSize)
        {
            if (width > orginalWidth)
                return new Bitmap(_imageManager.croppedImage, signatureMaxSize);
            else
                return _imageManager.croppedImage;
        }
        #region Component register
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            buttonCropImage = new KryptonCheckButton();
            buttonRestoreImage = new KryptonButton();
            tableLayoutPanel1 = new TableLayoutPanel();
            kryptonPanel1 = new KryptonPanel();
            pictureBox1 = new PictureBox();
            cmbScaleImage = new KryptonComboBox();
            btnOK = new KryptonButton();
            btnCancel = new KryptonButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            kryptonGroup1 = new KryptonGroup();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbScaleImage).BeginInit();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).BeginInit();
            kryptonGroup1.Panel.SuspendLayout();
            kryptonGroup1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonCropImage
            // 
            buttonCropImage.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            buttonCropImage.AutoSize = true;
            buttonCropImage.Location = new Point(1, 1);
            buttonCropImage.Margin = new Padding(1);
            buttonCropImage.Name = "buttonCropImage";
            buttonCropImage.Size = new Size(38, 38);
            buttonCropImage.TabIndex = 51;
            buttonCropImage.Tag = "";
            buttonCropImage.Values.Image = Properties.Resources.crop_image_16;
            buttonCropImage.Values.Text = "";
            buttonCropImage.Click += buttonCropImage_Click;
            // 
            // buttonRestoreImage
            // 
            buttonRestoreImage.AutoSize = true;
            buttonRestoreImage.Location = new Point(41, 1);
            buttonRestoreImage.Margin = new Padding(1);
            buttonRestoreImage.Name = "buttonRestoreImage";
            buttonRestoreImage.Size = new Size(38, 38);
            buttonRestoreImage.TabIndex = 52;
            buttonRestoreImage.Values.Image = Properties.Resources.back_16;
            buttonRestoreImage.Values.Text = "";
            buttonRestoreImage.Click += buttonRestoreImage_Click;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(kryptonPanel1, 0, 1);
            tableLayoutPanel1.Controls.Add(buttonCropImage, 0, 0);
            tableLayoutPanel1.Controls.Add(buttonRestoreImage, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(485, 350);
            tableLayoutPanel1.TabIndex = 53;
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.AutoScroll = true;
            tableLayoutPanel1.SetColumnSpan(kryptonPanel1, 3);
            kryptonPanel1.Controls.Add(pictureBox1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(3, 43);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.PanelBackStyle = PaletteBackStyle.ControlClient;
            kryptonPanel1.Size = new Size(479, 304);
            kryptonPanel1.TabIndex = 57;
            // 
            // pictureBox1
            // 
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Cursor = Cursors.Default;
            pictureBox1.Location = new Point(8, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(248, 224);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 53;
            pictureBox1.TabStop = false;
            pictureBox1.Visible = false;
            // 
            // cmbScaleImage
            // 
            cmbScaleImage.Anchor = AnchorStyles.Left;
            cmbScaleImage.DropButtonStyle = ButtonStyle.Standalone;
            cmbScaleImage.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbScaleImage.DropDownWidth = 97;
            cmbScaleImage.Items.AddRange(new object[] { "25%", "50%", "75%", "100%", "200%" });
            cmbScaleImage.Location = new Point(6, 17);
            cmbScaleImage.Name = "cmbScaleImage";
            cmbScaleImage.Size = new Size(85, 31);
            cmbScaleImage.TabIndex = 55;
            cmbScaleImage.Visible = false;
            cmbScaleImage.SelectedIndexChanged += cmbScaleImage_SelectedIndexChanged;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.AutoSize = true;
            btnOK.ButtonStyle = ButtonStyle.Alternate;
            btnOK.Location = new Point(264, 4);
            btnOK.Margin = new Padding(1);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(104, 58);
            btnOK.TabIndex = 15;
            btnOK.Tag = "btnOK";
            btnOK.Values.Image = Properties.Resources.ok_32;
            btnOK.Values.Text = "btnOK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.AutoSize = true;
            btnCancel.ButtonStyle = ButtonStyle.Alternate;
            btnCancel.Location = new Point(370, 4);
            btnCancel.Margin = new Padding(1);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(127, 58);
            btnCancel.TabIndex = 34;
            btnCancel.Tag = "btnCancel";
            btnCancel.Values.Image = Properties.Resources.cancel_32;
            btnCancel.Values.Text = "btnCancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel2.Controls.Add(kryptonGroup1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(501, 432);
            tableLayoutPanel2.TabIndex = 55;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel3.Controls.Add(btnCancel, 2, 0);
            tableLayoutPanel3.Controls.Add(btnOK, 1, 0);
            tableLayoutPanel3.Controls.Add(cmbScaleImage, 0, 0);
            tableLayoutPanel3.Location = new Point(0, 366);
            tableLayoutPanel3.Margin = new Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.Padding = new Padding(3);
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle());
            tableLayoutPanel3.Size = new Size(501, 66);
            tableLayoutPanel3.TabIndex = 54;
            // 
            // kryptonGroup1
            // 
            kryptonGroup1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            kryptonGroup1.Location = new Point(5, 5);
            kryptonGroup1.Margin = new Padding(5, 5, 5, 5);
            kryptonGroup1.Name = "kryptonGroup1";
            // 
            // kryptonGroup1.Panel
            // 
            kryptonGroup1.Panel.Controls.Add(tableLayoutPanel1);
            kryptonGroup1.Size = new Size(491, 356);
            kryptonGroup1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kryptonGroup1.StateCommon.Border.Rounding = 5;
            kryptonGroup1.TabIndex = 55;

            // 
            // FrmImageManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(501, 432);
            Controls.Add(tableLayoutPanel2);
            Name = "FrmImageManager";
            ShowIcon = false;
            Text = "FrmImageManager";
            WindowState = FormWindowState.Maximized;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbScaleImage).EndInit();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1.Panel).EndInit();
            kryptonGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)kryptonGroup1).EndInit();
            kryptonGroup1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private KryptonPanel kryptonPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private KryptonGroup kryptonGroup1;
    }
}
