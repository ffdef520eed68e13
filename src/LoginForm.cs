/*
 * Dialog that takes a hex password and, on a background worker, opens the device port and enters a
 * mode chosen by SetMode. In Alias mode it passes the active MDI child's factory to
 * DeviceLink.UploadConfiguration and can step a radio ID after each success. In Personality mode
 * it reads the device into a new HandlerFactory, then either hands a new CommandData to ChildReady
 * subscribers or copies into the existing one. Load builds the worker, OK starts it, and the
 * completion handler restores the controls and applies the result; closing is refused while the
 * worker runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class LoginForm : Form
{
    /// <summary>
    /// Taken from the owner's active MDI child; Alias mode requires it, while in Personality mode
    /// null forces creation of new data.
    /// </summary>
    private CommandData _commandData;
    /// <summary>
    /// Opened and closed within Worker_DoWork, including on exception.
    /// </summary>
    private IDeviceLink _link;
    private string _infoText;
    private string _hintText;
    /// <summary>
    /// Created in Load, so OkButton_Click and FormClosing must tolerate null before that.
    /// </summary>
    private BackgroundWorker _worker;
    /// <summary>
    /// Multicast list built by AddChildReady; invoked only after a successful Personality read that
    /// creates new data.
    /// </summary>
    private ChildReadyHandler _childReady;
    /// <summary>
    /// Set by DownloadPersonality on the worker thread and read by the completion handler on the UI
    /// thread.
    /// </summary>
    private bool _createNew;
    private HandlerFactory _factory;
    /// <summary>
    /// Copied from the password box on the UI thread so the worker never reads the control.
    /// </summary>
    private string _password;
    /// <summary>
    /// Radio ID read when the dialog opens in Alias mode; Reset returns to it, and closing writes
    /// it back when nonzero.
    /// </summary>
    private int _initialId;
    private int _currentId;
    /// <summary>
    /// Set only by ApplyCaption in Alias mode, so it stays null in Personality mode.
    /// </summary>
    private string _idPrefix;
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label passwordLabel;
    private JALBETIX.Windows.Forms.PasswordBox passwordBox;
    private Button okButton;
    private Button cancelButton;
    private ProgressBar progressBar;
    private Label idLabel;
    private CheckBox incrementCheckBox;
    private Button resetButton;
    private GroupBox incrementGroupBox;
    private TableLayoutPanel tableLayoutPanel2;
    /// <summary>
    /// Must be set before the form loads, because caption and initialization switch on it; any
    /// other mode closes the dialog.
    /// </summary>
    private LoginMode _mode;
    /// <summary>
    /// When true, a Personality read always creates new data; it is cleared after that creation.
    /// </summary>
    private bool _locked;

    public delegate void ChildReadyHandler(CommandData data);

    public LoginForm()
    {
        InitializeComponent();
    }

    public LoginMode GetMode()
    { return _mode; }

    public void SetMode(LoginMode mode)
    { _mode = mode; }

    /// <summary>
    /// Delegate.Combine appends, so subscribers run in the order they were added.
    /// </summary>
    public void AddChildReady(ChildReadyHandler handler)
    { _childReady = (ChildReadyHandler)Delegate.Combine(_childReady, handler); }

    public void RemoveChildReady(ChildReadyHandler handler)
    { _childReady = (ChildReadyHandler)Delegate.Remove(_childReady, handler); }

    public void SetLocked(bool locked)
    { _locked = locked; }

    public bool IsLocked()
    { return _locked; }

    private void LoginForm_Load(object sender, EventArgs e)
    {
        ApplyFont();
        ApplyCaption();
        // Must follow ApplyCaption, which sets _idPrefix that SetCurrentId writes into idLabel.
        InitializeFromOwner();
        // Only DoWork and completion are wired; the bar runs as a marquee rather than from
        // reported progress.
        _worker = new BackgroundWorker();
        _worker.WorkerReportsProgress = true;
        _worker.DoWork += new DoWorkEventHandler(Worker_DoWork);
        _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
    }

    private void ApplyFont()
    {
        // Skips applying when the loaded font is the same object as the form's Font; any exception
        // leaves the designer fonts as they are.
        try
        {
            Font loaded = FontLoader.Load();
            if (loaded == Font)
            { return; }
            FontLoader.Apply(Controls);
        }
        catch { }
    }
    private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        //1.若程序正在后台处理，则不允许取消程序（同步处理可以取消执行）
        if (_worker != null && true == _worker.IsBusy)
        {
            Console.Beep();
            e.Cancel = true;
            return;
        }

        //2.保存计数键设置
        JALBETIX.DP104.Properties.Settings.Default.IDIncrement = incrementCheckBox.Checked;
        // Persisting the checkbox lets the next InitializeFromOwner restore it.
        JALBETIX.DP104.Properties.Settings.Default.Save();

        //3.别名模式下写回初始ID
        if (GetMode() == LoginMode.Alias)
        {
            // Puts the ID read at open back into the child's settings, replacing any stepped IDs;
            // a starting value of 0 is not written.
            if (_initialId != 0)
            { _commandData.GetFactory().GetTarget().GetDeviceSettings().SetRadioId(_initialId); }
        }
    }

    /// <summary>
    /// 应用窗体的显示标题
    /// </summary>
    private void ApplyCaption()
    {
        if (InvokeRequired)//避免异常中断程序
        {
            Invoke(new MethodInvoker(ApplyCaption));
            return;
        }

        // Without a handle, no texts are set.
        if (IsHandleCreated)
        {
            SuspendLayout();
            switch (GetMode())
            {
                case LoginMode.Alias:
                    {
                        Text = TextResources.GetString(4864);
                        incrementGroupBox.Visible = true;
                        incrementGroupBox.Text = TextResources.GetString(4869);
                        incrementCheckBox.Text = TextResources.GetString(4870);
                        _idPrefix = TextResources.GetString(4871);
                        resetButton.Text = TextResources.GetString(4872);
                        break;
                    }
                case LoginMode.Personality:
                    {
                        Text = TextResources.GetString(4865);
                        incrementGroupBox.Visible = false;
                        break;
                    }
                default:
                    {
                        // Any mode other than Alias or Personality closes the dialog.
                        Close();
                        break;
                    }
            }

            if (JALBETIX.DP104.Properties.Settings.Default.Compatible)
            {
                // When the Compatible setting is on, a formatted suffix is appended to the title.
                Text += string.Format(ControlNames.GetString(1615108596), TextResources.GetString(542));
            }
            passwordLabel.Text = TextResources.GetString(4866);
            _infoText = TextResources.GetString(4867);
            _hintText = TextResources.GetString(4868);
            okButton.Text = TextResources.GetString(5120);
            cancelButton.Text = TextResources.GetString(5121);
            // Layout was suspended while texts changed; PerformLayout then resizes the auto-sized
            // panels once.
            ResumeLayout(false);
            PerformLayout();
        }
    }

    private void InitializeFromOwner()
    {
        // Without a MainForm owner the dialog closes at once.
        MainForm owner = Owner as MainForm;

        // 接收窗体 <> null
        if (owner == null) { Close(); return; }

        // 初始化回显
        passwordBox.Text = string.Empty;

        // 获取当前配置
        _commandData = owner.ActiveMdiChild as CommandData;
        if (GetMode() == LoginMode.Alias)
        {
            // In Alias mode a missing child shows a message and closes, because every ID step
            // writes into the child's settings.
            if (_commandData != null)
            {
                _commandData.GetFactory().GetTarget().CheckAndCreateParam();
                _initialId = _commandData.GetFactory().GetTarget().GetDeviceSettings().GetRadioId();
                // Also writes the same ID into the child's settings and shows it with the prefix.
                SetCurrentId(_initialId);
                incrementCheckBox.Enabled = true;
                incrementCheckBox.Checked = JALBETIX.DP104.Properties.Settings.Default.IDIncrement;
                // Called explicitly because setting Checked raises CheckedChanged only when the
                // value actually changes.
                UpdateIncrementControls();
            }
            else
            {
                MessageBoxHelper.Show(this, TextResources.GetString(5648));
                Close();
            }
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        // Ignores clicks while a run has the button disabled.
        if (!okButton.Enabled) { return; }
        // Each guard, checked in order (activation, named port, idle worker), shows its message,
        // re-enables the buttons and returns before any state changes.
        if (!LicenseKeyStore.IsActivated()) { MessageBoxHelper.Show(this, TextResources.GetString(5662)); cancelButton.Enabled = true; okButton.Enabled = true; return; }
        if (!DeviceLink.IsPortNamed()) { MessageBoxHelper.Show(this, TextResources.GetString(5659)); cancelButton.Enabled = true; okButton.Enabled = true; return; }
        if (_worker == null || _worker.IsBusy) { MessageBoxHelper.Show(this, TextResources.GetString(5657)); cancelButton.Enabled = true; okButton.Enabled = true; return; }

        // The logger is reset and started before each run.
        Logger.Reset();
        Logger.Begin();

        // Locks input for the run; Worker_RunWorkerCompleted restores every control changed here.
        Cursor = System.Windows.Forms.Cursors.WaitCursor;
        passwordBox.Enabled = false;
        cancelButton.Enabled = false;
        okButton.Enabled = false;
        progressBar.Style = ProgressBarStyle.Marquee;
        _password = passwordBox.Text;
        _worker.RunWorkerAsync();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void Worker_DoWork(object sender, DoWorkEventArgs e)
    {
        // Defaults to false so every failure path reports false; the completion handler casts
        // Result to bool unconditionally.
        e.Result = false;
        try
        {
            DeviceConfig config;
            if (DeviceLink.OpenPort(out _link, false))
            {
                // If the form is not allowed, no mode is entered and the link is just closed.
                if (LicenseKeyStore.IsFormAllowed(this, _link))
                {
                    // 配置超时
                    DeviceLink.ConfigureTimeouts(_link);

                    string password = this._password;
                    // Sets the AES key from the password before either mode is entered.
                    DeviceLink.SetAesKey(password);
                    // [口平台]别名下载是在口平台下执行
                    // [其他平台]个人资料下载
                    if (GetMode() == LoginMode.Alias && DeviceLink.EnterProgrammingMode(_link) || GetMode() == LoginMode.Personality && DeviceLink.EnterReadWriteMode(_link))
                    {
                        // 读取设备配置
                        config = DeviceLink.ReadDeviceConfig(_link, false);
                        // A null config, or a model code missing from the catalog, ends with a
                        // message; the catalog failure also exits PAP first. Otherwise the mode
                        // picks the transfer.
                        if (config == null)
                        { MessageBoxHelper.Show(this, TextResources.GetString(5638)); }
                        else if (!ModelCatalog.ContainsModelCode(config.GetModel().ModelCode))
                        { DeviceLink.ExitPAP(_link); MessageBoxHelper.Show(this, TextResources.GetString(5668)); }
                        else if (GetMode() == LoginMode.Personality)
                        { e.Result = DownloadPersonality(config); }
                        else if (GetMode() == LoginMode.Alias)
                        {
                            // Alias writing also requires the device to be in the same model
                            // family as the child's configuration.
                            if (ModelCatalog.AreSameFamily(_commandData.GetFactory().GetTarget().GetDeviceConfig().GetModel().ModelCode, config.GetModel().ModelCode))
                            { e.Result = DownloadAlias(config); }
                            else
                            {
                                DeviceLink.ExitPAP(_link);
                                MessageBoxHelper.Show(this, TextResources.GetString(5668));
                            }
                        }
                    }
                    else
                    { MessageBoxHelper.Show(this, TextResources.GetString(5637)); }
                }

                // 关闭连接
                if (_link != null)
                { _link.Close(); }
            }
            else
            {
                MessageBoxHelper.Show(this, TextResources.GetString(5659));
            }
        }
        catch
        {
            // Any exception closes the link and shows a general error, and Result stays false.
            if (_link != null)
            { _link.Close(); }
            MessageBoxHelper.Show(this, TextResources.GetString(5673), TextResources.GetString(5674));
        }
    }

    /// <summary>
    /// 下载别名配置
    /// </summary>
    /// <param name="config">别名配置</param>
    /// <returns>是否编程成功</returns>
    private bool DownloadAlias(DeviceConfig config)
    {
        try
        {
            // Writes only when the child's serial equals the device's; otherwise control falls
            // through to exit PAP and show a message.
            if (_commandData.GetFactory().GetTarget().GetDeviceConfig().GetSerial().Equals(config.GetSerial()))
            {
                // Function codes are compared only for models with option functions, and the
                // comparer's own message is shown on mismatch.
                if (_commandData.GetFactory().GetTarget().GetDeviceConfig().GetModel().HasOptionFunction)
                {
                    FunctionCode functionCode = _commandData.GetFactory().GetTarget().GetDeviceConfig().GetFunctionCode();

                    //选装兼容性检查
                    string message;
                    if (DeviceLink.CompareFunctionCodes(functionCode, config.GetFunctionCode(), out message) == false)
                    { MessageBoxHelper.Show(this, message); return false; }
                }
                // Returns true only when UploadConfiguration succeeds.
                if (!DeviceLink.UploadConfiguration(this, _commandData.GetFactory(), config, _link, false, false))
                { MessageBoxHelper.Show(this, TextResources.GetString(5633)); return false; }
                else
                { return true; }
            }

            DeviceLink.ExitPAP(_link);//不是同一机型
            MessageBoxHelper.Show(this, TextResources.GetString(5665));
        }
        catch
        {
            // An exception yields false after an error message.
            MessageBoxHelper.Show(this, TextResources.GetString(5673), TextResources.GetString(5675));
        }

        return false;
    }

    /// <summary>
    /// 下载个人资料配置
    /// </summary>
    /// <param name="config">个人资料配置文件</param>
    /// <returns>是否编程成功</returns>
    private bool DownloadPersonality(DeviceConfig config)
    {
        try
        {
            // The device's model is looked up again by its code to build a new factory.
            ProductModel model = ModelCatalog.FindModelByCode(config.GetModel().ModelCode, false);

            // 预检：当前机型是否支持该选项
            if (!model.HasChannel(config.GetSerial().GetFirst(), config.GetSerial().GetSecond()))
            {
                // If the model rejects the serial's first and second parts, PAP is exited and the
                // read fails.
                DeviceLink.ExitPAP(_link);
                MessageBoxHelper.Show(this, TextResources.GetString(5665));
                return false;
            }

            // New data is needed when there is no child, the form is locked, or the model codes
            // differ; otherwise the result is copied into the existing child.
            if (_commandData == null)
            { this._createNew = true; }
            else if (IsLocked() || config.GetModel().ModelCode != _commandData.GetFactory().GetTarget().GetDeviceConfig().GetModel().ModelCode)
            { this._createNew = true; }
            else
            { this._createNew = false; }

            // 创建一体化配置
            _factory = HandlerFactory.Create(model, config.GetSerial(), true, config.GetFunctionCode());
            ConfigTarget target = _factory.GetTarget().CreateTarget(model, config.GetSerial(), config.GetFunctionCode());

            // For a model with a parent, the target gets a fresh DeviceConfig of the factory's
            // model, with the device's serial and function code attached.
            if (_factory.GetTarget().GetDeviceConfig().GetModel().Parent != null)
            {
                target.SetConfig(new DeviceConfig(_factory.GetTarget().GetDeviceConfig().GetModel()));

                target.GetDeviceConfig().Attach(config.GetSerial());
                target.GetDeviceConfig().Attach(config.GetFunctionCode());
            }
            // The password and firmware version are stored on the target before the configuration
            // read.
            target.GetDeviceSettings().SetPassword(_password);
            target.GetDeviceConfig().Version = config.GetVersion();
            // 读取设备ID
            string deviceId;
            // The device ID is applied to the target before ReadConfiguration, whose result
            // becomes the worker's result.
            if (DeviceLink.ReadDeviceId(_link, out deviceId, true))
            {
                target.GetDeviceConfig().Update(deviceId);
                return DeviceLink.ReadConfiguration(this, _factory, target, _link);
            }
            else
            {
                MessageBoxHelper.Show(this, TextResources.GetString(5667));
            }
        }
        catch
        {
            MessageBoxHelper.Show(this, TextResources.GetString(5673), TextResources.GetString(5676));
        }

        return false;
    }

    private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        // Runs on the UI thread and undoes the lock set in OkButton_Click, whatever the outcome.
        passwordBox.Enabled = true;
        cancelButton.Enabled = true;
        okButton.Enabled = true;
        Cursor = System.Windows.Forms.Cursors.Default;
        progressBar.Style = ProgressBarStyle.Blocks;

        if (GetMode() == LoginMode.Alias)
        {
            // A successful Alias write steps the ID, and the dialog stays open for the next
            // device.
            if ((bool)e.Result)
            { IncrementId(); }
        }
        else
        {
            if ((bool)e.Result)
            {
                // After a successful Personality read the dialog closes; a failure keeps it open
                // for another try.
                if (_createNew)
                {
                    // Unlocking lets a later read with the same model copy into this new data
                    // instead of creating more.
                    SetLocked(false);
                    _commandData = new CommandData(_factory);
                    _childReady.Invoke(_commandData);
                }
                else
                { _commandData.GetFactory().GetTarget().CopyFrom(_factory.GetTarget()); }

                this.Close();
            }
        }
    }

    private void IncrementCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        UpdateIncrementControls();
    }

    private void UpdateIncrementControls()
    {
        // Reset and the ID label are usable only while stepping is on.
        resetButton.Enabled = incrementCheckBox.Checked;
        idLabel.Enabled = incrementCheckBox.Checked;
    }

    private void ResetButton_Click(object sender, EventArgs e)
    { SetCurrentId(_initialId); }

    private void SetCurrentId(int id)
    {
        // The field, label and child settings change together, so _commandData must not be null.
        _currentId = id;
        idLabel.Text = _idPrefix + _currentId.ToString();
        _commandData.GetFactory().GetTarget().GetDeviceSettings().SetRadioId(_currentId);
    }
    private void IncrementId()
    {
        if (incrementCheckBox.Checked)
        {
            int next = _currentId + 1;
            // Steps by one and wraps past CallIdentity.MaxDigitalID to 1. For example, 7 becomes
            // 8, while MaxDigitalID becomes 1.
            if (next > CallIdentity.MaxDigitalID) { next = 1; }
            SetCurrentId(next);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes designer components only when called from Dispose and not from the finalizer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.progressBar = new System.Windows.Forms.ProgressBar();
        this.passwordBox = new JALBETIX.Windows.Forms.PasswordBox();
        this.passwordLabel = new System.Windows.Forms.Label();
        this.incrementGroupBox = new System.Windows.Forms.GroupBox();
        this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
        this.resetButton = new System.Windows.Forms.Button();
        this.idLabel = new System.Windows.Forms.Label();
        this.incrementCheckBox = new System.Windows.Forms.CheckBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.tableLayoutPanel1.SuspendLayout();
        this.incrementGroupBox.SuspendLayout();
        this.tableLayoutPanel2.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.tableLayoutPanel1.ColumnCount = 5;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Controls.Add(this.progressBar, 0, 3);
        this.tableLayoutPanel1.Controls.Add(this.passwordBox, 3, 1);
        this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 2, 1);
        this.tableLayoutPanel1.Controls.Add(this.incrementGroupBox, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.okButton, 2, 2);
        this.tableLayoutPanel1.Controls.Add(this.cancelButton, 3, 2);
        this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 1);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 4;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(506, 150);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // progressBar
        // 
        this.tableLayoutPanel1.SetColumnSpan(this.progressBar, 5);
        this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.progressBar.Location = new System.Drawing.Point(3, 124);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new System.Drawing.Size(500, 23);
        this.progressBar.TabIndex = 1;
        // 
        // passwordBox
        // 
        this.passwordBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
        this.passwordBox.Location = new System.Drawing.Point(383, 23);
        this.passwordBox.MaxLength = 8;
        this.passwordBox.Name = "passwordBox";
        this.passwordBox.PasswordFixedLength = false;
        this.passwordBox.PasswordType = JALBETIX.Windows.Forms.PasswordTypes.Hex;
        this.passwordBox.ShortcutsEnabled = false;
        this.passwordBox.Size = new System.Drawing.Size(100, 21);
        this.passwordBox.TabIndex = 0;
        this.passwordBox.UseSystemPasswordChar = true;
        // 
        // passwordLabel
        // 
        this.passwordLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.passwordLabel.AutoSize = true;
        this.passwordLabel.Location = new System.Drawing.Point(318, 27);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(59, 12);
        this.passwordLabel.TabIndex = 0;
        this.passwordLabel.Text = "__ne491413c11e268a98a9fdb42";
        // 
        // incrementGroupBox
        // 
        this.incrementGroupBox.AutoSize = true;
        this.incrementGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.incrementGroupBox.Controls.Add(this.tableLayoutPanel2);
        this.incrementGroupBox.Location = new System.Drawing.Point(23, 50);
        this.incrementGroupBox.Name = "incrementGroupBox";
        this.incrementGroupBox.Size = new System.Drawing.Size(212, 68);
        this.incrementGroupBox.TabIndex = 23;
        this.incrementGroupBox.TabStop = false;
        this.incrementGroupBox.Text = "__a54047fd2a10c469bcc13f89";
        // 
        // tableLayoutPanel2
        // 
        this.tableLayoutPanel2.AutoSize = true;
        this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel2.ColumnCount = 3;
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.tableLayoutPanel2.Controls.Add(this.resetButton, 2, 0);
        this.tableLayoutPanel2.Controls.Add(this.idLabel, 1, 0);
        this.tableLayoutPanel2.Controls.Add(this.incrementCheckBox, 0, 0);
        this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 20);
        this.tableLayoutPanel2.Name = "tableLayoutPanel2";
        this.tableLayoutPanel2.RowCount = 1;
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
        this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 28);
        this.tableLayoutPanel2.TabIndex = 0;
        // 
        // resetButton
        // 
        this.resetButton.AutoSize = true;
        this.resetButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.resetButton.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.resetButton.Location = new System.Drawing.Point(158, 3);
        this.resetButton.Name = "resetButton";
        this.resetButton.Size = new System.Drawing.Size(39, 22);
        this.resetButton.TabIndex = 20;
        this.resetButton.Text = "__c95b5bbb10d3f64c7b249d83";
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
        // 
        // idLabel
        // 
        this.idLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.idLabel.AutoSize = true;
        this.idLabel.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.idLabel.Location = new System.Drawing.Point(57, 8);
        this.idLabel.Name = "idLabel";
        this.idLabel.Size = new System.Drawing.Size(95, 12);
        this.idLabel.TabIndex = 21;
        this.idLabel.Text = "__a2213e6941ec501b34ff176a";
        // 
        // incrementCheckBox
        // 
        this.incrementCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.incrementCheckBox.AutoSize = true;
        this.incrementCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F);
        this.incrementCheckBox.Location = new System.Drawing.Point(3, 6);
        this.incrementCheckBox.Name = "incrementCheckBox";
        this.incrementCheckBox.Size = new System.Drawing.Size(48, 16);
        this.incrementCheckBox.TabIndex = 22;
        this.incrementCheckBox.Text = "__ff22abfd735c2b48ba40c69d";
        this.incrementCheckBox.UseVisualStyleBackColor = true;
        this.incrementCheckBox.CheckedChanged += new System.EventHandler(this.IncrementCheckBox_CheckedChanged);
        // 
        // okButton
        // 
        this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.okButton.Location = new System.Drawing.Point(302, 72);
        this.okButton.Name = "okButton";
        this.okButton.Size = new System.Drawing.Size(75, 23);
        this.okButton.TabIndex = 1;
        this.okButton.Text = "__eaf1bf6f13ef1ff59f28fe80";
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(408, 72);
        this.cancelButton.Name = "cancelButton";
        this.cancelButton.Size = new System.Drawing.Size(75, 23);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = "__ce3928e975979a9392449cf3";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // LoginForm
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSize = true;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(519, 155);
        this.Controls.Add(this.tableLayoutPanel1);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "LoginForm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "PhoneBook";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
        this.Load += new System.EventHandler(this.LoginForm_Load);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.incrementGroupBox.ResumeLayout(false);
        this.incrementGroupBox.PerformLayout();
        this.tableLayoutPanel2.ResumeLayout(false);
        this.tableLayoutPanel2.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
