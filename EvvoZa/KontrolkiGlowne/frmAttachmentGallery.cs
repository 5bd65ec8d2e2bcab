/*
 * Shows and edits the attachments of one object: a gallery page with one thumbnail check button
 * per item beside a preview pane, and a page with a grid of attachment names. The object-ID
 * constructor calls LoadGallery, which fetches the list from Program.protokol.Zasoby and builds a
 * button per item whose Tag is the item's order. Clicking a button runs SelectedAttachedChanged,
 * which treats that Tag as an index into gallery to fill the preview, the description and the
 * button states. Adding, deleting and editing store through Zasoby and then reload the gallery.
 * Reordering changes the list and the buttons together and sets _isModified, so the new orders are
 * written on the next reload or when the form closes. The grid marks itself changed through its
 * own Tag and is saved when the page changes or the form closes.
 */
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using Schematic2Import;
using EvvoZa.DastawcyDanych.Protocol;
using EvvoZa.Pomocnicze;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EvvoZa.KontrolkiGlowne
{
	public partial class frmAttachmentGallery : KryptonForm {

		/// <summary>
		/// Pixel size of the square canvas every thumbnail is drawn on. Image and SS2 previews are
		/// fitted into a ThumbnailHeight-by-ThumbnailHeight box, and PDF previews into
		/// ThumbnailWidth by ThumbnailHeight.
		/// </summary>
		internal static int ThumbnailWidth = 150, ThumbnailHeight = 150;

		/// <summary>
		/// The gallery is shown modally and disposed once the dialog returns. Passing visible as
		/// false hides the attachment-name page, leaving only the gallery page.
		/// </summary>
		internal static void OpenGalleryForItem(Form owner, long objectID, bool visible = true) {
			var f = new frmAttachmentGallery(objectID);
			f.pageAttachment.Visible = visible;
			f.ShowDialog(owner);
			f.Dispose();
		}

		/// <summary>
		/// Set when thumbnails are reordered or the attachment grid changes. LoadGallery writes the
		/// item orders before refetching only while it is set, and FormClosed saves only while it
		/// is set.
		/// </summary>
		private bool _isModified;
		public bool IsModified => _isModified;

		/// <summary>
		/// Attachments of the current object as last loaded. A thumbnail button's Tag is used as an
		/// index into this list, so item positions, order values and button positions have to
		/// agree.
		/// </summary>
		private List<ProtocolZasoby.Zalacznik> gallery;

		/// <summary>
		/// Sets up the controls only and loads no attachments; the object-ID constructor chains
		/// here and then fills the gallery.
		/// </summary>
		public frmAttachmentGallery() {
			InitializeComponent();
			kryptonNavigator1.SelectedPage = pageGallery;
			// The panels take the palette's client background so they blend with the Krypton
			// controls around them.
			additionPanelList.BackColor = tableLayoutPanel4.BackColor = tableLayoutPanel2.BackColor =
				KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
			tableLayoutPanel1.BackColor = tableLayoutPanel2.BackColor =
				KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
			Program.interfaceLang.WczytajAutoDlaKontenera(this.Controls, true, this.Name);
			// These are the file types buttonAdd_Click turns into attachments; .edd files go
			// through the schematic import.
			openFileDialog1.Filter = "*.jpg;*.jpeg;*.png;*.edd;*.pdf|*.jpg;*.jpeg;*.png;*.edd;*.pdf";
			// This icon is painted into the corner of SS2 project previews in
			// SelectedAttachedChanged. While it is null, those previews are shown without it.
			ss2ProtocolIcon = EvvoZa.resource.Zasoby.LoadImage("Other.ss2_32.png");

			// The maximum size is the working area of the screen that holds the main form, so the
			// auto-sized form cannot grow past that screen.
			int width = System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Width;
			int height = System.Windows.Forms.Screen.FromControl(Program.mainForm).WorkingArea.Height;
			this.MaximumSize = new Size(width, height);
		}

		private Image ss2ProtocolIcon;

		/// <summary>
		/// Label passed with the first stored change. Each add, delete or replace then sets it to
		/// null, so later changes in this form pass null.
		/// </summary>
		private string undoString;

		/// <summary>
		/// ID of the object whose attachments are shown; every read and write through Zasoby uses
		/// it.
		/// </summary>
		private long _objectID;

		public frmAttachmentGallery(long objectID) : this() {
			this._objectID = objectID;
			LoadGallery();
			undoString = Program.Lang.ReadString("Undo", "editGallery", "editGallery");
			// A null or empty list makes this false, which leaves the preview pane in its designer
			// state. Otherwise the first thumbnail is checked and shown.
			if (gallery?.Count > 0) {
				((KryptonCheckButton)additionPanelList.Controls[0]).Checked = true;
				this.SelectedAttachedChanged((KryptonCheckButton)additionPanelList.Controls[0]);
			}
		}

		/// <summary>
		/// Rebuilds the thumbnail panel from the store. The move buttons stay disabled until a
		/// thumbnail is selected again.
		/// </summary>
		private void LoadGallery() {
			this.buttonMoveBack.Enabled = false;
			this.buttonMoveForward.Enabled = false;
			this.additionPanelList.SuspendLayout();
			this.additionPanelList.Controls.Clear();
			// The old buttons, which hold thumbnail bitmaps, have just been removed; a collection
			// is forced before new ones are made and again once the rebuild ends.
			GC.Collect();
			// Pending moves are written before the refetch; without this the refetched list would
			// come back in the stored order and the moves would be lost.
			if (this._isModified && gallery != null) {
				for (var i = 0; i < gallery.Count; i++) {
					Program.protokol.Zasoby.UpdateElement(gallery[i].id, "ZAS_Order", gallery[i].order.ToString(), null);
				}
			}
			gallery = Program.protokol.Zasoby.GetZalacznikiForObiekt(_objectID, true, true);
			for (int i = 0; i < gallery.Count; i++) {
				// Only Image, ProjectSS2 and PDF items get a button; an item of any other type
				// gets none.
				switch (gallery[i].typ) {
					case ProtocolZasoby.optionsEnum.Image: {
							// Image and SS2 items hold a picture in value, which is scaled to fit
							// the square thumbnail box.
							var preview = BraroRaTools.ResizeProportionalImage(gallery[i].value as Image, new Size(ThumbnailHeight, ThumbnailHeight));
							CreateKryptonCheckButton(preview, gallery[i].order);
							break;
						}
					case ProtocolZasoby.optionsEnum.ProjectSS2: {
							var preview = BraroRaTools.ResizeProportionalImage(gallery[i].value as Image, new Size(ThumbnailHeight, ThumbnailHeight));
							CreateKryptonCheckButton(preview, gallery[i].order);
							break;
						}
					// For a PDF the name is a path. When no file exists there, the stored bytes
					// are written to a temporary file for rendering, and that file is deleted
					// afterwards.
					case ProtocolZasoby.optionsEnum.PDF: {
							var filePath = gallery[i].name;
							var isTempFile = false;
							if (!System.IO.File.Exists(filePath)) {
								filePath = Helpers.Helper.ExtractAttachmentFromFile(gallery[i].value as byte[]);
								isTempFile = true;
							}
							// When rendering gives null, a blank thumbnail-sized bitmap is used
							// instead, so the PDF still gets a button.
							var preview = Helpers.Helper.CreatePdfPreview(filePath, 72, frmAttachmentGallery.ThumbnailWidth, frmAttachmentGallery.ThumbnailHeight);
							if (preview != null) {
								CreateKryptonCheckButton(preview, gallery[i].order);
							}
							else {
								CreateKryptonCheckButton(new Bitmap(ThumbnailWidth, ThumbnailHeight), gallery[i].order);
							}
							if (isTempFile) {
								System.IO.File.Delete(filePath);
							}
							break;
						}
				}
			}
			this.additionPanelList.ResumeLayout();
			GC.Collect();
		}

		/// <summary>
		/// Centres the image on a fixed ThumbnailWidth-by-ThumbnailHeight canvas so every button
		/// has the same size. For example, a 150x100 preview is drawn at (0,25). A null image
		/// creates no button. The i argument is the item's order and becomes the button's Tag.
		/// </summary>
		private void CreateKryptonCheckButton(Image image, int i) {
			if (image == null) {
				return;
			}

			var preview = new Bitmap(ThumbnailWidth, ThumbnailHeight);
			var g = Graphics.FromImage(preview);
			// Integer division is used; an image larger than the canvas gets negative offsets and
			// is clipped at the edges.
			var xpos = (ThumbnailWidth - (image.Width)) / 2;
			var ypos = (ThumbnailHeight - (image.Height)) / 2;
			g.DrawImageUnscaled(image, xpos, ypos);
			g.Flush();

			var but = new KryptonCheckButton();
			but.Values.Image = preview;
			but.Text = "";
			but.AutoSize = true;
			but.Click += Button_Click;
			but.Tag = i;
			additionPanelList.Controls.Add(but);
		}

		/// <summary>
		/// Makes the check buttons act as a single-choice group: the clicked button is checked and
		/// shown in the preview, and every other button is unchecked.
		/// </summary>
		private void Button_Click(object sender, EventArgs e) {
			this.additionPanelList.SuspendLayout();
			for (var i = 0; i < additionPanelList.Controls.Count; i++) {
				if (additionPanelList.Controls[i] is KryptonCheckButton b) {
					if (ReferenceEquals(additionPanelList.Controls[i], sender)) {
						b.Checked = true;
						this.SelectedAttachedChanged(b);
					}
					else {
						b.Checked = false;
					}
				}
			}
			additionPanelList.ResumeLayout();
		}

		private DialogResult QuestionAboutFullPageImage() {
			return MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmFullScreeenImage", "confirmFullScreeenImage"), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		}

		/// <summary>
		/// Yes, No or Cancel, with No as the default. buttonAdd_Click takes Yes to mean storing the
		/// file as a project, No to mean storing only its preview picture, and Cancel to mean
		/// stopping.
		/// </summary>
		private DialogResult QuestionAboutConvertSS2ToBitmap() {
			return MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "importSSFile", "importSSFile"), this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
		}
		#region operacje przyciskami

		/// <summary>
		/// Each chosen file is stored according to its extension, then the gallery is reloaded. Any
		/// exception is logged and stops the remaining files.
		/// </summary>
		private void buttonAdd_Click(object sender, EventArgs e) {
			try {
				if (openFileDialog1.ShowDialog(this) == DialogResult.OK) {
					foreach (string plik in openFileDialog1.FileNames) {
						var extension = System.IO.Path.GetExtension(plik).ToLower();
						switch (extension) {
							case ".jpg":
							case ".jpeg":
							case ".bmp":
								AddNewImage(plik);
								break;
							case ".png": {
									// The PNG is loaded capped at 3000x3000 and drawn onto a white
									// bitmap of the same size, so transparent areas become white.
									// Copying the source resolution makes DrawImageUnscaled fill
									// the canvas pixel for pixel.
									using (var imageOriginal = BraroRaTools.LoadImageWithMaxSize(plik, new Size(3000, 3000))) {
										using (var image = new Bitmap(imageOriginal.Width, imageOriginal.Height)) {
											image.SetResolution(imageOriginal.HorizontalResolution, imageOriginal.VerticalResolution);
											using (var graphics = Graphics.FromImage(image)) {
												graphics.Clear(Color.White);
												graphics.DrawImageUnscaled(imageOriginal, 0, 0);
											}
											AddNewImage(image, System.IO.Path.GetFileNameWithoutExtension(plik));
										}
									}
									break;
								}
							case ".edd":
								var result = QuestionAboutConvertSS2ToBitmap();
								// Cancel leaves the whole handler. Files after this one are
								// skipped, and the gallery is not reloaded, so files already
								// stored in this pass show up only after the next reload.
								if (result == DialogResult.Cancel) {
									return;
								}
								var importAsProjekt = result == DialogResult.Yes;
								AddNewSS2Project(plik, importAsProjekt);
								break;
							case ".pdf":
								AddNewPDF(plik);
								break;
							default:
								MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "unknownFormat", "unknownFormat"));
								break;
						}
					}
					// After the reload, the last button in the panel is selected and shown.
					LoadGallery();
					if (this.additionPanelList.Controls.Count > 0) {
						if (this.additionPanelList.Controls[this.additionPanelList.Controls.Count - 1] is KryptonCheckButton b) {
							this.SelectedAttachedChanged(b);
							b.Checked = true;
						}
					}
				}

			}
			catch (Exception ex) {
				Logger.WriteError("frmImageGallery.buttonAdd_click:"+ex.Message,true);
			}
		}

		/// <summary>
		/// For jpg, jpeg and bmp files the full path becomes the item name, while PNG files use the
		/// file name without its extension.
		/// </summary>
		private void AddNewImage(string plik) {
			AddNewImage(BraroRaTools.LoadImageWithMaxSize(plik, new Size(3000, 3000)), plik);
		}

		/// <summary>
		/// PDFs are stored by path through Zasoby without any thumbnail being made here;
		/// LoadGallery renders one on reload.
		/// </summary>
		private void AddNewPDF(string path) {
			Program.protokol.Zasoby.AddPDFAttachment(this._objectID, path);
		}

		/// <summary>
		/// An image larger than fullScrenImageSize in either dimension is scaled down to fit it. A
		/// smaller one goes through the same helper at its own size before it is stored under the
		/// undo label.
		/// </summary>
		private void AddNewImage(Image obrazek, string name) {
			if (obrazek.Width > ProtocolZasoby.fullScrenImageSize.Width || obrazek.Height > ProtocolZasoby.fullScrenImageSize.Height) {
				obrazek = BraroRaTools.ResizeProportionalImage(obrazek, ProtocolZasoby.fullScrenImageSize);
			}
			else {
				obrazek = BraroRaTools.ResizeProportionalImage(obrazek, obrazek.Size);
			}
			Program.protokol.Zasoby.ZalacznikAdd(_objectID, obrazek, name, null, this.undoString);
			this.undoString = null;
		}

		/// <summary>
		/// On the project path, the .edd file is parsed and its diagram preview is reduced to
		/// thumbnail size, then stored together with the file; a parse exception is logged and
		/// nothing is added. Otherwise only the diagram preview is stored, as a plain image named
		/// after the file.
		/// </summary>
		private void AddNewSS2Project(string file, bool importAsProjekt) {
			if (importAsProjekt) {
				Schematic2Import.Import s2;
				try {
					s2 = new Schematic2Import.Import(file);
				}
				catch (Exception e) {
					Logger.WriteError("Schematic2Import.Import: " + e.Message, true);
					return;
				}
				if (s2 == null) {
					return;
				}
				var img = s2.DiagramPreview;
				img = BraroRaTools.ResizeProportionalImage(img, new Size(ThumbnailWidth, ThumbnailHeight));
				if (img != null) {
					Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(_objectID, file, file, null, img, undoString);
				}
				undoString = null;
			}
			else {
				var img = new Schematic2Import.Import(file).DiagramPreview;
				AddNewImage(img, file);
			}
		}

		/// <summary>
		/// Fills the preview pane and sets the button states for one thumbnail. A null button, or
		/// one without an int Tag, clears the pane. Layout and painting are suspended so all
		/// changes appear at once.
		/// </summary>
		private void SelectedAttachedChanged(KryptonCheckButton button) {
			this.SuspendLayout();
			this.SuspendPaint();
			if (button == null || !(button.Tag is int)) {
				this.buttonDelete.Enabled = true;
				this.pictureBox1.Image = null;
				this.textBoxDescription.Text = "";
				this.textBoxDescription.Enabled = false;
				this.checkBoxFullScren.Checked = false;
				this.checkBoxFullScren.Enabled = false;
				this.buttonEdit.Enabled = false;
				this.buttonExportToFile.Enabled = false;
				this.buttonMoveBack.Enabled = false;
				this.buttonMoveForward.Enabled = false;
			}
			else {
				var index = (int)button.Tag;
				// The Tag is used directly as a list index, so it must equal the item's current
				// position; RecalculateOrder keeps this true after moves and deletes.
				switch (gallery[index].typ) {
					case ProtocolZasoby.optionsEnum.Image:
						this.buttonDelete.Enabled = true;
						this.pictureBox1.BackColor = System.Drawing.Color.White;
						this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
						this.pictureBox1.Image = gallery[index].value as Image;
						this.textBoxDescription.Text = gallery[index].description;
						this.checkBoxFullScren.Checked = gallery[index].fullScreen;
						this.textBoxDescription.Enabled = true;
						this.checkBoxFullScren.Enabled = false;
						// Setting the description above raises TextChanged, which enables Save, so
						// Save is disabled again after the text is set.
						this.buttonSave.Enabled = false;
						this.buttonEdit.Enabled = true;
						this.buttonExportToFile.Enabled = true;
						break;
					case ProtocolZasoby.optionsEnum.ProjectSS2: {
							this.buttonDelete.Enabled = true;
							this.textBoxDescription.Text = gallery[index].description;
							this.checkBoxFullScren.Checked = gallery[index].fullScreen;
							this.textBoxDescription.Enabled = true;
							this.checkBoxFullScren.Enabled = false;
							this.buttonSave.Enabled = false;
							var img = gallery[index].value as Image;
							// The icon is drawn onto the stored image itself, 5 pixels in from the
							// bottom-right corner, so the item's value in gallery is changed every
							// time it is selected.
							if (ss2ProtocolIcon != null) {
								var g = Graphics.FromImage(img);
								g.DrawImage(ss2ProtocolIcon, g.VisibleClipBounds.Width - ss2ProtocolIcon.Width - 5, g.VisibleClipBounds.Height - ss2ProtocolIcon.Height - 5);
								g.Flush();
								g.Dispose();
							}
							pictureBox1.BackColor = System.Drawing.Color.White;
							this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
							this.pictureBox1.Image = img;
							this.buttonEdit.Enabled = true;
							this.buttonExportToFile.Enabled = true;
							break;
						}
					// A PDF preview is rendered larger than its thumbnail, using the same
					// temporary-file fallback as LoadGallery. Edit and export are turned off for
					// PDFs.
					case ProtocolZasoby.optionsEnum.PDF: {
							this.pictureBox1.BackColor = tableLayoutPanel1.BackColor;
							this.pictureBox1.BorderStyle = BorderStyle.None;
							this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
							var filePath = gallery[index].name;
							var isTempFile = false;
							if (!System.IO.File.Exists(filePath)) {
								filePath = Helpers.Helper.ExtractAttachmentFromFile(gallery[index].value as byte[]);
								isTempFile = true;
							}
							this.pictureBox1.Image = Helpers.Helper.CreatePdfPreview(filePath, 150, 300, 300);
							if (isTempFile) {
								System.IO.File.Delete(filePath);
							}
							this.textBoxDescription.Text = gallery[index].description;
							this.checkBoxFullScren.Checked = gallery[index].fullScreen;
							this.buttonSave.Enabled = false;
							this.buttonEdit.Enabled = false;
							this.buttonExportToFile.Enabled = false;
							break;
						}
				}
				// The move buttons are enabled for any selection, including the first and last
				// thumbnails; the move handlers check the bounds themselves.
				this.buttonMoveBack.Enabled = true;
				this.buttonMoveForward.Enabled = true;
			}
			this.ResumeLayout();
			this.ResumePaint();
		}

		private void textBoxDescription_TextChanged(object sender, EventArgs e) {
			this.buttonSave.Enabled = true;
		}
		private void checkBoxFullScren_CheckedChanged(object sender, EventArgs e) {
		}
		/// <summary>
		/// Returns the Tag of the first checked button that has an int Tag, or -1 when none is
		/// checked. Callers use the result as an index into gallery.
		/// </summary>
		private int GetSelectedIndex() {
			for (int i = 0; i < additionPanelList.Controls.Count; i++) {
				if (additionPanelList.Controls[i] is KryptonCheckButton b && b.Checked && b.Tag is int tag) {
					return (int)additionPanelList.Controls[i].Tag;
				}
			}
			return -1;
		}

		/// <summary>
		/// After confirmation, the item is deleted by object ID and item name. The selection and
		/// preview are cleared afterwards, whether or not anything was deleted.
		/// </summary>
		private void buttonDelete_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			if (index > -1) {
				if (MyKryptonMessageBox.Show(this, Program.interfaceLang.ReadString(this.Name, "confirmDeleteElement", "confirmDeleteElement"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					if (Program.protokol.Zasoby.ZalacznikDelete(_objectID, gallery[index].name, undoString)) {
						undoString = null;
						LoadGallery();
						// Order values and Tags are renumbered to 0..n-1 after the reload. For
						// example, reloaded orders of 0 and 2 become 0 and 1, so no Tag points
						// past the end of the list.
						RecalculateOrder();
					}
				}
				this.SelectedAttachedChanged(null);
			}
		}

		private void frmImageGallery_Shown(object sender, EventArgs e) {
			Program.FixDisplay(this);
		}

		/// <summary>
		/// The description is stored by object ID and item name. The in-memory item is updated and
		/// Save disabled only when the store reports success.
		/// </summary>
		private void buttonSave_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			if (index > -1) {
				if (Program.protokol.Zasoby.ZalacznikEditDescription(_objectID, gallery[index].name, this.textBoxDescription.Text)) {
					gallery[index].description = this.textBoxDescription.Text;
					this.buttonSave.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Only Image and SS2 items can be exported. The suggested file name is the item name with
		/// a .png or .edd extension, and the chosen folder is remembered under one setting shared
		/// by both types. An empty result from ExportZalacznik is treated as failure.
		/// </summary>
		private void buttonExportToFile_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			if (index == -1 || gallery.Count == 0) {
				return;
			}
			if (gallery[index].typ == ProtocolZasoby.optionsEnum.Image) {
				saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToImageFilter", "*.png|*.png|*.jpg|*.jpg");
				saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(gallery[index].name) + ".png";
				saveFileDialog1.FilterIndex = 0;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
					Program.bazaDanych.userProgramSetting.SetValue("Galeria_LastExportImagePath", System.IO.Path.GetDirectoryName(saveFileDialog1.FileName));
					var result = Program.protokol.Zasoby.ExportZalacznik(gallery[index].id, saveFileDialog1.FileName);
					if (string.IsNullOrEmpty(result)) {
						MyKryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
					}
					else {
						// The %1% placeholder in the translated message is replaced with the
						// chosen path.
						var text = Program.Lang.ReadString(Name, "exportComplet", "exportComplet").Replace("%1%", saveFileDialog1.FileName);
						MyKryptonMessageBox.Show(text);
					}
				}
			}
			else if (gallery[index].typ == ProtocolZasoby.optionsEnum.ProjectSS2) {
				saveFileDialog1.Filter = Program.Lang.ReadString(Name, "exportToSS2File", "*.edd|*.edd");
				saveFileDialog1.InitialDirectory = Program.bazaDanych.userProgramSetting.GetValue("Galeria_LastExportImagePath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
				saveFileDialog1.FileName = System.IO.Path.GetFileNameWithoutExtension(gallery[index].name) + ".edd";
				saveFileDialog1.FilterIndex = 0;
				if (saveFileDialog1.ShowDialog(this) == DialogResult.OK) {
					Program.bazaDanych.userProgramSetting.SetValue("Galeria_LastExportImagePath", System.IO.Path.GetDirectoryName(saveFileDialog1.FileName));
					var result = Program.protokol.Zasoby.ExportZalacznik(gallery[index].id, saveFileDialog1.FileName);
					if (string.IsNullOrEmpty(result)) {
						MyKryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
					}
					else {
						var text = Program.Lang.ReadString(Name, "exportComplet", "exportComplet").Replace("%1%", saveFileDialog1.FileName);
						MyKryptonMessageBox.Show(text);
					}
				}
			}
		}
		/// <summary>
		/// Sets each item's order and the Tag of the button at the same position to that position,
		/// so order, Tag and list index agree. This expects one button per item, in list order.
		/// </summary>
		private void RecalculateOrder() {
			for (var i = 0; i < gallery.Count; i++) {
				gallery[i].order = i;
				additionPanelList.Controls[i].Tag = i;
			}
		}

		/// <summary>
		/// Moves the selected item one place back, changing the list and the panel's child index
		/// together, then renumbers. Nothing moves when the first item is selected.
		/// </summary>
		private void buttonMoveBack_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			var btn = additionPanelList.Controls[index];
			if (index > 0) {
				var targetIndex = index - 1;
				var tmp = gallery[index];
				// The item and its button are moved to the same position, and the new order is
				// written back when the gallery is reloaded or the form closes.
				gallery.RemoveAt(index);
				gallery.Insert(targetIndex, tmp);
				additionPanelList.Controls.SetChildIndex(btn, targetIndex);
				this.RecalculateOrder();
				this._isModified = true;
			}
		}

		/// <summary>
		/// Moves the selected item one place forward, the mirror of buttonMoveBack_Click. Nothing
		/// moves when the last button is selected.
		/// </summary>
		private void buttonMoveForward_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			var btn = additionPanelList.Controls[index];
			if (index < additionPanelList.Controls.Count - 1) {
				var targetIndex = index + 1;
				var tmp = gallery[index];
				gallery.RemoveAt(index);
				gallery.Insert(targetIndex, tmp);
				additionPanelList.Controls.SetChildIndex(btn, targetIndex);
				RecalculateOrder();
				this._isModified = true;
			}
		}

		/// <summary>
		/// Exports the item to the temporary folder and opens it in an external program through a
		/// wait window. The file's last-write time before and after decides whether to offer a
		/// reload. An image is read back from the file and replaces the stored attachment; an SS2
		/// file is re-imported and stored again as a project.
		/// </summary>
		private void buttonOpen_Click(object sender, EventArgs e) {
			var index = GetSelectedIndex();
			if (index == -1 || gallery.Count == 0) {
				return;
			}
			if (gallery[index].typ == ProtocolZasoby.optionsEnum.Image) {
				var att = gallery[index];
				// Path.GetTempPath ends with a separator, so plain concatenation gives a full
				// path. For example, the name "plan.jpg" becomes "plan.png" in the temporary
				// folder.
				var tempPath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(att.name) + ".png";
				var filename = Program.protokol.Zasoby.ExportZalacznik(att.id, tempPath);
				if (string.IsNullOrEmpty(filename)) {
					MyKryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
					return;
				}
				var fileInfo = new System.IO.FileInfo(filename);
				var prevDt = fileInfo.LastWriteTimeUtc;

				var p = new Process();
				p.StartInfo.FileName = filename;
				p.StartInfo.Verb = "Open";
				if (frmWaitToEndProcess.RunWaitWindow(p.StartInfo)) {
					fileInfo.Refresh();
					var currDt = fileInfo.LastWriteTimeUtc;
					// An unchanged timestamp means the file was not saved, so nothing is asked and
					// nothing is stored.
					if (prevDt != currDt) {
						Cursor = Cursors.WaitCursor;
						if (MyKryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
							att.value = Image.FromFile(filename);
							Program.protokol.Zasoby.ReplaceZalacznik(att.id, this._objectID, att.value as Image, att.name, att.description,
								undoString);
							undoString = null;
							this.LoadGallery();
						}
						Cursor = Cursors.Default;
					}
				}
			}
			else if (gallery[index].typ == ProtocolZasoby.optionsEnum.ProjectSS2) {
				var att = gallery[index];
				var tempPath = System.IO.Path.GetTempPath() + System.IO.Path.GetFileNameWithoutExtension(att.name) + ".edd";
				var filename = Program.protokol.Zasoby.ExportZalacznik(att.id, tempPath);
				if (string.IsNullOrEmpty(filename)) {
					MyKryptonMessageBox.Show(Program.Lang.ReadString(Name, "exportError", "exportError"));
					return;
				}
				var fileInfo = new System.IO.FileInfo(filename);
				var prevDt = fileInfo.LastWriteTimeUtc;

				var p = new Process();
				p.StartInfo.FileName = filename;
				if (frmWaitToEndProcess.RunWaitWindow(p.StartInfo)) {
					// Waits a fixed two seconds on this thread before the timestamp is read again.
					System.Threading.Thread.Sleep(2000);
					fileInfo.Refresh();
					var currDt = fileInfo.LastWriteTimeUtc;
					if (prevDt != currDt) {
						Cursor = Cursors.WaitCursor;
						if (MyKryptonMessageBox.Show(this, Program.Lang.ReadString(Name, "confirmReloadFileAfterEdit", "confirmReloadFileAfterEdit"), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
							var img = new Schematic2Import.Import(tempPath).DiagramPreview;
							img = BraroRaTools.ResizeProportionalImage(img, new Size(ThumbnailWidth, ThumbnailHeight));
							Program.protokol.Zasoby.ZalacznikSS2ProjectAdd(this._objectID, tempPath, att.name, att.description, img, undoString);
							undoString = null;
							this.LoadGallery();
						}
						Cursor = Cursors.Default;
					}
				}
			}
		}

		private void buttonClose_Click(object sender, EventArgs e) {
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region tabs gallery

		/// <summary>
		/// Puts the current cell in the name column of the new row and starts editing. Committing
		/// the new row raises RowsAdded and CellValueChanged, which mark the grid as changed.
		/// </summary>
		private void buttonAddAttachment_Click(object sender, EventArgs e) {
			dataGridViewAttachments.CurrentCell = dataGridViewAttachments.Rows[dataGridViewAttachments.NewRowIndex].Cells[1];
			dataGridViewAttachments.BeginEdit(true);
		}

		/// <summary>
		/// Editing always targets the name column of the current row, because column 0 is read-only
		/// and only shows row numbers.
		/// </summary>
		private void buttonEditAttachment_Click(object sender, EventArgs e) {
			if (dataGridViewAttachments.CurrentCell.ColumnIndex != 1) {
				dataGridViewAttachments.CurrentCell = dataGridViewAttachments.Rows[dataGridViewAttachments.CurrentCell.RowIndex].Cells[1];
			}
			dataGridViewAttachments.BeginEdit(true);
		}

		/// <summary>
		/// Removing a row in code does not raise UserDeletingRow, so the grid's changed flag is set
		/// here directly.
		/// </summary>
		private void buttonDeleteAttachment_Click(object sender, EventArgs e) {
			if (MyKryptonMessageBox.Show(this.FindForm(), Program.interfaceLang.ReadString(this.Name, "confirmDeleteAttachment", "confirmDeleteAttachment"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				dataGridViewAttachments.Tag = true;
				dataGridViewAttachments.Rows.RemoveAt(dataGridViewAttachments.CurrentCell.RowIndex);
			}
		}

		/// <summary>
		/// Rebuilds the grid with a read-only number column, painted by CellPainting, and a filling
		/// name column. The names come from the first column of the table returned by
		/// AttachmentsGet.
		/// </summary>
		private void LoadDataTabAttachments() {
			dataGridViewAttachments.Columns.Clear();
			dataGridViewAttachments.Columns.Add("No", Program.interfaceLang.ReadString("controlDefinicje", "ColumnNo", "ColumnNo"));
			dataGridViewAttachments.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			dataGridViewAttachments.Columns[0].ReadOnly = true;
			dataGridViewAttachments.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

			dataGridViewAttachments.Columns.Add("No", Program.interfaceLang.ReadString("controlDefinicje", "ColumnAttachmentName", "ColumnAttachmentName"));
			dataGridViewAttachments.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewAttachments.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

			dataGridViewAttachments.AutoResizeColumnHeadersHeight();
			var data = Program.protokol.mainInformationData.AttachmentsGet();
			if (data?.Rows.Count > 0) {
				// All rows are added in one call and their names filled in afterwards. Null or
				// empty data leaves only the new-row placeholder.
				dataGridViewAttachments.Rows.Add(data.Rows.Count);
				for (int i = 0; i < data.Rows.Count; i++) {
					dataGridViewAttachments.Rows[i].Cells[1].Value = data.Rows[i][0].ToString();
				}
			}
			// Adding rows and their names above raised RowsAdded and CellValueChanged, which set Tag;
			// it is reset so that a fresh load alone does not trigger a save.
			dataGridViewAttachments.Tag = null;
		}

		/// <summary>
		/// Writes the names only when the grid's Tag is true. The loop stops one row short to skip
		/// the new-row placeholder, and an empty name cell is written as null.
		/// </summary>
		private void SaveDataTabAttachments() {
			if (dataGridViewAttachments.Tag is bool b && b) {
				List<string> dt = new List<string>();
				for (int i = 0; i < dataGridViewAttachments.Rows.Count - 1; i++) {
					dt.Add(dataGridViewAttachments.Rows[i].Cells[1].Value?.ToString());
				}

				Program.protokol.mainInformationData.AttachmentsSave(dt);
			}
		}

		/// <summary>
		/// Sets both flags. _isModified makes a page change or closing call SaveDataTabAttachments,
		/// and the Tag lets that call actually write.
		/// </summary>
		private void dataGridViewAttachments_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) {
			this._isModified = true;
			dataGridViewAttachments.Tag = true;
		}

		/// <summary>
		/// Same flags as RowsAdded, so any name edit is saved later.
		/// </summary>
		private void dataGridViewAttachments_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			this._isModified = true;
			dataGridViewAttachments.Tag = true;
		}

		/// <summary>
		/// Draws the 1-based row number centred in column 0 and marks the event handled so the
		/// default painting is skipped. For example, row index 0 shows "1". This drawing is the
		/// only content of that column.
		/// </summary>
		private void dataGridViewAttachments_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
			if (sender is KryptonDataGridView) {
				if (e.RowIndex >= 0) {
					if (e.ColumnIndex == 0) {
						StringFormat stringFormat = new StringFormat();
						stringFormat.Alignment = StringAlignment.Center;
						stringFormat.LineAlignment = StringAlignment.Center;
						stringFormat.Trimming = StringTrimming.None;
						stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
						e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
						e.Graphics.DrawString((e.RowIndex + 1).ToString(), ((KryptonDataGridView)sender).DefaultCellStyle.Font, new SolidBrush(((KryptonDataGridView)sender).DefaultCellStyle.ForeColor), e.CellBounds, stringFormat);
						e.Handled = true;
					}
				}
			}
		}

		/// <summary>
		/// A delete from the keyboard asks first. No cancels the delete; any other answer marks the
		/// grid as changed.
		/// </summary>
		private void dataGridViewAttachments_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
			if (MyKryptonMessageBox.Show(this.FindForm(), Program.interfaceLang.ReadString("controlDefinicje", "confirmDeleteAttachment", "confirmDeleteAttachment"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
				e.Cancel = true;
			}
			else {
				dataGridViewAttachments.Tag = true;
				this._isModified = true;
			}
		}

		/// <summary>
		/// Add is enabled in every case and Edit whenever a cell is current. Delete is enabled only
		/// for an existing row, never for the new-row placeholder.
		/// </summary>
		private void dataGridViewAttachments_CurrentCellChanged(object sender, EventArgs e) {
			if (dataGridViewAttachments.CurrentCell == null) {
				buttonAddAttachment.Enabled = true;
				buttonEditAttachment.Enabled = false;
				buttonDeleteAttachment.Enabled = false;
			}
			else {
				buttonAddAttachment.Enabled = true;
				buttonEditAttachment.Enabled = true;
				if (dataGridViewAttachments.CurrentCell.RowIndex != dataGridViewAttachments.NewRowIndex) {
					buttonDeleteAttachment.Enabled = true;
				}
				else {
					buttonDeleteAttachment.Enabled = false;
				}
			}
		}

		#endregion

		/// <summary>
		/// Entering the attachment page reloads the grid, and the reload clears its Tag, so the
		/// save right after writes nothing. Leaving the page saves edits made there while the Tag
		/// is still true.
		/// </summary>
		private void kryptonNavigator1_SelectedPageChanged(object sender, EventArgs e) {
			if (ReferenceEquals(kryptonNavigator1.SelectedPage, pageAttachment)) {
				this.LoadDataTabAttachments();
			}
			if (this.IsModified) {
				this.SaveDataTabAttachments();
			}
		}

		/// <summary>
		/// On close after any change, every item's order is written back and the grid is saved if
		/// its Tag is set.
		/// </summary>
		private void frmAttachmentGallery_FormClosed(object sender, FormClosedEventArgs e) {
			if (this.IsModified) {
				for (var i = 0; i < gallery.Count; i++) {
					Program.protokol.Zasoby.UpdateElement(gallery[i].id, "ZAS_Order", gallery[i].order.ToString(), null);
				}
				this.SaveDataTabAttachments();
			}
		}
	}
}
