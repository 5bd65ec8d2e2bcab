/*
 * Builds the program's main window as a partial KryptonForm: ribbon, context-menu and status-bar
 * members, plus the steps that run at start-up and shutdown. The constructor creates the designer
 * controls and registers the window in the Win32 clipboard viewer chain. It then creates the
 * child-control manager and subscribes to its change event, applies the interface language, and
 * finally calls RibbonControlVisible(false). The next-viewer handle saved during construction is
 * the state DestroyHandle needs to unlink the window from that chain, which it does before
 * shutting down CefSharp and releasing the native handle. Language loading fills the language
 * drop-down, shows the chosen language's flag and code, and loads translated texts for the form's
 * controls, logging any failure instead of throwing it.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using CefSharp;
using GoogleMicrosoftAPI.GMA.Utilities.GMA.Utilities.Enum;
using EvvoZa.KontrolkiGlowne;
using EvvoZa.KontrolkiGlowne.kontrolki;
using EvvoZa.Pomocnicze;
using static EvvoZa.DastawcyDanych.BazaDanych.UniwersalData.userProgramSettingClass.settingElement;

#endregion

namespace EvvoZa
{
	public partial class MainFormClass : KryptonForm
	{
		private GoogleMicrosoftAPI.GMA.Model.LastOpenFile _lastOpenFile;

		#region definicje

		internal KontrolkiGlowne.navigationBar.navigationControlClass navigator;

		internal static string loadedProtocolNumber;
		/// <summary>
		/// Manager for the child controls shown in the work area; it is created with this form as
		/// its owner, and its oknoDzieckaChange event keeps the ribbon's Definicje button in step
		/// with the active child.
		/// </summary>
		internal classMdiChildUserControl kontrolkaChild;

		private bool done;
		private KontrolkiGlowne.badania.tabele.parentTableForm formaZTabela;
		private OwnerDrawnToolTip toolTipButtonAdd;
		/// <summary>
		/// Window handle returned by SetClipboardViewer when this form joined the clipboard viewer
		/// chain; DestroyHandle passes it back to ChangeClipboardChain so the chain stays linked
		/// once this window leaves it.
		/// </summary>
		private IntPtr nextClipboardViewer;
		private frmHarmonogramNotification tip;
		internal string[] startArguments;

		/// <summary>
		/// Designer container for non-visual components such as timer1 and the tooltips.
		/// </summary>
		private IContainer components;
		private StatusStrip statusStrip;
		internal KryptonRibbon kryptonRibbon;
		private KryptonRibbonTab tabMain;
		private KryptonRibbonGroup groupProtokol;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple1;
		private KryptonRibbonGroupButton buttonNewFile;
		private KryptonRibbonGroupButton bittonOpenProtokol;
		private KryptonRibbonTab tabDane;
		internal KryptonRibbonTab tabProtocolElements;
		private KryptonRibbonGroup groupDataToProtocol;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple2;
		private KryptonRibbonGroupButton buttonDataMeter;
		private KryptonRibbonGroup groupBazaDanych;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple3;
		private KryptonRibbonGroupButton buttonPomiarowcy;
		private KryptonRibbonGroupButton buttonFirmy;
		private KryptonRibbonGroupButton buttonMierniki;
		/// <summary>
		/// Language button on the form's caption area; its image and text show the current
		/// interface language code, and its drop-down is interfaceLangList.
		/// </summary>
		private ButtonSpecAny buttonInterfaceLang;
		/// <summary>
		/// Drop-down menu that LoadAndSetLangInterface fills with one item per available interface
		/// language, each wired to LangItem_Click.
		/// </summary>
		private KryptonContextMenu interfaceLangList;
		private KryptonContextMenuHeading interfaceLangHeader;
		private KryptonContextMenuItems ItemsLangMenu;
		private KryptonContextMenuItem kryptonContextMenuItem1;
		private KryptonContextMenuItem kryptonContextMenuItem2;
		private KryptonContextMenuItems kryptonContextMenuItems1;
		private KryptonRibbonGroup groupMainEdit;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple4;
		private KryptonRibbonGroupButton buttonUndo;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator1;
		private KryptonRibbonGroup groupdefaultElementProtocol;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple5;
		private KryptonRibbonGroupButton buttonShowTableNavigationBar;
		private KryptonRibbonGroup groupProtocolInObject;
		private KryptonRibbonGroupGallery galleryTableInProtocol;
		private KryptonContextMenu addProtocolList;
		private KryptonContextMenuHeading kryptonContextMenuHeading1;
		private KryptonContextMenuItems kryptonContextMenuItems3;
		/// <summary>
		/// Split container for the work area; its second panel is exposed as MDIPanel.
		/// </summary>
		private KryptonSplitContainer obszarRoboczy;
		private KryptonContextMenuItem kryptonContextMenuItem3;
		private KryptonContextMenuItem kryptonContextMenuItem5;
		private KryptonContextMenuCheckBox kryptonContextMenuCheckBox1;
		private KryptonContextMenuItem kryptonContextMenuItem4;
		private KryptonContextMenuCheckBox kryptonContextMenuCheckBox2;
		private KryptonContextMenuImageSelect kryptonContextMenuImageSelect1;
		private ContextMenuStrip undoListMenu;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple6;
		private KryptonRibbonGroupButton buttonShowMainObiectBadania;
		private KryptonRibbonTab tabTableProtocolEdit;
		internal KryptonRibbonGroup groupEditPomiar;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple7;
		private KryptonRibbonGroupButton buttonAddNewRow;
		private KryptonRibbonGroupButton buttonAddNewDataRowAfter;
		private KryptonRibbonGroupButton buttonAddNewDataRowBefore;
		private KryptonContextMenu addRowSubMenu;
		private KryptonContextMenuItems kryptonContextMenuItems2;
		private KryptonContextMenuItem kryptonContextMenuItem6;
		private KryptonRibbonGroup groupTitle;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple8;
		private KryptonRibbonGroupButton buttonAddTitleBefore;
		private KryptonRibbonGroupButton buttonAddTitleAfter;
		private KryptonRibbonGroup groupAutomaticTools;
		private KryptonContextMenuItems kryptonContextMenuItems6;
		private KryptonContextMenuCheckButton kryptonContextMenuCheckButton1;
		private KryptonContextMenuCheckButton kryptonContextMenuCheckButton2;
		private KryptonContextMenuCheckButton kryptonContextMenuCheckButton3;
		private KryptonRibbonGroupLines kryptonRibbonGroupLines3;
		private KryptonRibbonGroupButton autoFingerButton;
		private KryptonRibbonGroupLines kryptonRibbonGroupLines2;
		private KryptonRibbonGroupButton kryptonRibbonGroupButton10;
		private KryptonContextMenu autoFingerContextMenu;
		private KryptonContextMenuHeading autoFingerHeading;
		private KryptonContextMenuCheckButton contextMenuCheckButtonAutoFinger;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator2;
		private KryptonContextMenuCheckBox contextMenuAutofingerOnlyEmpty;
		private KryptonContextMenuCheckBox contextMenuAutoFingerAutoEdit;
		private KryptonRibbonGroupClusterColorButton kryptonRibbonGroupClusterColorButton1;
		private KryptonRibbonGroupButton autoSymbolFillButton;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator3;
		private KryptonRibbonGroup groupEdit;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple9;
		private KryptonRibbonGroupButton kryptonRibbonGroupButton8;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple10;
		private KryptonRibbonGroupButton buttonPrint;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator3;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple11;
		private KryptonRibbonGroupButton buttonCloseProtocol;
		private KryptonRibbonGroupButton buttonSave;
		private KryptonRibbonGroupButton buttonSaveAs;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple13;
		private KryptonRibbonGroupButton buttonPast;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple12;
		private KryptonRibbonGroupButton buttonDelete;
		private KryptonRibbonGroupButton buttonCopy;
		private KryptonRibbonGroupButton buttonCut;
		private KryptonContextMenu contextMenuPast;
		private KryptonContextMenuItems kryptonContextMenuItems7;
		private KryptonContextMenuItem menuPast2;
		private KryptonContextMenuItem menuPast3;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator4;
		private KryptonContextMenuCheckBox pastOnlyIfEmpty;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator5;
		private KryptonContextMenuItems kryptonContextMenuItems8;
		private KryptonContextMenuItem showClipboard;
		private ToolStripMenuItem toolStripMenuItem1;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple14;
		private KryptonRibbonGroupButton buttonDoubleRow;
		private KryptonRibbonGroupButton autoFillButton;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator2;
		private KryptonContextMenu contextMenuDobleRow;
		private KryptonContextMenuItems kryptonContextMenuItems9;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator6;
		private KryptonContextMenuItem kryptonContextMenuItem8;
		private KryptonContextMenuHeading kryptonContextMenuHeading2;
		private KryptonContextMenuItems kryptonContextMenuItems10;
		private KryptonContextMenuItems kryptonContextMenuItems11;
		private KryptonContextMenuHeading kryptonContextMenuHeading3;
		private KryptonContextMenuItem kryptonContextMenuItem9;
		private KryptonContextMenuHeading kryptonContextMenuHeading4;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator7;
		private KryptonContextMenuItems kryptonContextMenuItems12;
		private KryptonContextMenuItems kryptonContextMenuItems13;
		private KryptonContextMenuItem kryptonContextMenuItem11;
		private KryptonContextMenuItem kryptonContextMenuItem12;
		private KryptonContextMenuItem doubleMany;
		private KryptonRibbonGroup groupTexty;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple15;
		private KryptonRibbonGroupButton buttonAktyPrawne;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple16;
		private KryptonRibbonGroupButton buttonPunktyPomiarowe;
		private KryptonContextMenuItem startMenuRegistration;
		/// <summary>
		/// Krypton manager handed to LoadGlobalString so the ribbon's global strings come from the
		/// language source.
		/// </summary>
		internal KryptonManager kryptonManager;
		private KryptonRibbonGroupButton buttonFusesBase;
		private KryptonContextMenu autoSymbolMenu;
		private KryptonContextMenuHeading autoSymbolHeading;
		private KryptonContextMenuCheckBox autoSymbolCheckBox;
		private KryptonContextMenuCheckBox itemCheckButtonAutoSymbolEnable;
		private ToolStripStatusLabel statusLabel;
		private ToolStripProgressBar statusPogressBar;
		private KryptonRibbonGroupButton buttonRemark;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple17;
		private KryptonRibbonGroupButton buttonStatystyki;
		internal KryptonRibbonGroupButton buttonFaktury;
		private KryptonRibbonGroupButton buttonKontrolki;
		private KryptonRibbonGroupButton buttonSchematic;
		private KryptonContextMenuItem startMenuHelp;
		private KryptonContextMenuItem startMenuOptions;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator1;
		private KryptonContextMenuItem startMenuAbout;
		private KryptonContextMenuItem startMenuCloseApplication;
		private KryptonContextMenuItems kryptonContextMenuItems4;
		private KryptonContextMenuItems kryptonContextMenuHelpItems;
		private KryptonContextMenuItem kryptonContextMenuOnlineHelp;
		private KryptonContextMenuItem kryptonContextMenuOfflineHelp;
		private KryptonContextMenuItem startMenuAboutWelcome;
		private KryptonContextMenuItem doubleRow;
		private KryptonContextMenuItem startMenuNew;
		private KryptonContextMenuItem startMenuOpen;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator9;
		private KryptonContextMenuItem startMenuSave;
		private KryptonContextMenuItem startMenuSaveAs;
		private KryptonContextMenuItem startMenuPrint;
		private KryptonContextMenuItems kryptonContextMenuItems5;
		private KryptonContextMenuItem startMenuPrint_PreviewProtocol;
		private KryptonContextMenuHeading kryptonContextMenuHeading5;
		private KryptonContextMenuItem startMenuPrint_Controls;
		private KryptonRibbonGroupButton buttonHarmonogram;
		private KryptonRibbonGroupButton buttonAddToHarmonogram;
		private KryptonContextMenuItem startMenuHarmonogram;
		private KryptonContextMenuItem startMenuCloseProtocol;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple18;
		private KryptonRibbonGroupButton buttonDefinicje;
		private KryptonRibbonGroupButton buttonGaleria;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator4;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator5;
		private ButtonSpecAny buttonUndo2;
		private KryptonRibbonGroupButton buttonWorning;
		private KryptonContextMenuItem startMenuImportFromPE5;
		private KryptonContextMenuItem startMenuImportFromFOTON3;
		private KryptonContextMenu contextMenuStatystyki;
		private KryptonContextMenuItems kryptonContextMenuItems15;
		private KryptonContextMenuItem statystykiProtocol;
		private KryptonContextMenuItem statystykiFaktura;
		internal KryptonContextMenuItem startMenuUpdate;
		private KryptonRibbonGroup groupView;
		private KryptonRibbonGroupLines kryptonRibbonGroupLines1;
		private KryptonRibbonGroupButton buttonTableConfig;
		private KryptonRibbonGroupButton buttonRowInfo;
		private KryptonContextMenuSeparator kryptonContextMenuSeparator10;
		private KryptonContextMenuItems kryptonContextMenuItems16;
		private KryptonContextMenuItem doubleToEnd;
		private KryptonContextMenuItem doubleManyOnEnd;
		private KryptonContextMenuCheckBox contexDoubleRowAsNewRow;
		private KryptonContextMenuCheckBox contextDoubleRowOnlyEmptyCell;
		private KryptonContextMenuCheckBox kryptonContextMenuCheckBox4;
		private KryptonRibbonGroupLines kryptonRibbonGroupLines4;
		private KryptonRibbonGroupButton buttonUpRow;
		private KryptonRibbonGroupButton buttonDownRow;
		private KryptonRibbonGroupSeparator kryptonRibbonGroupSeparator6;
		private System.Windows.Forms.Timer timer1;
		private ToolStripStatusLabel toolStripHarmonogramState;
		private KryptonRibbonGroup groupMPI530;
		private KryptonRibbonGroupLines kryptonRibbonGroupLines5;
		private KryptonRibbonGroupButton buttonSendStructure;
		private KryptonRibbonGroupButton buttonPrinStructureOnMPI530;
		private KryptonContextMenu contextMenuNewFile;
		private KryptonContextMenuItems kryptonContextMenuItems17;
		private KryptonContextMenuItem contextMenuNewEmptyFile;
		private KryptonContextMenuItem contextMenuNewFromMeter;
		private KryptonPalette kryptonPalette1;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple19;
		private KryptonRibbonGroupButton addLink;
		private KryptonRibbonGroupButton buttonTeoriaPomiarowa;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple20;
		private KryptonRibbonGroupButton buttonPageAktyPrawnie;
		private KryptonRibbonGroupButton buttonTeoriaPomiarowaProtocol;
		public ToolTip toolTip1;
		private KryptonRibbonGroup groupPrintTable;
		private KryptonRibbonGroupTriple kryptonRibbonGroupTriple21;
		private KryptonRibbonGroupButton buttonPrintTable;
		private KryptonContextMenuItem kryptonContextMenuItem7;
		private KryptonContextMenuItem kryptonContextMenuItem10;
		private KryptonRibbonGroupButton kryptonRibbonGroupButton3;
		private KryptonContextMenuItem startMenuImportData;

		#endregion

		/// <summary>
		/// Win32 call that adds the given window to the clipboard viewer chain and returns the
		/// handle of the window that was next in the chain, or zero if the chain was empty.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetClipboardViewer")]
		protected static extern int SetClipboardViewer(int hWndNewViewer);

		/// <summary>
		/// Win32 call that removes hWndRemove from the clipboard viewer chain and links hWndNewNext
		/// in its place; the viewers ahead of it in the chain are notified of the change.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "ChangeClipboardChain", CharSet = CharSet.Auto)]
		public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

		/// <summary>
		/// Win32 SendMessage import, which delivers a message synchronously to a window's procedure
		/// and returns that procedure's result.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Host panel for child controls: the second panel of the work-area split container.
		/// </summary>
		internal KryptonPanel MDIPanel
		{
			get { return obszarRoboczy.Panel2; }
		}

		public FileLocationType fileLocationType { get; set; }

		/// <summary>
		/// Order matters here: the designer controls must exist before the language step touches
		/// buttonInterfaceLang and the menus, and the event handler must be attached before any
		/// child change can be raised.
		/// </summary>
		public MainFormClass()
		{
			InitializeComponent();

			// Reading Handle forces WinForms to create the native window now, so the form joins
			// the clipboard chain before it is first shown; the returned next-viewer handle is
			// stored for later unlinking.
			nextClipboardViewer = (IntPtr)SetClipboardViewer((int)Handle);

			// Passes this form to the manager and subscribes straight away, so the Definicje
			// button tracks every child change from the first one on.
			kontrolkaChild = new classMdiChildUserControl(this);
			kontrolkaChild.oknoDzieckaChange += this.kontrolkaChild_oknoDzieckaChange;

			// Runs once the controls and child manager exist, because it writes texts and images
			// into designer-created controls.
			LoadAndSetLangInterface();

			// Last construction step, called with false after the language texts have been
			// applied.
			RibbonControlVisible(false);
		}


		/// <summary>
		/// Runs while the native handle is still valid. This matters because ChangeClipboardChain
		/// needs this window's handle, which base.DestroyHandle then releases.
		/// </summary>
		protected override void DestroyHandle()
		{
			// Takes this window out of the clipboard viewer chain and reconnects its predecessor
			// to nextClipboardViewer; otherwise the chain would keep pointing at a destroyed
			// window.
			ChangeClipboardChain(Handle, nextClipboardViewer);

			// IsInitialized is nullable, so CefSharp is shut down only when it reports a definite
			// true. When no browser was ever initialised the call is skipped.
			if (Cef.IsInitialized.HasValue && Cef.IsInitialized.Value)
			{
				Cef.Shutdown();
			}

			// Base destruction comes last, so both cleanup calls above still have a live window
			// and browser runtime to work with.
			base.DestroyHandle();
		}


		/// <summary>
		/// Handles the child manager's change event. The button is checked only when the new
		/// child's type is exactly controlDefinicje. A subclass of it, any other type, or a null
		/// type unchecks it. For example, switching from controlDefinicje to another child sets
		/// Checked from true to false.
		/// </summary>
		private void kontrolkaChild_oknoDzieckaChange(Type e, childUserControl oknoDziecka)
		{
			buttonDefinicje.Checked = (e == typeof(controlDefinicje));
		}

		#region manager językowy

		/// <summary>
		/// Ładuje i ustawia język interfejsu aplikacji
		/// </summary>
		private void LoadAndSetLangInterface()
		{
			// Every step sits in one try block, so an exception stops the remaining steps and is
			// only logged. For example, if building the language list throws, the flag, header and
			// control texts stay at their designer values, but the form still finishes
			// construction.
			try
			{
				//ładuje liste dostępnych języków
				langSource.GenerateLangList(langSource.typJezyka.Interfejs,
					ref interfaceLangList, LangItem_Click);

				//ustawianie bieżącego języka interfejsu
				string interfaceLangSelect = Program.bazaDanych.userProgramSetting.GetValue(interfaceLang, "PL");
				// Passes "PL" alongside the setting key. The resulting language code drives both
				// this flag image and the caption on the next line, so a stored "EN" shows the
				// flag GetLangFlag returns for "EN" and the text "EN".
				buttonInterfaceLang.Image = langSource.GetLangFlag(interfaceLangSelect);
				buttonInterfaceLang.Text = interfaceLangSelect;
				// Looks up the drop-down header text under this form's Name as section and
				// "interfaceLangHeader" as key, with the key string itself passed as the third
				// argument.
				interfaceLangHeader.Text = Program.interfaceLang.ReadString(Name, "interfaceLangHeader",
					"interfaceLangHeader");

				//pobieranie języków dla elementów tego kontrolera
				Program.interfaceLang.WczytajAutoDlaKontenera(Controls, true, Name);

				//pobiera teksty globalne
				Program.interfaceLang.LoadGlobalString(kryptonManager, "Ribbon");
				// Applies the form-specific texts after the automatic per-control pass and the
				// global ribbon strings, so anything it sets is written last.
				LoadSpecificText();
			}
			catch (Exception generate)
			{
				// Records the failing step's message prefixed with the class and method name; the
				// exception is not rethrown, so the constructor goes on to RibbonControlVisible.
				Logger.WriteError("MainFormClass.LoadAndSetLangInterface:" + generate.Message, true);
			}
		}
		#endregion

	}
}
