/*
 * Runs DeviceLink against a radio reached over a pseudo-terminal. RadioStandIn starts the other
 * side for a model code, channel pair and password, and points the port setting at it. Enter opens
 * the port, sets the timeouts and the key, then sends one mode's enter frame. Write checks the
 * radio's header before uploading, and Read builds a new configuration from that header before
 * reading into it. Links are closed after use, mostly in finally blocks, and a failed Enter closes
 * its own. One test uses StatusByteLink instead of the radio.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Reading and writing a radio behind the licence check: each test calls DeviceLink's steps in the
/// order LoginForm's worker does, through ExtendedSerialPort on a pseudo-terminal whose other end
/// is the radio stand-in (stubs/start-radio.sh). The test process must run with
/// LD_PRELOAD=stubs/ptyshim.so, and stubs/start-radio.sh --build must have built the shim first.
/// </summary>
public class RadioLinkTests
{
    private const string Password = "1A2B3C";

    [Fact]
    public void WrittenConfiguration_ReadsBackIntoNewConfiguration()
    {
        ProductModel model = ModelCatalog.GetRootModel();
        AddressPair pair = model.GetChannels()[0];
        HandlerFactory written = HandlerFactory.Create(model, pair, true, null);
        DeviceSettings settings = written.GetConfig().GetDeviceSettings();
        settings.DeviceName = "Written";
        settings.SetRadioId(4321);
        settings.SetPassword(Password);
        ChannelBlock zone = new ChannelBlock { BlockId = 1, Enabled = true, Name = "Zone written" };
        zone.Entries.Add(new ChannelEntry { Id = 1, Index = 1, RxFrequency = 438.5m, Name = "Channel written" });
        written.GetConfig().GetPointSink().AddBlock(zone, true);

        using (new RadioStandIn(model.ModelCode, pair, Password))
        {
            // Write and Read talk to the same radio process, and Read builds a new factory, so
            // every value found can only have come from the upload.
            Assert.True(Write(written, Password));
            HandlerFactory read = Read(Password);

            DeviceSettings readSettings = read.GetConfig().GetDeviceSettings();
            Assert.Equal("Written", readSettings.GetName());
            Assert.Equal(4321, readSettings.GetRadioId());
            ChannelBlock readZone = read.GetConfig().GetPointSink().FindBlock(1);
            Assert.Equal("Zone written", readZone.GetName());
            Assert.Equal(438.5m, readZone.GetChannels().Find(1).GetRxFrequency());
            Assert.Equal("Channel written", readZone.GetChannels().Find(1).GetName());
        }
    }

    [Fact]
    public void RadioOfNoCatalogueModel_IsRefused()
    {
        using (new RadioStandIn("ZZZZZZZZ", ModelCatalog.GetRootModel().GetChannels()[0], Password))
        {
            IDeviceLink link = Enter(Password, false);
            try
            {
                // An 8-character code the catalogue does not know makes ReadDeviceConfig return
                // null instead of a configuration.
                Assert.Null(DeviceLink.ReadDeviceConfig(link, false));
            }
            finally
            {
                link.Close();
            }
        }
    }

    /// <summary>
    /// The option character in the radio's header against the option of the open configuration,
    /// as the alias download compares them.
    /// </summary>
    [Theory]
    [InlineData('3', '3', true, 0)]
    [InlineData('1', '0', false, 1883)]
    [InlineData('3', '1', false, 1884)]
    [InlineData('0', '1', false, -1)]
    public void CompareFunctionCodes_OfRadioOption(char configOption, char radioOption, bool compatible, int missing)
    {
        // The first character is the open configuration's option and the second is the radio's. In
        // row two the configuration needs bit 0, which '0' lacks, so text 1883 is named. In row
        // three '1' lacks bit 1, so 1884 is named. In the last row the radio has a bit the
        // configuration lacks; this is refused with a message that is not checked.
        ProductModel model = ModelCatalog.GetOptionModel();
        AddressPair pair = model.GetChannels()[0];
        HandlerFactory open = HandlerFactory.Create(model, pair, true, ModelCatalog.GetOptionByCode(configOption.ToString()));
        // The radio's code is the model code with its option character replaced, still the same
        // family, as the assert after the read checks.
        string radioCode = model.ModelCode.Substring(0, model.ModelCode.Length - 1) + radioOption;

        using (new RadioStandIn(radioCode, pair, Password))
        {
            IDeviceLink link = Enter(Password, false);
            try
            {
                DeviceConfig config = DeviceLink.ReadDeviceConfig(link, false);
                Assert.True(ModelCatalog.AreSameFamily(model.ModelCode, config.GetModel().ModelCode));
                Assert.Equal(pair, config.GetSerial());

                string error;
                bool result = DeviceLink.CompareFunctionCodes(open.GetTarget().GetDeviceConfig().GetFunctionCode(), config.GetFunctionCode(), out error);

                Assert.Equal(compatible, result);
                if (missing > 0)
                {
                    // The message is text 5694 with the missing function's text filled into its
                    // placeholder.
                    Assert.Equal(string.Format(TextResources.Get(5694), TextResources.Get(missing)), error);
                }
                else
                {
                    Assert.Equal(compatible, error.Length == 0);
                }
            }
            finally
            {
                link.Close();
            }
        }
    }

    [Fact]
    public void WrongPassword_FailsTheTransfer()
    {
        ProductModel model = ModelCatalog.GetRootModel();
        using (new RadioStandIn(model.ModelCode, model.GetChannels()[0], Password))
        {
            // A wrong password gets no acknowledgement, so Enter returns null after closing the
            // port, and the radio still accepts the right password on a new attempt.
            Assert.Null(Enter("FFFF", true));
            IDeviceLink link = Enter(Password, true);
            Assert.NotNull(link);
            link.Close();
        }
    }

    [Fact]
    public void InfiniteReadTimeout_WaitsForTheRadiosAnswer()
    {
        ProductModel model = ModelCatalog.GetRootModel();
        using (new RadioStandIn(model.ModelCode, model.GetChannels()[0], Password))
        {
            IDeviceLink link;
            Assert.True(DeviceLink.OpenPort(out link, false));
            // ConfigureTimeouts is skipped here; the read timeout is set to -1, SerialPort's
            // infinite value, and the enter step must still succeed with it.
            try
            {
                ((SerialPort)link).ReadTimeout = SerialPort.InfiniteTimeout;
                // The key is set on DeviceLink itself, not on the link, and must come before the
                // enter frame.
                DeviceLink.SetAesKey(Password);
                Assert.True(DeviceLink.EnterReadWriteMode(link));
            }
            finally
            {
                link.Close();
            }
        }
    }

    [Fact]
    public void ReadDeviceId_AnsweredWithOneStatusByte_Fails()
    {
        DeviceLink.SetAesKey(Password);
        string deviceId;
        // One Ack byte is too short for an id: ReadDeviceId fails and leaves the id as an empty
        // string, not null.
        Assert.False(DeviceLink.ReadDeviceId(new StatusByteLink(), out deviceId, true));
        Assert.Equal(string.Empty, deviceId);
    }

    /// <summary>A link on which every send succeeds and every read answers one Ack byte.</summary>
    private sealed class StatusByteLink : IDeviceLink
    {
        public bool Open() => true;
        public bool Close() => true;
        public bool Receive(out byte[] data, int length, bool waitAll)
        {
            data = new[] { ProtocolCodes.Ack() };
            return true;
        }
        public bool Send(byte[] data) => true;
        public bool SendText(string text) => true;
        public bool Connect() => true;
        public void ClearBuffer() { }
    }

    /// <summary>
    /// OpenPort, ConfigureTimeouts, SetAesKey and the enter frame of the personality (query) or
    /// alias (reset) mode; null, with the port closed, when the radio does not acknowledge.
    /// </summary>
    private static IDeviceLink Enter(string password, bool personality)
    {
        IDeviceLink link;
        Assert.True(DeviceLink.OpenPort(out link, false));
        DeviceLink.ConfigureTimeouts(link);
        DeviceLink.SetAesKey(password);
        if (personality ? DeviceLink.EnterReadWriteMode(link) : DeviceLink.EnterProgrammingMode(link))
        {
            return link;
        }
        link.Close();
        return null;
    }

    /// <summary>The alias download: the radio's header is checked, then the configuration uploaded.</summary>
    private static bool Write(HandlerFactory factory, string password)
    {
        IDeviceLink link = Enter(password, false);
        Assert.NotNull(link);
        try
        {
            DeviceConfig config = DeviceLink.ReadDeviceConfig(link, false);
            DeviceConfig open = factory.GetTarget().GetDeviceConfig();
            // The upload goes ahead only for a known model of the open configuration's family and
            // for the same channel pair; a mismatch fails the test before anything is sent.
            Assert.True(ModelCatalog.ContainsModelCode(config.GetModel().ModelCode));
            Assert.True(ModelCatalog.AreSameFamily(open.GetModel().ModelCode, config.GetModel().ModelCode));
            Assert.True(open.GetSerial().Equals(config.GetSerial()));
            return DeviceLink.UploadConfiguration(null, factory, config, link, false, true);
        }
        finally
        {
            link.Close();
        }
    }

    /// <summary>The personality download: a new configuration of the radio's model, filled from the radio.</summary>
    private static HandlerFactory Read(string password)
    {
        IDeviceLink link = Enter(password, true);
        Assert.NotNull(link);
        try
        {
            DeviceConfig config = DeviceLink.ReadDeviceConfig(link, false);
            Assert.True(ModelCatalog.ContainsModelCode(config.GetModel().ModelCode));
            ProductModel model = ModelCatalog.FindModelByCode(config.GetModel().ModelCode, false);
            // The header's channel pair must be one the model lists before a configuration is
            // created for it.
            Assert.True(model.HasChannel(config.GetSerial().GetFirst(), config.GetSerial().GetSecond()));
            HandlerFactory factory = HandlerFactory.Create(model, config.GetSerial(), true, config.GetFunctionCode());
            ConfigTarget target = factory.GetTarget().CreateTarget(model, config.GetSerial(), config.GetFunctionCode());
            // The new target takes the password, the header's version and the device id before
            // ReadConfiguration fills it; ReadDeviceId runs first on the same open link.
            target.GetDeviceSettings().SetPassword(password);
            target.GetDeviceConfig().Version = config.GetVersion();
            string deviceId;
            Assert.True(DeviceLink.ReadDeviceId(link, out deviceId, true));
            target.GetDeviceConfig().Update(deviceId);
            // Wrapped because the call would otherwise wait on its modal message box until it is
            // dismissed.
            Assert.True(ClosingMessageBoxes(() => DeviceLink.ReadConfiguration(null, factory, target, link)));
            return factory;
        }
        finally
        {
            link.Close();
        }
    }

    /// <summary>Runs the step and closes every message box it shows (ReadConfiguration always shows one).</summary>
    private static bool ClosingMessageBoxes(Func<bool> step)
    {
        // A Windows Forms timer ticks on this thread, so it fires only while step runs a message
        // loop, as a modal dialog does.
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // ToArray copies the list first, since closing a form removes it from OpenForms
                // during the loop; only modal forms of this thread are closed.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired).ToArray())
                {
                    form.Close();
                }
            };
            timer.Start();
            return step();
        }
    }

    /// <summary>
    /// socat and the radio stand-in, started by stubs/start-radio.sh with the pseudo-terminal's
    /// other end set as the PortName; both are stopped on Dispose.
    /// </summary>
    private sealed class RadioStandIn : IDisposable
    {
        private readonly string[] pids;
        private readonly string folder;

        public RadioStandIn(string modelCode, AddressPair pair, string password)
        {
            // Reads this process's memory map, so the shim must already be among the loaded
            // libraries.
            Assert.True(File.ReadAllText("/proc/self/maps").Contains("ptyshim.so"), "the test process needs LD_PRELOAD=<repository>/stubs/ptyshim.so");
            string script = FindScript();
            // Each argument is wrapped in single quotes for bash; the pair is written as four
            // upper-case hex digits, so 10 becomes 000A.
            ProcessStartInfo start = new ProcessStartInfo("bash")
            {
                Arguments = string.Join(" ", new[] { script, modelCode, pair.GetFirst().ToString("X4"), pair.GetSecond().ToString("X4"), "1.2.3.4", password }.Select(a => "'" + a + "'")),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start))
            {
                // The script prints the port path on its first line and the process ids, separated
                // by spaces, on its second.
                string port = process.StandardOutput.ReadLine();
                string line = process.StandardOutput.ReadLine();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0 && line != null, "stubs/start-radio.sh failed");
                pids = line.Split(' ');
                folder = Path.GetDirectoryName(port);
                // A global setting: it stays pointed at this port after Dispose until the next
                // RadioStandIn sets it.
                JALBETIX.DP104.Properties.Settings.Default.PortName = port;
            }
        }

        public void Dispose()
        {
            foreach (string pid in pids)
            {
                try
                {
                    // GetProcessById throws ArgumentException when no process has that id, for
                    // example one that has already exited, and that case is ignored.
                    Process.GetProcessById(int.Parse(pid)).Kill();
                }
                catch (ArgumentException)
                {
                }
            }
            Directory.Delete(folder, true);
        }

        private static string FindScript()
        {
            // Walks up from the test binaries' folder towards the file system root and takes the
            // first stubs/start-radio.sh found.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string script = Path.Combine(dir.FullName, "stubs", "start-radio.sh");
                if (File.Exists(script))
                {
                    return script;
                }
            }
            throw new FileNotFoundException("stubs/start-radio.sh");
        }
    }
}
