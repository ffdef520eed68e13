using System;
using System.Drawing;
using System.Windows.Forms;
using JALBETIX.Windows.Forms;

partial class OptionsPanel
{
		private HandlerFactory factory;
		private VisibilityRules visibilityRules;
		private BitfieldSink settings;
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlpProhibit;
		private Label lblTitle;
		private Label lblSmsHeader;
		private Label lblClassHeader;
		private Label lblLedAndBuzzerHeader;
		private Label lblProhibitHeader;
		private Label lblOnlyMode;
		private CheckBox cbNotAllowSms;
		private CheckBox cbNotArmSms;
		private CheckBox cbNotAllowCall;
		private CheckBox cbNotArmCall;
		private CheckBox cbNotArm15;
		private CheckBox cbNotArmBuzzerLight;
		private CheckBox cbNotArmVoiceBroad;
		private CheckBox cbNotBuzzerClass;
		private CheckBox cbNotClassLight;
		private CheckBox cbNotMute;
		private CheckBox cbNotVoiceBroad;
		private CheckBox cbNotAudio;
		private CheckBox cbNotNetPasswordError;
		private CheckBox cbNotArmedDetachWarn;
		private CheckBox cbNotAlarmLight;
		private CheckBox cbNotRing5;
		private CheckBox cbNotRingOff;
		private CheckBox cbNotVoiceBroadWarn;
		private CheckBox cbNotAudioLocalWarn;
		private ExNumericUpDown nudOnlyMode;
		private CheckBox cbNotAllowHang;
		private CheckBox cbNotNetCloudControl;
		private CheckBox cbNotRingOn;
		private CheckBox cbNotHelp;
		private CheckBox cbNotArmingControl;
		private CheckBox cbNotZigbee;
		private CheckBox cbNotSimSms;
		private CheckBox cbNotRemoteArmSms;
		private CheckBox cbNotRemoteArmCall;
		private CheckBox cbNotSmsWarn;
		private CheckBox cbNotCallWarn;
		private CheckBox cbNotCallOutHelp;
		private CheckBox cbNotDbMsgClear;
		private CheckBox cbNotDbMsgWarn;
		private CheckBox cbNotDoorBell;
		private CheckBox cbNotHostReset;
		private CheckBox cbNotReceiveArmedDetachWarn;
		private CheckBox cbNotGetLocalAddress;
		private Label lblNotUnlockPassword;
        private PasswordBox pbNotUnlockPassword;
		private Label lblControlOption;
		private Label lblServerModel;
		private ComboBox cboServerModel;
		private CheckBox cbNotGetWeather;
		
		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				factory.GetTarget().RemoveRefreshHandler(new MethodInvoker(LoadValues));
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent() {
			this.tlpProhibit = new System.Windows.Forms.TableLayoutPanel();
			this.lblSmsHeader = new System.Windows.Forms.Label();
			this.lblClassHeader = new System.Windows.Forms.Label();
			this.lblLedAndBuzzerHeader = new System.Windows.Forms.Label();
			this.lblProhibitHeader = new System.Windows.Forms.Label();
			this.lblOnlyMode = new System.Windows.Forms.Label();
			this.cbNotAllowSms = new System.Windows.Forms.CheckBox();
			this.cbNotArmSms = new System.Windows.Forms.CheckBox();
			this.cbNotAllowCall = new System.Windows.Forms.CheckBox();
			this.cbNotArmCall = new System.Windows.Forms.CheckBox();
			this.cbNotArmBuzzerLight = new System.Windows.Forms.CheckBox();
			this.cbNotBuzzerClass = new System.Windows.Forms.CheckBox();
			this.cbNotClassLight = new System.Windows.Forms.CheckBox();
			this.cbNotMute = new System.Windows.Forms.CheckBox();
			this.cbNotVoiceBroad = new System.Windows.Forms.CheckBox();
			this.cbNotAudio = new System.Windows.Forms.CheckBox();
			this.cbNotNetPasswordError = new System.Windows.Forms.CheckBox();
			this.cbNotArmedDetachWarn = new System.Windows.Forms.CheckBox();
			this.cbNotAlarmLight = new System.Windows.Forms.CheckBox();
			this.cbNotRing5 = new System.Windows.Forms.CheckBox();
			this.cbNotRingOff = new System.Windows.Forms.CheckBox();
			this.cbNotVoiceBroadWarn = new System.Windows.Forms.CheckBox();
			this.cbNotAudioLocalWarn = new System.Windows.Forms.CheckBox();
			this.nudOnlyMode = new JALBETIX.Windows.Forms.ExNumericUpDown();
			this.cbNotArm15 = new System.Windows.Forms.CheckBox();
			this.cbNotArmVoiceBroad = new System.Windows.Forms.CheckBox();
			this.cbNotAllowHang = new System.Windows.Forms.CheckBox();
			this.cbNotNetCloudControl = new System.Windows.Forms.CheckBox();
			this.cbNotRingOn = new System.Windows.Forms.CheckBox();
			this.cbNotHelp = new System.Windows.Forms.CheckBox();
			this.cbNotZigbee = new System.Windows.Forms.CheckBox();
			this.cbNotArmingControl = new System.Windows.Forms.CheckBox();
			this.cbNotSimSms = new System.Windows.Forms.CheckBox();
			this.cbNotRemoteArmSms = new System.Windows.Forms.CheckBox();
			this.cbNotRemoteArmCall = new System.Windows.Forms.CheckBox();
			this.cbNotSmsWarn = new System.Windows.Forms.CheckBox();
			this.cbNotCallWarn = new System.Windows.Forms.CheckBox();
			this.cbNotCallOutHelp = new System.Windows.Forms.CheckBox();
			this.cbNotDbMsgClear = new System.Windows.Forms.CheckBox();
			this.cbNotDbMsgWarn = new System.Windows.Forms.CheckBox();
			this.cbNotDoorBell = new System.Windows.Forms.CheckBox();
			this.cbNotHostReset = new System.Windows.Forms.CheckBox();
			this.cbNotReceiveArmedDetachWarn = new System.Windows.Forms.CheckBox();
			this.cbNotGetLocalAddress = new System.Windows.Forms.CheckBox();
			this.lblControlOption = new System.Windows.Forms.Label();
			this.lblNotUnlockPassword = new System.Windows.Forms.Label();
            this.pbNotUnlockPassword = new JALBETIX.Windows.Forms.PasswordBox();
            this.lblTitle = new System.Windows.Forms.Label();
			this.lblServerModel = new System.Windows.Forms.Label();
			this.cboServerModel = new System.Windows.Forms.ComboBox();
			this.cbNotGetWeather = new System.Windows.Forms.CheckBox();
			this.tlpProhibit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOnlyMode)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpProhibit
			// 
			this.tlpProhibit.AutoScroll = true;
			this.tlpProhibit.AutoSize = true;
			this.tlpProhibit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tlpProhibit.ColumnCount = 4;
			this.tlpProhibit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpProhibit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpProhibit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpProhibit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlpProhibit.Controls.Add(this.lblSmsHeader, 1, 5);
			this.tlpProhibit.Controls.Add(this.lblClassHeader, 1, 14);
			this.tlpProhibit.Controls.Add(this.lblLedAndBuzzerHeader, 1, 18);
			this.tlpProhibit.Controls.Add(this.lblProhibitHeader, 1, 23);
			this.tlpProhibit.Controls.Add(this.lblOnlyMode, 1, 1);
			this.tlpProhibit.Controls.Add(this.cbNotAllowSms, 1, 6);
			this.tlpProhibit.Controls.Add(this.cbNotArmSms, 1, 7);
			this.tlpProhibit.Controls.Add(this.cbNotAllowCall, 1, 8);
			this.tlpProhibit.Controls.Add(this.cbNotArmCall, 1, 9);
			this.tlpProhibit.Controls.Add(this.cbNotArmBuzzerLight, 1, 11);
			this.tlpProhibit.Controls.Add(this.cbNotBuzzerClass, 1, 15);
			this.tlpProhibit.Controls.Add(this.cbNotClassLight, 1, 16);
			this.tlpProhibit.Controls.Add(this.cbNotMute, 1, 19);
			this.tlpProhibit.Controls.Add(this.cbNotVoiceBroad, 1, 20);
			this.tlpProhibit.Controls.Add(this.cbNotAudio, 1, 21);
			this.tlpProhibit.Controls.Add(this.cbNotNetPasswordError, 1, 25);
			this.tlpProhibit.Controls.Add(this.cbNotArmedDetachWarn, 1, 26);
			this.tlpProhibit.Controls.Add(this.cbNotAlarmLight, 1, 27);
			this.tlpProhibit.Controls.Add(this.cbNotRing5, 1, 28);
			this.tlpProhibit.Controls.Add(this.cbNotRingOff, 1, 29);
			this.tlpProhibit.Controls.Add(this.cbNotVoiceBroadWarn, 1, 31);
			this.tlpProhibit.Controls.Add(this.cbNotAudioLocalWarn, 1, 32);
			this.tlpProhibit.Controls.Add(this.nudOnlyMode, 2, 1);
			this.tlpProhibit.Controls.Add(this.cbNotArm15, 1, 12);
			this.tlpProhibit.Controls.Add(this.cbNotArmVoiceBroad, 1, 10);
			this.tlpProhibit.Controls.Add(this.cbNotAllowHang, 1, 3);
			this.tlpProhibit.Controls.Add(this.cbNotNetCloudControl, 1, 24);
			this.tlpProhibit.Controls.Add(this.cbNotRingOn, 1, 33);
			this.tlpProhibit.Controls.Add(this.cbNotHelp, 1, 34);
			this.tlpProhibit.Controls.Add(this.cbNotZigbee, 1, 35);
			this.tlpProhibit.Controls.Add(this.cbNotArmingControl, 1, 30);
			this.tlpProhibit.Controls.Add(this.cbNotSimSms, 1, 39);
			this.tlpProhibit.Controls.Add(this.cbNotRemoteArmSms, 1, 40);
			this.tlpProhibit.Controls.Add(this.cbNotRemoteArmCall, 1, 41);
			this.tlpProhibit.Controls.Add(this.cbNotSmsWarn, 1, 42);
			this.tlpProhibit.Controls.Add(this.cbNotCallWarn, 1, 43);
			this.tlpProhibit.Controls.Add(this.cbNotCallOutHelp, 1, 44);
			this.tlpProhibit.Controls.Add(this.cbNotDbMsgClear, 1, 45);
			this.tlpProhibit.Controls.Add(this.cbNotDbMsgWarn, 1, 46);
			this.tlpProhibit.Controls.Add(this.cbNotDoorBell, 1, 47);
			this.tlpProhibit.Controls.Add(this.cbNotHostReset, 1, 48);
			this.tlpProhibit.Controls.Add(this.cbNotReceiveArmedDetachWarn, 1, 49);
			this.tlpProhibit.Controls.Add(this.cbNotGetLocalAddress, 1, 50);
			this.tlpProhibit.Controls.Add(this.lblControlOption, 1, 38);
			this.tlpProhibit.Controls.Add(this.lblNotUnlockPassword, 1, 51);
            this.tlpProhibit.Controls.Add(this.pbNotUnlockPassword, 2, 51);
			this.tlpProhibit.Controls.Add(this.lblServerModel, 1, 2);
			this.tlpProhibit.Controls.Add(this.cboServerModel, 2, 2);
			this.tlpProhibit.Controls.Add(this.cbNotGetWeather, 1, 36);
			this.tlpProhibit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlpProhibit.Location = new System.Drawing.Point(0, 21);
			this.tlpProhibit.Name = "prohibit";
			this.tlpProhibit.RowCount = 53;
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpProhibit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpProhibit.Size = new System.Drawing.Size(253, 1151);
			this.tlpProhibit.TabIndex = 0;
			this.tlpProhibit.Click += new System.EventHandler(this.Panel_Click);
			// 
			// lblSmsHeader
			// 
			this.lblSmsHeader.AutoSize = true;
			this.lblSmsHeader.BackColor = System.Drawing.Color.Silver;
			this.tlpProhibit.SetColumnSpan(this.lblSmsHeader, 2);
			this.lblSmsHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSmsHeader.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblSmsHeader.Location = new System.Drawing.Point(3, 115);
			this.lblSmsHeader.Name = "lblFlipSetting";
			this.lblSmsHeader.Size = new System.Drawing.Size(247, 19);
			this.lblSmsHeader.TabIndex = 25;
			this.lblSmsHeader.Text = "短信";
			this.lblSmsHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblClassHeader
			// 
			this.lblClassHeader.AutoSize = true;
			this.lblClassHeader.BackColor = System.Drawing.Color.Silver;
			this.tlpProhibit.SetColumnSpan(this.lblClassHeader, 2);
			this.lblClassHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblClassHeader.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblClassHeader.Location = new System.Drawing.Point(3, 308);
			this.lblClassHeader.Name = "lblClass";
			this.lblClassHeader.Size = new System.Drawing.Size(247, 19);
			this.lblClassHeader.TabIndex = 26;
			this.lblClassHeader.Text = "挂 脱";
			this.lblClassHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLedAndBuzzerHeader
			// 
			this.lblLedAndBuzzerHeader.AutoSize = true;
			this.lblLedAndBuzzerHeader.BackColor = System.Drawing.Color.Silver;
			this.tlpProhibit.SetColumnSpan(this.lblLedAndBuzzerHeader, 2);
			this.lblLedAndBuzzerHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLedAndBuzzerHeader.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblLedAndBuzzerHeader.Location = new System.Drawing.Point(3, 391);
			this.lblLedAndBuzzerHeader.Name = "lblLedAndBuzzer";
			this.lblLedAndBuzzerHeader.Size = new System.Drawing.Size(247, 19);
			this.lblLedAndBuzzerHeader.TabIndex = 27;
			this.lblLedAndBuzzerHeader.Text = "灯 蜂";
			this.lblLedAndBuzzerHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblProhibitHeader
			// 
			this.lblProhibitHeader.AutoSize = true;
			this.lblProhibitHeader.BackColor = System.Drawing.Color.Silver;
			this.tlpProhibit.SetColumnSpan(this.lblProhibitHeader, 2);
			this.lblProhibitHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProhibitHeader.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblProhibitHeader.Location = new System.Drawing.Point(3, 496);
			this.lblProhibitHeader.Name = "lblProhibit";
			this.lblProhibitHeader.Size = new System.Drawing.Size(247, 19);
			this.lblProhibitHeader.TabIndex = 28;
			this.lblProhibitHeader.Text = "禁用";
			this.lblProhibitHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblOnlyMode
			// 
			this.lblOnlyMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblOnlyMode.AutoSize = true;
			this.lblOnlyMode.Location = new System.Drawing.Point(22, 27);
			this.lblOnlyMode.Name = "lblOnlyMode";
			this.lblOnlyMode.Size = new System.Drawing.Size(101, 12);
			this.lblOnlyMode.TabIndex = 29;
			this.lblOnlyMode.Text = "自助终端模式";
			// 
			// cbNotAllowSms
			// 
			this.cbNotAllowSms.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAllowSms.AutoSize = true;
			this.cbNotAllowSms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAllowSms.Location = new System.Drawing.Point(51, 137);
			this.cbNotAllowSms.Name = "cbNotAllowSms";
			this.cbNotAllowSms.Size = new System.Drawing.Size(72, 16);
			this.cbNotAllowSms.TabIndex = 2;
			this.cbNotAllowSms.Text = "提醒短信";
			this.cbNotAllowSms.UseVisualStyleBackColor = true;
			// 
			// cbNotArmSms
			// 
			this.cbNotArmSms.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmSms.AutoSize = true;
			this.cbNotArmSms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmSms.Location = new System.Drawing.Point(75, 159);
			this.cbNotArmSms.Name = "cbNotArmSms";
			this.cbNotArmSms.Size = new System.Drawing.Size(48, 16);
			this.cbNotArmSms.TabIndex = 3;
			this.cbNotArmSms.Text = "布防";
			this.cbNotArmSms.UseVisualStyleBackColor = true;
			// 
			// cbNotAllowCall
			// 
			this.cbNotAllowCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAllowCall.AutoSize = true;
			this.cbNotAllowCall.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAllowCall.Location = new System.Drawing.Point(51, 181);
			this.cbNotAllowCall.Name = "cbNotAllowCall";
			this.cbNotAllowCall.Size = new System.Drawing.Size(72, 16);
			this.cbNotAllowCall.TabIndex = 4;
			this.cbNotAllowCall.Text = "回拨电话";
			this.cbNotAllowCall.UseVisualStyleBackColor = true;
			// 
			// cbNotArmCall
			// 
			this.cbNotArmCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmCall.AutoSize = true;
			this.cbNotArmCall.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmCall.Location = new System.Drawing.Point(51, 203);
			this.cbNotArmCall.Name = "cbNotArmCall";
			this.cbNotArmCall.Size = new System.Drawing.Size(72, 16);
			this.cbNotArmCall.TabIndex = 5;
			this.cbNotArmCall.Text = "布防来电";
			this.cbNotArmCall.UseVisualStyleBackColor = true;
			// 
			// cbNotArmBuzzerLight
			// 
			this.cbNotArmBuzzerLight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmBuzzerLight.AutoSize = true;
			this.cbNotArmBuzzerLight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmBuzzerLight.Location = new System.Drawing.Point(51, 247);
			this.cbNotArmBuzzerLight.Name = "cbNotArmBuzzerLight";
			this.cbNotArmBuzzerLight.Size = new System.Drawing.Size(72, 16);
			this.cbNotArmBuzzerLight.TabIndex = 7;
			this.cbNotArmBuzzerLight.Text = "布防灯光";
			this.cbNotArmBuzzerLight.UseVisualStyleBackColor = true;
			// 
			// cbNotBuzzerClass
			// 
			this.cbNotBuzzerClass.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotBuzzerClass.AutoSize = true;
			this.cbNotBuzzerClass.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotBuzzerClass.Location = new System.Drawing.Point(45, 330);
			this.cbNotBuzzerClass.Name = "cbNotBuzzerClass";
			this.cbNotBuzzerClass.Size = new System.Drawing.Size(78, 16);
			this.cbNotBuzzerClass.TabIndex = 9;
			this.cbNotBuzzerClass.Text = "挂脱蜂鸣声";
			this.cbNotBuzzerClass.UseVisualStyleBackColor = true;
			// 
			// cbNotClassLight
			// 
			this.cbNotClassLight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotClassLight.AutoSize = true;
			this.cbNotClassLight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotClassLight.Location = new System.Drawing.Point(51, 352);
			this.cbNotClassLight.Name = "cbNotClassLight";
			this.cbNotClassLight.Size = new System.Drawing.Size(72, 16);
			this.cbNotClassLight.TabIndex = 10;
			this.cbNotClassLight.Text = "挂脱灯光";
			this.cbNotClassLight.UseVisualStyleBackColor = true;
			// 
			// cbNotMute
			// 
			this.cbNotMute.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotMute.AutoSize = true;
			this.cbNotMute.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotMute.Location = new System.Drawing.Point(75, 413);
			this.cbNotMute.Name = "cbNotMute";
			this.cbNotMute.Size = new System.Drawing.Size(48, 16);
			this.cbNotMute.TabIndex = 11;
			this.cbNotMute.Text = "静音";
			this.cbNotMute.UseVisualStyleBackColor = true;
			// 
			// cbNotVoiceBroad
			// 
			this.cbNotVoiceBroad.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotVoiceBroad.AutoSize = true;
			this.cbNotVoiceBroad.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotVoiceBroad.Location = new System.Drawing.Point(63, 435);
			this.cbNotVoiceBroad.Name = "cbNotVoiceBroad";
			this.cbNotVoiceBroad.Size = new System.Drawing.Size(60, 16);
			this.cbNotVoiceBroad.TabIndex = 12;
			this.cbNotVoiceBroad.Text = "语音播报";
			this.cbNotVoiceBroad.UseVisualStyleBackColor = true;
			// 
			// cbNotAudio
			// 
			this.cbNotAudio.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAudio.AutoSize = true;
			this.cbNotAudio.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAudio.Location = new System.Drawing.Point(75, 457);
			this.cbNotAudio.Name = "cbNotAudio";
			this.cbNotAudio.Size = new System.Drawing.Size(48, 16);
			this.cbNotAudio.TabIndex = 13;
			this.cbNotAudio.Text = "录音";
			this.cbNotAudio.UseVisualStyleBackColor = true;
			// 
			// cbNotNetPasswordError
			// 
			this.cbNotNetPasswordError.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotNetPasswordError.AutoSize = true;
			this.cbNotNetPasswordError.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotNetPasswordError.Location = new System.Drawing.Point(75, 540);
			this.cbNotNetPasswordError.Name = "cbNotNetPasswordError";
			this.cbNotNetPasswordError.Size = new System.Drawing.Size(48, 16);
			this.cbNotNetPasswordError.TabIndex = 15;
			this.cbNotNetPasswordError.Text = "远程";
			this.cbNotNetPasswordError.UseVisualStyleBackColor = true;
			// 
			// cbNotArmedDetachWarn
			// 
			this.cbNotArmedDetachWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmedDetachWarn.AutoSize = true;
			this.cbNotArmedDetachWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmedDetachWarn.Location = new System.Drawing.Point(45, 562);
			this.cbNotArmedDetachWarn.Name = "cbNotArmedDisattchWarn";
			this.cbNotArmedDetachWarn.Size = new System.Drawing.Size(78, 16);
			this.cbNotArmedDetachWarn.TabIndex = 16;
			this.cbNotArmedDetachWarn.Text = "布防离位报警";
			this.cbNotArmedDetachWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotAlarmLight
			// 
			this.cbNotAlarmLight.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAlarmLight.AutoSize = true;
			this.cbNotAlarmLight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAlarmLight.Location = new System.Drawing.Point(51, 584);
			this.cbNotAlarmLight.Name = "cbNotAlarmLight";
			this.cbNotAlarmLight.Size = new System.Drawing.Size(72, 16);
			this.cbNotAlarmLight.TabIndex = 17;
			this.cbNotAlarmLight.Text = "报警灯光";
			this.cbNotAlarmLight.UseVisualStyleBackColor = true;
			// 
			// cbNotRing5
			// 
			this.cbNotRing5.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotRing5.AutoSize = true;
			this.cbNotRing5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotRing5.Location = new System.Drawing.Point(75, 606);
			this.cbNotRing5.Name = "cbNotRing_5";
			this.cbNotRing5.Size = new System.Drawing.Size(48, 16);
			this.cbNotRing5.TabIndex = 18;
			this.cbNotRing5.Text = "5声";
			this.cbNotRing5.UseVisualStyleBackColor = true;
			// 
			// cbNotRingOff
			// 
			this.cbNotRingOff.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotRingOff.AutoSize = true;
			this.cbNotRingOff.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotRingOff.Location = new System.Drawing.Point(51, 628);
			this.cbNotRingOff.Name = "cbNotRingOff";
			this.cbNotRingOff.Size = new System.Drawing.Size(72, 16);
			this.cbNotRingOff.TabIndex = 19;
			this.cbNotRingOff.Text = "关机响铃";
			this.cbNotRingOff.UseVisualStyleBackColor = true;
			// 
			// cbNotVoiceBroadWarn
			// 
			this.cbNotVoiceBroadWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotVoiceBroadWarn.AutoSize = true;
			this.cbNotVoiceBroadWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotVoiceBroadWarn.Location = new System.Drawing.Point(63, 672);
			this.cbNotVoiceBroadWarn.Name = "cbNotVoiceBroadWarn";
			this.cbNotVoiceBroadWarn.Size = new System.Drawing.Size(60, 16);
			this.cbNotVoiceBroadWarn.TabIndex = 21;
			this.cbNotVoiceBroadWarn.Text = "语音报警";
			this.cbNotVoiceBroadWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotAudioLocalWarn
			// 
			this.cbNotAudioLocalWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAudioLocalWarn.AutoSize = true;
			this.cbNotAudioLocalWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAudioLocalWarn.Location = new System.Drawing.Point(39, 694);
			this.cbNotAudioLocalWarn.Name = "cbNotAudioLocalWarn";
			this.cbNotAudioLocalWarn.Size = new System.Drawing.Size(84, 16);
			this.cbNotAudioLocalWarn.TabIndex = 22;
			this.cbNotAudioLocalWarn.Text = "本地报警录音";
			this.cbNotAudioLocalWarn.UseVisualStyleBackColor = true;
			// 
			// nudOnlyMode
			// 
			this.nudOnlyMode.Arithmetic = false;
			this.nudOnlyMode.Location = new System.Drawing.Point(129, 23);
			this.nudOnlyMode.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.nudOnlyMode.MaximumText = null;
			this.nudOnlyMode.MinimumText = null;
			this.nudOnlyMode.Name = "nudNotNetPasswordError";
			this.nudOnlyMode.Size = new System.Drawing.Size(100, 21);
			this.nudOnlyMode.TabIndex = 0;
			// 
			// cbNotArm15
			// 
			this.cbNotArm15.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArm15.AutoSize = true;
			this.cbNotArm15.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArm15.Location = new System.Drawing.Point(51, 269);
			this.cbNotArm15.Name = "cbNotArm_15";
			this.cbNotArm15.Size = new System.Drawing.Size(72, 16);
			this.cbNotArm15.TabIndex = 8;
			this.cbNotArm15.Text = "布防15秒";
			this.cbNotArm15.UseVisualStyleBackColor = true;
			// 
			// cbNotArmVoiceBroad
			// 
			this.cbNotArmVoiceBroad.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmVoiceBroad.AutoSize = true;
			this.cbNotArmVoiceBroad.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmVoiceBroad.Location = new System.Drawing.Point(51, 225);
			this.cbNotArmVoiceBroad.Name = "cbNotArmVoiceBroad";
			this.cbNotArmVoiceBroad.Size = new System.Drawing.Size(72, 16);
			this.cbNotArmVoiceBroad.TabIndex = 6;
			this.cbNotArmVoiceBroad.Text = "布防播报";
			this.cbNotArmVoiceBroad.UseVisualStyleBackColor = true;
			// 
			// cbNotAllowHang
			// 
			this.cbNotAllowHang.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotAllowHang.AutoSize = true;
			this.cbNotAllowHang.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotAllowHang.Location = new System.Drawing.Point(75, 76);
			this.cbNotAllowHang.Name = "cbNotAllowHang";
			this.cbNotAllowHang.Size = new System.Drawing.Size(48, 16);
			this.cbNotAllowHang.TabIndex = 1;
			this.cbNotAllowHang.Text = "回铃";
			this.cbNotAllowHang.UseVisualStyleBackColor = true;
			// 
			// cbNotNetCloudControl
			// 
			this.cbNotNetCloudControl.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotNetCloudControl.AutoSize = true;
			this.cbNotNetCloudControl.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotNetCloudControl.Location = new System.Drawing.Point(51, 518);
			this.cbNotNetCloudControl.Name = "cbNotNetCloudControl";
			this.cbNotNetCloudControl.Size = new System.Drawing.Size(72, 16);
			this.cbNotNetCloudControl.TabIndex = 14;
			this.cbNotNetCloudControl.Text = "网络授权";
			this.cbNotNetCloudControl.UseVisualStyleBackColor = true;
			// 
			// cbNotRingOn
			// 
			this.cbNotRingOn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotRingOn.AutoSize = true;
			this.cbNotRingOn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotRingOn.Location = new System.Drawing.Point(75, 716);
			this.cbNotRingOn.Name = "cbNotRingOn";
			this.cbNotRingOn.Size = new System.Drawing.Size(48, 16);
			this.cbNotRingOn.TabIndex = 23;
			this.cbNotRingOn.Text = "开机";
			this.cbNotRingOn.UseVisualStyleBackColor = true;
			// 
			// cbNotHelp
			// 
			this.cbNotHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotHelp.AutoSize = true;
			this.cbNotHelp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotHelp.Location = new System.Drawing.Point(75, 738);
			this.cbNotHelp.Name = "cbNotHelp";
			this.cbNotHelp.Size = new System.Drawing.Size(48, 16);
			this.cbNotHelp.TabIndex = 24;
			this.cbNotHelp.Text = "救援";
			this.cbNotHelp.UseVisualStyleBackColor = true;
			// 
			// cbNotZigbee
			// 
			this.cbNotZigbee.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotZigbee.AutoSize = true;
			this.cbNotZigbee.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotZigbee.Location = new System.Drawing.Point(81, 760);
			this.cbNotZigbee.Name = "cbNotZigbee";
			this.cbNotZigbee.Size = new System.Drawing.Size(42, 16);
			this.cbNotZigbee.TabIndex = 25;
			this.cbNotZigbee.Text = "转发";
			this.cbNotZigbee.UseVisualStyleBackColor = true;
			// 
			// cbNotArmingControl
			// 
			this.cbNotArmingControl.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotArmingControl.AutoSize = true;
			this.cbNotArmingControl.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotArmingControl.Location = new System.Drawing.Point(51, 650);
			this.cbNotArmingControl.Name = "cbNotArmingControl";
			this.cbNotArmingControl.Size = new System.Drawing.Size(72, 16);
			this.cbNotArmingControl.TabIndex = 20;
			this.cbNotArmingControl.Text = "布防/撤防";
			this.cbNotArmingControl.UseVisualStyleBackColor = true;
			// 
			// cbNotSimSms
			// 
			this.cbNotSimSms.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotSimSms.AutoSize = true;
			this.cbNotSimSms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotSimSms.Location = new System.Drawing.Point(15, 843);
			this.cbNotSimSms.Name = "cbNotSimSms";
			this.cbNotSimSms.Size = new System.Drawing.Size(108, 16);
			this.cbNotSimSms.TabIndex = 31;
			this.cbNotSimSms.Text = "当手机SIM卡使用";
			this.cbNotSimSms.UseVisualStyleBackColor = true;
			// 
			// cbNotRemoteArmSms
			// 
			this.cbNotRemoteArmSms.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotRemoteArmSms.AutoSize = true;
			this.cbNotRemoteArmSms.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotRemoteArmSms.Location = new System.Drawing.Point(51, 865);
			this.cbNotRemoteArmSms.Name = "cbNotArmSms";
			this.cbNotRemoteArmSms.Size = new System.Drawing.Size(72, 16);
			this.cbNotRemoteArmSms.TabIndex = 32;
			this.cbNotRemoteArmSms.Text = "布防短信";
			this.cbNotRemoteArmSms.UseVisualStyleBackColor = true;
			// 
			// cbNotRemoteArmCall
			// 
			this.cbNotRemoteArmCall.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotRemoteArmCall.AutoSize = true;
			this.cbNotRemoteArmCall.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotRemoteArmCall.Location = new System.Drawing.Point(51, 887);
			this.cbNotRemoteArmCall.Name = "cbNotArmCall";
			this.cbNotRemoteArmCall.Size = new System.Drawing.Size(72, 16);
			this.cbNotRemoteArmCall.TabIndex = 33;
			this.cbNotRemoteArmCall.Text = "布防电话";
			this.cbNotRemoteArmCall.UseVisualStyleBackColor = true;
			// 
			// cbNotSmsWarn
			// 
			this.cbNotSmsWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotSmsWarn.AutoSize = true;
			this.cbNotSmsWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotSmsWarn.Location = new System.Drawing.Point(51, 909);
			this.cbNotSmsWarn.Name = "cbNotSmsWarn";
			this.cbNotSmsWarn.Size = new System.Drawing.Size(72, 16);
			this.cbNotSmsWarn.TabIndex = 34;
			this.cbNotSmsWarn.Text = "报警短信";
			this.cbNotSmsWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotCallWarn
			// 
			this.cbNotCallWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotCallWarn.AutoSize = true;
			this.cbNotCallWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotCallWarn.Location = new System.Drawing.Point(51, 931);
			this.cbNotCallWarn.Name = "cbNotCallWarn";
			this.cbNotCallWarn.Size = new System.Drawing.Size(72, 16);
			this.cbNotCallWarn.TabIndex = 35;
			this.cbNotCallWarn.Text = "报警电话";
			this.cbNotCallWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotCallOutHelp
			// 
			this.cbNotCallOutHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotCallOutHelp.AutoSize = true;
			this.cbNotCallOutHelp.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotCallOutHelp.Location = new System.Drawing.Point(51, 953);
			this.cbNotCallOutHelp.Name = "cbNotCallOutHelp";
			this.cbNotCallOutHelp.Size = new System.Drawing.Size(72, 16);
			this.cbNotCallOutHelp.TabIndex = 36;
			this.cbNotCallOutHelp.Text = "外出救援";
			this.cbNotCallOutHelp.UseVisualStyleBackColor = true;
			// 
			// cbNotDbMsgClear
			// 
			this.cbNotDbMsgClear.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotDbMsgClear.AutoSize = true;
			this.cbNotDbMsgClear.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotDbMsgClear.Location = new System.Drawing.Point(51, 975);
			this.cbNotDbMsgClear.Name = "cbNotDbMsgClear";
			this.cbNotDbMsgClear.Size = new System.Drawing.Size(72, 16);
			this.cbNotDbMsgClear.TabIndex = 37;
			this.cbNotDbMsgClear.Text = "清空消息";
			this.cbNotDbMsgClear.UseVisualStyleBackColor = true;
			// 
			// cbNotDbMsgWarn
			// 
			this.cbNotDbMsgWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotDbMsgWarn.AutoSize = true;
			this.cbNotDbMsgWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotDbMsgWarn.Location = new System.Drawing.Point(39, 997);
			this.cbNotDbMsgWarn.Name = "cbNotDbMsgWarn";
			this.cbNotDbMsgWarn.Size = new System.Drawing.Size(84, 16);
			this.cbNotDbMsgWarn.TabIndex = 38;
			this.cbNotDbMsgWarn.Text = "消息报警录音";
			this.cbNotDbMsgWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotDoorBell
			// 
			this.cbNotDoorBell.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotDoorBell.AutoSize = true;
			this.cbNotDoorBell.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotDoorBell.Location = new System.Drawing.Point(63, 1019);
			this.cbNotDoorBell.Name = "cbNotDoorBell";
			this.cbNotDoorBell.Size = new System.Drawing.Size(60, 16);
			this.cbNotDoorBell.TabIndex = 39;
			this.cbNotDoorBell.Text = "门铃提示";
			this.cbNotDoorBell.UseVisualStyleBackColor = true;
			// 
			// cbNotHostReset
			// 
			this.cbNotHostReset.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotHostReset.AutoSize = true;
			this.cbNotHostReset.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotHostReset.Location = new System.Drawing.Point(75, 1041);
			this.cbNotHostReset.Name = "cbNotHostReset";
			this.cbNotHostReset.Size = new System.Drawing.Size(48, 16);
			this.cbNotHostReset.TabIndex = 40;
			this.cbNotHostReset.Text = "重启";
			this.cbNotHostReset.UseVisualStyleBackColor = true;
			// 
			// cbNotReceiveArmedDetachWarn
			// 
			this.cbNotReceiveArmedDetachWarn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotReceiveArmedDetachWarn.AutoSize = true;
			this.cbNotReceiveArmedDetachWarn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotReceiveArmedDetachWarn.Location = new System.Drawing.Point(3, 1063);
			this.cbNotReceiveArmedDetachWarn.Name = "cbNotReceiceArmedDistattchWarn";
			this.cbNotReceiveArmedDetachWarn.Size = new System.Drawing.Size(120, 16);
			this.cbNotReceiveArmedDetachWarn.TabIndex = 41;
			this.cbNotReceiveArmedDetachWarn.Text = "接收布防离位报警";
			this.cbNotReceiveArmedDetachWarn.UseVisualStyleBackColor = true;
			// 
			// cbNotGetLocalAddress
			// 
			this.cbNotGetLocalAddress.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotGetLocalAddress.AutoSize = true;
			this.cbNotGetLocalAddress.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotGetLocalAddress.Location = new System.Drawing.Point(51, 1085);
			this.cbNotGetLocalAddress.Name = "cbNotGetLocalAdress";
			this.cbNotGetLocalAddress.Size = new System.Drawing.Size(72, 16);
			this.cbNotGetLocalAddress.TabIndex = 42;
			this.cbNotGetLocalAddress.Text = "获取天气";
			this.cbNotGetLocalAddress.UseVisualStyleBackColor = true;
			// 
			// lblControlOption
			// 
			this.lblControlOption.AutoSize = true;
			this.lblControlOption.BackColor = System.Drawing.Color.Silver;
			this.tlpProhibit.SetColumnSpan(this.lblControlOption, 2);
			this.lblControlOption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblControlOption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblControlOption.Location = new System.Drawing.Point(3, 821);
			this.lblControlOption.Name = "lblControlOption";
			this.lblControlOption.Size = new System.Drawing.Size(247, 19);
			this.lblControlOption.TabIndex = 46;
			this.lblControlOption.Text = "远控";
			this.lblControlOption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblNotUnlockPassword
			// 
			this.lblNotUnlockPassword.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblNotUnlockPassword.AutoSize = true;
			this.lblNotUnlockPassword.Location = new System.Drawing.Point(70, 1111);
			this.lblNotUnlockPassword.Name = "lblNotUnlockPasswordInfo";
			this.lblNotUnlockPassword.Size = new System.Drawing.Size(53, 12);
			this.lblNotUnlockPassword.TabIndex = 44;
			this.lblNotUnlockPassword.Text = "远程密码";
			// 
			// pbNotUnlockPassword
			// 
            this.pbNotUnlockPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.pbNotUnlockPassword.Location = new System.Drawing.Point(129, 1107);
            this.pbNotUnlockPassword.MaxLength = 6;
            this.pbNotUnlockPassword.Name = "nt";
            this.pbNotUnlockPassword.PasswordFixedLength = true;
            this.pbNotUnlockPassword.PasswordType = JALBETIX.Windows.Forms.PasswordTypes.Numeric;
            this.pbNotUnlockPassword.ShortcutsEnabled = false;
            this.pbNotUnlockPassword.Size = new System.Drawing.Size(100, 21);
            this.pbNotUnlockPassword.TabIndex = 45;
            this.pbNotUnlockPassword.UseSystemPasswordChar = true;
            this.pbNotUnlockPassword.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Silver;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(253, 21);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "不受打扰交互界面";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblServerModel
			// 
			this.lblServerModel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblServerModel.AutoSize = true;
			this.lblServerModel.Location = new System.Drawing.Point(10, 54);
			this.lblServerModel.Name = "lblDhNetServerPort_9689";
			this.lblServerModel.Size = new System.Drawing.Size(113, 12);
			this.lblServerModel.TabIndex = 29;
			this.lblServerModel.Text = "协议服务器端口9689";
			// 
			// cboServerModel
			// 
			this.cboServerModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboServerModel.FormattingEnabled = true;
			this.cboServerModel.Location = new System.Drawing.Point(129, 50);
			this.cboServerModel.Name = "cboServerModel";
			this.cboServerModel.Size = new System.Drawing.Size(121, 20);
			this.cboServerModel.TabIndex = 47;
			// 
			// cbNotGetWeather
			// 
			this.cbNotGetWeather.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cbNotGetWeather.AutoSize = true;
			this.cbNotGetWeather.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbNotGetWeather.Location = new System.Drawing.Point(51, 782);
			this.cbNotGetWeather.Name = "cbNotGetWeather";
			this.cbNotGetWeather.Size = new System.Drawing.Size(72, 16);
			this.cbNotGetWeather.TabIndex = 42;
			this.cbNotGetWeather.Text = "获取天气";
			this.cbNotGetWeather.UseVisualStyleBackColor = true;
			// 
			// OptionsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tlpProhibit);
			this.Controls.Add(this.lblTitle);
			this.DoubleBuffered = true;
			this.Name = "Prohibitions";
			this.Size = new System.Drawing.Size(253, 1172);
			this.Load += new System.EventHandler(this.OptionsPanel_Load);
			this.Click += new System.EventHandler(this.Panel_Click);
			this.Validated += new System.EventHandler(this.OptionsPanel_Validated);
			this.tlpProhibit.ResumeLayout(false);
			this.tlpProhibit.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOnlyMode)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
}
