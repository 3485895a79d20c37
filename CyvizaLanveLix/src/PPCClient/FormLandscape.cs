/*
 * Runs a four-page wizard form that collects a request's settings, with Back and Forward stepping
 * through the tab pages. Most input controls are data-bound to a DataModel loaded from
 * settings.xml. A ControlStateController2 built on that model drives which controls are visible or
 * enabled. The constructor's order matters: controls are built first, then bound, then the initial
 * send state is applied, and only then are the radio handlers attached. The radio handlers and the
 * preset menu write straight to the model. Reply-radio changes raised by the model are copied back
 * onto the radios.
 */
using System; 
using System.Xml.Serialization;

using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Cyviza.LanveLix.CommonMobile;

namespace Cyviza.LanveLix.PPCClient
{
	public class FormLandscape : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem5;
		/// <summary>
		/// Each Resize attribute tags a field with a key and FieldSaveType.SizeNPos; the menus and
		/// several panels carry no such tag.
		/// </summary>
		[Resize("tbcMain",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TabControl tabControl1;
		[Resize("tabPage1",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TabPage tabPage1;
		[Resize("tabPage2",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TabPage tabPage2;
		[Resize("tabPage4",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TabPage tabPage4;
		[Resize("tabPage3",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TabPage tabPage3;
		[Resize("tbThousNum",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TextBox tbThousNum;
		[Resize("cbInternatCode",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.ComboBox cbInternatCode;
		[Resize("tbOwnNumNet",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TextBox tbOwnNumNet;
		[Resize("btnBack",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Button btnBack;
		[Resize("btnForward",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Button btnForward;
		[Resize("lblErrorMsg",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblErrorMsg;
		private System.Windows.Forms.Panel Panel2;
		[Resize("pnlErrorLbl",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Panel pnlErrorLbl;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.ContextMenu presetMenu;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		[Resize("cbFormats",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.ComboBox cbFormats;
		[Resize("btnPreset",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Button btnPreset;
		private System.Windows.Forms.MenuItem menuItem6;
		[Resize("lblOwnNum",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblOwnNum;
		[Resize("lblLeftBraket",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblLeftBraket;
		[Resize("lblRigthBraket",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblRigthBraket;
		[Resize("lbl4XXX",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lbl4XXX;
		[Resize("pnlNavigable",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Panel pnlNavigable;
		private System.Windows.Forms.Panel panel4;
		[Resize("btnQuit",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Button btnQuit;
		[Resize("lblDiapason",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblDiapason;
		[Resize("lblTo",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblTo;
		[Resize("lblFrom",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblFrom;
		[Resize("lblReportFormat",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblReportFormat;
		[Resize("lblLastLabel",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblLastLabel;
		[Resize("pbMainProcess",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.ProgressBar pbMainProcess;
		[Resize("btnRequest",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Button btnRequest;
		[Resize("rbManual",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.RadioButton rbManual;
		[Resize("rbMail",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.RadioButton rbMail;
		[Resize("rbDirect",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.RadioButton rbDirect;
		[Resize("lblPRofileSelect",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblPRofileSelect;
		[Resize("rbIsReplyto",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.RadioButton rbIsReplyto;
		[Resize("rbReplyToMail",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.RadioButton rbReplyToMail;
		[Resize("lblMailProfile",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.Label lblMailProfile;
		[Resize("tbReplyTo",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.TextBox tbReplyTo;
		[Resize("dtpFrom",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.DateTimePicker dtpFrom;
		[Resize("dtpTo",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.DateTimePicker dtpTo;
		[Resize("cbProfileSelect",FieldSaveType.SizeNPos)]
		private System.Windows.Forms.ComboBox cbProfileSelect;


		/// <summary>
		/// Built from this form in the constructor and exposed through LocationData.
		/// </summary>
		private PosNSizekeepr						landscape;		
		/// <summary>
		/// Holds every bound value, and is the one object the handlers and preset items write to.
		/// </summary>
		private DataModel							dataModel;
		/// <summary>
		/// Holds visibility and enabled flags derived from dataModel, bound to the mail-profile and
		/// reply controls.
		/// </summary>
		private ControlStateController2				stateController;

		public FormLandscape()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Created after InitializeComponent, because only then do the controls it receives
			// with the form exist.
			landscape = new PosNSizekeepr(this);

			// The settings file lies beside the program's own assembly.
			dataModel = new DataModel(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "settings.xml"), this);
			// Fills the format list from the model before the controls are bound.
			cbFormats.Items.AddRange(dataModel.getRespondFormatArr());
			// Row i of the string array pairs with control i as {control property, model
			// property}; for example dtpFrom's Value is bound to FromDate. The two lists must stay
			// the same length, twelve here.
			DataModel.bindForAray(
				new Control[] {cbInternatCode, tbOwnNumNet, tbThousNum, tbReplyTo, dtpFrom, dtpTo, cbFormats,
								  rbDirect, rbMail, rbManual, rbIsReplyto, rbReplyToMail},
				new string[,] {{"Text", "internatCode"}, {"Text", "ownNumNet"}, {"Text", "thousNum"}, {"Text", "replyToAddr"},
								  {"Value", "FromDate"}, {"Value", "ToDate"}, {"Text", "RespondFormat"},
								  {"Checked", "IsDirectSend"}, {"Checked", "IsMailSend"}, {"Checked", "IsFileSend"},
								  {"Checked", "isReplyTo"}, {"Checked", "isNotReplyTo"}},
				dataModel);

			stateController = new ControlStateController2(dataModel);
			// Binds to the state controller rather than the model, so these five controls follow
			// derived flags: two by Visible, three by Enabled.
			DataModel.bindForAray(
				new Control[] {lblMailProfile, cbProfileSelect, rbIsReplyto, rbReplyToMail, tbReplyTo},
				new string[,] {{"Visible", "IsMailProfileVisible"}, {"Visible", "IsMailProfileVisible"},
								  {"Enabled", "IsAltAddrChooseEnabled"}, {"Enabled", "IsAltAddrChooseEnabled"}, {"Enabled", "IsAltAddrChooseEnabled"}},
				stateController);
			dataModel.IsReplyToChanged += new System.EventHandler(this.dataModel_IsReplyToChanged);
			// Mail is tested first, then file, and direct is the fallback. So a model with neither
			// flag set starts in direct mode, and one with both set starts in mail mode.
			if (dataModel.IsMailSend)
				stateController.SetIsMailSend();
			else if (dataModel.IsFileSend)
				stateController.SetIsFileSend();
			else
				stateController.SetIsDirectSend();
			// Runs only after the send type is chosen, so the status reflects it.
			stateController.SetStatus();

			// Attached last, so radio changes made while the controls are set up do not reach
			// these handlers.
			this.rbDirect.CheckedChanged += new System.EventHandler(this.rbSendType_CheckedChanged);
			this.rbMail.CheckedChanged += new System.EventHandler(this.rbSendType_CheckedChanged);
			this.rbManual.CheckedChanged += new System.EventHandler(this.rbSendType_CheckedChanged);
			this.rbIsReplyto.CheckedChanged += new System.EventHandler(this.rbReply_CheckedChanged);
			this.rbReplyToMail.CheckedChanged += new System.EventHandler(this.rbReply_CheckedChanged);
		}


		/// <summary>
		/// Entry point; the message loop runs until the form closes or Application.Exit is called.
		/// </summary>
		private static void Main(string[] args)
		{
			Application.Run(new FormLandscape());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.presetMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.Panel2 = new System.Windows.Forms.Panel();
			this.rbManual = new System.Windows.Forms.RadioButton();
			this.rbMail = new System.Windows.Forms.RadioButton();
			this.rbDirect = new System.Windows.Forms.RadioButton();
			this.lblPRofileSelect = new System.Windows.Forms.Label();
			this.lblOwnNum = new System.Windows.Forms.Label();
			this.lblRigthBraket = new System.Windows.Forms.Label();
			this.lblLeftBraket = new System.Windows.Forms.Label();
			this.tbThousNum = new System.Windows.Forms.TextBox();
			this.lbl4XXX = new System.Windows.Forms.Label();
			this.cbInternatCode = new System.Windows.Forms.ComboBox();
			this.tbOwnNumNet = new System.Windows.Forms.TextBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rbIsReplyto = new System.Windows.Forms.RadioButton();
			this.rbReplyToMail = new System.Windows.Forms.RadioButton();
			this.lblMailProfile = new System.Windows.Forms.Label();
			this.tbReplyTo = new System.Windows.Forms.TextBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.cbFormats = new System.Windows.Forms.ComboBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.btnPreset = new System.Windows.Forms.Button();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.lblReportFormat = new System.Windows.Forms.Label();
			this.lblFrom = new System.Windows.Forms.Label();
			this.lblDiapason = new System.Windows.Forms.Label();
			this.lblTo = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.lblLastLabel = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnRequest = new System.Windows.Forms.Button();
			this.pbMainProcess = new System.Windows.Forms.ProgressBar();
			this.pnlNavigable = new System.Windows.Forms.Panel();
			this.btnQuit = new System.Windows.Forms.Button();
			this.btnForward = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.pnlErrorLbl = new System.Windows.Forms.Panel();
			this.lblErrorMsg = new System.Windows.Forms.Label();
			this.cbProfileSelect = new System.Windows.Forms.ComboBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.Panel2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panel3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.panel4.SuspendLayout();
			this.pnlNavigable.SuspendLayout();
			this.pnlErrorLbl.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.menuItem5);
			this.menuItem1.MenuItems.Add(this.menuItem6);
			this.menuItem1.Text = "?";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "About";
			// 
			// menuItem6
			// 
			this.menuItem6.Text = "Помощь";
			// 
			// presetMenu
			// 
			this.presetMenu.MenuItems.Add(this.menuItem2);
			this.presetMenu.MenuItems.Add(this.menuItem3);
			this.presetMenu.MenuItems.Add(this.menuItem4);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Все время";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Прошлый месяц";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Текущий месяц";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(314, 176);
			this.tabControl1.TabIndex = 2;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.Panel2);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(314, 149);
			// 
			// Panel2
			// 
			this.Panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.Panel2.Controls.Add(this.rbManual);
			this.Panel2.Controls.Add(this.rbMail);
			this.Panel2.Controls.Add(this.rbDirect);
			this.Panel2.Controls.Add(this.lblPRofileSelect);
			this.Panel2.Controls.Add(this.lblOwnNum);
			this.Panel2.Controls.Add(this.lblRigthBraket);
			this.Panel2.Controls.Add(this.lblLeftBraket);
			this.Panel2.Controls.Add(this.tbThousNum);
			this.Panel2.Controls.Add(this.lbl4XXX);
			this.Panel2.Controls.Add(this.cbInternatCode);
			this.Panel2.Controls.Add(this.tbOwnNumNet);
			this.Panel2.Location = new System.Drawing.Point(0, 0);
			this.Panel2.Name = "Panel2";
			this.Panel2.Size = new System.Drawing.Size(320, 180);
			// 
			// rbManual
			// 
			this.rbManual.Location = new System.Drawing.Point(12, 99);
			this.rbManual.Name = "rbManual";
			this.rbManual.Size = new System.Drawing.Size(157, 20);
			this.rbManual.TabIndex = 0;
			this.rbManual.Text = "Ручная отсылка";
			// 
			// rbMail
			// 
			this.rbMail.Location = new System.Drawing.Point(12, 122);
			this.rbMail.Name = "rbMail";
			this.rbMail.Size = new System.Drawing.Size(142, 20);
			this.rbMail.TabIndex = 1;
			this.rbMail.Text = "Через почту";
			// 
			// rbDirect
			// 
			this.rbDirect.Location = new System.Drawing.Point(12, 76);
			this.rbDirect.Name = "rbDirect";
			this.rbDirect.Size = new System.Drawing.Size(157, 20);
			this.rbDirect.TabIndex = 2;
			this.rbDirect.Text = "Напрямую";
			// 
			// lblPRofileSelect
			// 
			this.lblPRofileSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lblPRofileSelect.Location = new System.Drawing.Point(12, 53);
			this.lblPRofileSelect.Name = "lblPRofileSelect";
			this.lblPRofileSelect.Size = new System.Drawing.Size(132, 20);
			this.lblPRofileSelect.Text = "Отсылать запрос:";
			// 
			// lblOwnNum
			// 
			this.lblOwnNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
			this.lblOwnNum.Location = new System.Drawing.Point(12, 4);
			this.lblOwnNum.Name = "lblOwnNum";
			this.lblOwnNum.Size = new System.Drawing.Size(100, 20);
			this.lblOwnNum.Text = "Свой номер";
			// 
			// lblRigthBraket
			// 
			this.lblRigthBraket.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblRigthBraket.Location = new System.Drawing.Point(108, 24);
			this.lblRigthBraket.Name = "lblRigthBraket";
			this.lblRigthBraket.Size = new System.Drawing.Size(8, 20);
			this.lblRigthBraket.Text = ")";
			// 
			// lblLeftBraket
			// 
			this.lblLeftBraket.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblLeftBraket.Location = new System.Drawing.Point(66, 24);
			this.lblLeftBraket.Name = "lblLeftBraket";
			this.lblLeftBraket.Size = new System.Drawing.Size(8, 22);
			this.lblLeftBraket.Text = "(";
			// 
			// tbThousNum
			// 
			this.tbThousNum.Location = new System.Drawing.Point(122, 24);
			this.tbThousNum.MaxLength = 3;
			this.tbThousNum.Name = "tbThousNum";
			this.tbThousNum.Size = new System.Drawing.Size(32, 25);
			this.tbThousNum.TabIndex = 7;
			this.tbThousNum.WordWrap = false;
			// 
			// lbl4XXX
			// 
			this.lbl4XXX.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lbl4XXX.Location = new System.Drawing.Point(160, 28);
			this.lbl4XXX.Name = "lbl4XXX";
			this.lbl4XXX.Size = new System.Drawing.Size(52, 16);
			this.lbl4XXX.Text = "-XX-XX";
			// 
			// cbInternatCode
			// 
			this.cbInternatCode.Items.Add("+7");
			this.cbInternatCode.Items.Add("+380");
			this.cbInternatCode.Location = new System.Drawing.Point(7, 24);
			this.cbInternatCode.Name = "cbInternatCode";
			this.cbInternatCode.Size = new System.Drawing.Size(56, 26);
			this.cbInternatCode.TabIndex = 9;
			// 
			// tbOwnNumNet
			// 
			this.tbOwnNumNet.Location = new System.Drawing.Point(74, 24);
			this.tbOwnNumNet.MaxLength = 3;
			this.tbOwnNumNet.Name = "tbOwnNumNet";
			this.tbOwnNumNet.Size = new System.Drawing.Size(32, 25);
			this.tbOwnNumNet.TabIndex = 10;
			this.tbOwnNumNet.WordWrap = false;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.panel1);
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(314, 149);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.panel1.Controls.Add(this.cbProfileSelect);
			this.panel1.Controls.Add(this.rbIsReplyto);
			this.panel1.Controls.Add(this.rbReplyToMail);
			this.panel1.Controls.Add(this.lblMailProfile);
			this.panel1.Controls.Add(this.tbReplyTo);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(320, 180);
			// 
			// rbIsReplyto
			// 
			this.rbIsReplyto.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.rbIsReplyto.Location = new System.Drawing.Point(16, 41);
			this.rbIsReplyto.Name = "rbIsReplyto";
			this.rbIsReplyto.Size = new System.Drawing.Size(193, 20);
			this.rbIsReplyto.TabIndex = 0;
			this.rbIsReplyto.Text = "Отчет на E-mail";
			// 
			// rbReplyToMail
			// 
			this.rbReplyToMail.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.rbReplyToMail.Location = new System.Drawing.Point(16, 15);
			this.rbReplyToMail.Name = "rbReplyToMail";
			this.rbReplyToMail.Size = new System.Drawing.Size(193, 20);
			this.rbReplyToMail.TabIndex = 1;
			this.rbReplyToMail.Text = "Отчет в ответном письме";
			// 
			// lblMailProfile
			// 
			this.lblMailProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblMailProfile.Location = new System.Drawing.Point(16, 93);
			this.lblMailProfile.Name = "lblMailProfile";
			this.lblMailProfile.Size = new System.Drawing.Size(144, 16);
			this.lblMailProfile.Text = "Почтовый профиль";
			// 
			// tbReplyTo
			// 
			this.tbReplyTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
			this.tbReplyTo.Location = new System.Drawing.Point(7, 67);
			this.tbReplyTo.Name = "tbReplyTo";
			this.tbReplyTo.Size = new System.Drawing.Size(202, 23);
			this.tbReplyTo.TabIndex = 4;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.cbFormats);
			this.tabPage3.Controls.Add(this.panel3);
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(306, 147);
			// 
			// cbFormats
			// 
			this.cbFormats.Location = new System.Drawing.Point(124, 112);
			this.cbFormats.Name = "cbFormats";
			this.cbFormats.Size = new System.Drawing.Size(100, 26);
			this.cbFormats.TabIndex = 0;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.panel3.Controls.Add(this.dtpTo);
			this.panel3.Controls.Add(this.btnPreset);
			this.panel3.Controls.Add(this.dtpFrom);
			this.panel3.Controls.Add(this.lblReportFormat);
			this.panel3.Controls.Add(this.lblFrom);
			this.panel3.Controls.Add(this.lblDiapason);
			this.panel3.Controls.Add(this.lblTo);
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(320, 180);
			// 
			// dtpTo
			// 
			this.dtpTo.CustomFormat = "dd.MM.yy";
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpTo.Location = new System.Drawing.Point(140, 54);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(80, 26);
			this.dtpTo.TabIndex = 5;
			// 
			// btnPreset
			// 
			this.btnPreset.Location = new System.Drawing.Point(28, 86);
			this.btnPreset.Name = "btnPreset";
			this.btnPreset.Size = new System.Drawing.Size(192, 20);
			this.btnPreset.TabIndex = 1;
			this.btnPreset.Text = "Готовые диапазоны....";
			this.btnPreset.Click += new System.EventHandler(this.btnPreset_Click);
			// 
			// dtpFrom
			// 
			this.dtpFrom.CustomFormat = "dd.MM.yy";
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpFrom.Location = new System.Drawing.Point(32, 32);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(86, 26);
			this.dtpFrom.TabIndex = 1;
			// 
			// lblReportFormat
			// 
			this.lblReportFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblReportFormat.Location = new System.Drawing.Point(16, 112);
			this.lblReportFormat.Name = "lblReportFormat";
			this.lblReportFormat.Size = new System.Drawing.Size(106, 20);
			this.lblReportFormat.Text = "Формат отчета";
			// 
			// lblFrom
			// 
			this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblFrom.Location = new System.Drawing.Point(4, 32);
			this.lblFrom.Name = "lblFrom";
			this.lblFrom.Size = new System.Drawing.Size(22, 16);
			this.lblFrom.Text = "От";
			// 
			// lblDiapason
			// 
			this.lblDiapason.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblDiapason.Location = new System.Drawing.Point(16, 12);
			this.lblDiapason.Name = "lblDiapason";
			this.lblDiapason.Size = new System.Drawing.Size(142, 20);
			this.lblDiapason.Text = "Диапазон анализа";
			// 
			// lblTo
			// 
			this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
			this.lblTo.Location = new System.Drawing.Point(110, 61);
			this.lblTo.Name = "lblTo";
			this.lblTo.Size = new System.Drawing.Size(24, 16);
			this.lblTo.Text = "До";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.lblLastLabel);
			this.tabPage4.Controls.Add(this.panel4);
			this.tabPage4.Location = new System.Drawing.Point(0, 0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(306, 147);
			// 
			// lblLastLabel
			// 
			this.lblLastLabel.Location = new System.Drawing.Point(12, 8);
			this.lblLastLabel.Name = "lblLastLabel";
			this.lblLastLabel.Size = new System.Drawing.Size(204, 56);
			this.lblLastLabel.Text = "Все готово для отсылки запроса, нажмите кнопку \"Запрос\"";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.panel4.Controls.Add(this.btnRequest);
			this.panel4.Controls.Add(this.pbMainProcess);
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(320, 180);
			// 
			// btnRequest
			// 
			this.btnRequest.Location = new System.Drawing.Point(72, 108);
			this.btnRequest.Name = "btnRequest";
			this.btnRequest.Size = new System.Drawing.Size(72, 22);
			this.btnRequest.TabIndex = 0;
			this.btnRequest.Text = "Запрос";
			// 
			// pbMainProcess
			// 
			this.pbMainProcess.Location = new System.Drawing.Point(12, 76);
			this.pbMainProcess.Name = "pbMainProcess";
			this.pbMainProcess.Size = new System.Drawing.Size(196, 20);
			// 
			// pnlNavigable
			// 
			this.pnlNavigable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.pnlNavigable.Controls.Add(this.btnQuit);
			this.pnlNavigable.Controls.Add(this.btnForward);
			this.pnlNavigable.Controls.Add(this.btnBack);
			this.pnlNavigable.Location = new System.Drawing.Point(232, 4);
			this.pnlNavigable.Name = "pnlNavigable";
			this.pnlNavigable.Size = new System.Drawing.Size(88, 180);
			// 
			// btnQuit
			// 
			this.btnQuit.Location = new System.Drawing.Point(8, 152);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(60, 20);
			this.btnQuit.TabIndex = 0;
			this.btnQuit.Text = "Выход";
			this.btnQuit.Click += new System.EventHandler(this.button2_Click);
			// 
			// btnForward
			// 
			this.btnForward.Location = new System.Drawing.Point(8, 36);
			this.btnForward.Name = "btnForward";
			this.btnForward.Size = new System.Drawing.Size(60, 20);
			this.btnForward.TabIndex = 1;
			this.btnForward.Text = "Далее";
			this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(8, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(60, 20);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Назад";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// pnlErrorLbl
			// 
			this.pnlErrorLbl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.pnlErrorLbl.Controls.Add(this.lblErrorMsg);
			this.pnlErrorLbl.Location = new System.Drawing.Point(0, 144);
			this.pnlErrorLbl.Name = "pnlErrorLbl";
			this.pnlErrorLbl.Size = new System.Drawing.Size(236, 40);
			// 
			// lblErrorMsg
			// 
			this.lblErrorMsg.Location = new System.Drawing.Point(16, 4);
			this.lblErrorMsg.Name = "lblErrorMsg";
			this.lblErrorMsg.Size = new System.Drawing.Size(208, 40);
			// 
			// cbProfileSelect
			// 
			this.cbProfileSelect.Location = new System.Drawing.Point(7, 112);
			this.cbProfileSelect.Name = "cbProfileSelect";
			this.cbProfileSelect.Size = new System.Drawing.Size(202, 26);
			this.cbProfileSelect.TabIndex = 3;
			// 
			// FormLandscape
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(314, 182);
			this.Controls.Add(this.pnlErrorLbl);
			this.Controls.Add(this.pnlNavigable);
			this.Controls.Add(this.tabControl1);
			this.Menu = this.mainMenu1;
			this.Name = "FormLandscape";
			this.Text = "LanveLix PPC client";
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.Panel2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.pnlNavigable.ResumeLayout(false);
			this.pnlErrorLbl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Bound to btnQuit, which ends the whole application, not only this form.
			Application.Exit();
		}


		/// <summary>
		/// Stores the chosen send type at once: a binding writes back only when its own control is
		/// validated, and the radio that loses its check is never validated.
		/// </summary>
		private void rbSendType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching radios raises CheckedChanged on both the old and the new one. Each branch
			// also tests Checked, so only the newly checked radio writes to the model and the
			// state controller.
			if (sender == rbDirect && rbDirect.Checked)
			{
				dataModel.IsDirectSend = true;
				stateController.SetIsDirectSend();
			}
			else if (sender == rbMail && rbMail.Checked)
			{
				dataModel.IsMailSend = true;
				stateController.SetIsMailSend();
			}
			else if (sender == rbManual && rbManual.Checked)
			{
				dataModel.IsFileSend = true;
				stateController.SetIsFileSend();
			}
		}

		private void rbReply_CheckedChanged(object sender, System.EventArgs e)
		{
			// As with the send radios, only the radio that became checked acts. The result is true
			// only for rbIsReplyto, so checking rbReplyToMail stores false.
			if (((RadioButton)sender).Checked)
				dataModel.isReplyTo = (sender == rbIsReplyto);
		}

		/// <summary>
		/// Binding listens for isReplyToChanged, in the property's own case, so the reply radios
		/// follow the model's IsReplyToChanged here.
		/// </summary>
		private void dataModel_IsReplyToChanged(object sender, System.EventArgs e)
		{
			// Setting Checked here raises rbReply_CheckedChanged again, which writes the same
			// isReplyTo value back.
			rbIsReplyto.Checked = dataModel.isReplyTo;
			rbReplyToMail.Checked = dataModel.isNotReplyTo;
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Stops at the first page; pressing Back on page 0 does nothing.
			if (tabControl1.SelectedIndex > 0)
				tabControl1.SelectedIndex = tabControl1.SelectedIndex - 1;
		}

		private void btnForward_Click(object sender, System.EventArgs e)
		{
			// With four pages the indices run 0 to 3, so Forward on page 3 does nothing.
			if (tabControl1.SelectedIndex < tabControl1.TabCount - 1)
				tabControl1.SelectedIndex = tabControl1.SelectedIndex + 1;
		}

		private void btnPreset_Click(object sender, System.EventArgs e)
		{
			// The point is in the button's own coordinates, so the preset menu opens just below
			// its bottom edge.
			presetMenu.Show(btnPreset, new Point(0, btnPreset.Height));
		}

		/// <summary>
		/// Each preset sets the dates before the preset itself, because a date set outside binding
		/// resets Period to noSet. The date pickers follow through FromDateChanged and ToDateChanged.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// The range runs from a fixed start date to today.
			dataModel.FromDate = new DateTime(2006, 1, 1);
			dataModel.ToDate = DateTime.Today;
			dataModel.isAllTimePreset = true;
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// Day 1 of the current month; the previous month is derived from it. On any day of
			// month M, From becomes day 1 of M-1 and To becomes the day before day 1 of M, the
			// last day of M-1. In January both calls cross into the previous year's December.
			DateTime thisMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dataModel.FromDate = thisMonth.AddMonths(-1);
			dataModel.ToDate = thisMonth.AddDays(-1);
			dataModel.isLastMonthPreset = true;
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			// From is day 1 of the current month and To is today; on the first of the month both
			// are the same day.
			dataModel.FromDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			dataModel.ToDate = DateTime.Today;
			dataModel.isThisMonthPreset = true;
		}

		private void pictureBox1_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Gives other code read access to the keeper built from this form.
		/// </summary>
		public PosNSizekeepr LocationData
		{
			get
			{
				return landscape;
			}
		}


	}
}
