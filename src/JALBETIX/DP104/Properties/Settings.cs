using System.Collections;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;

namespace JALBETIX.DP104.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		[DefaultSettingValue("0")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public decimal FrequencyOffset
		{
			get
			{
				return (decimal)this[nameof(FrequencyOffset)];
			}
			set
			{
				this[nameof(FrequencyOffset)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("en-US")]
		public string Language
		{
			get
			{
				return (string)this[nameof(Language)];
			}
			set
			{
				this[nameof(Language)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		[DebuggerNonUserCode]
		public int LastModel
		{
			get
			{
				return (int)this[nameof(LastModel)];
			}
			set
			{
				this[nameof(LastModel)] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		[UserScopedSetting]
		public int LastRange
		{
			get
			{
				return (int)this[nameof(LastRange)];
			}
			set
			{
				this[nameof(LastRange)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string DataPath
		{
			get
			{
				return (string)this[nameof(DataPath)];
			}
			set
			{
				this[nameof(DataPath)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		[DebuggerNonUserCode]
		public int LocaleEncoding
		{
			get
			{
				return (int)this[nameof(LocaleEncoding)];
			}
			set
			{
				this[nameof(LocaleEncoding)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool IDIncrement
		{
			get
			{
				return (bool)this[nameof(IDIncrement)];
			}
			set
			{
				this[nameof(IDIncrement)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public ArrayList CTCS
		{
			get
			{
				return (ArrayList)this[nameof(CTCS)];
			}
			set
			{
				this[nameof(CTCS)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public ArrayList DCS
		{
			get
			{
				return (ArrayList)this[nameof(DCS)];
			}
			set
			{
				this[nameof(DCS)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		public ArrayList IDCS
		{
			get
			{
				return (ArrayList)this[nameof(IDCS)];
			}
			set
			{
				this[nameof(IDCS)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public Font CurFont
		{
			get
			{
				return (Font)this[nameof(CurFont)];
			}
			set
			{
				this[nameof(CurFont)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		public string PortName
		{
			get
			{
				return (string)this[nameof(PortName)];
			}
			set
			{
				this[nameof(PortName)] = value;
			}
		}

		[DefaultSettingValue("115200")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public int BaudRate
		{
			get
			{
				return (int)this[nameof(BaudRate)];
			}
			set
			{
				this[nameof(BaudRate)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("None")]
		public Parity Parity
		{
			get
			{
				return (Parity)this[nameof(Parity)];
			}
			set
			{
				this[nameof(Parity)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("8")]
		public int DataBits
		{
			get
			{
				return (int)this[nameof(DataBits)];
			}
			set
			{
				this[nameof(DataBits)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("One")]
		public StopBits StopBits
		{
			get
			{
				return (StopBits)this[nameof(StopBits)];
			}
			set
			{
				this[nameof(StopBits)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("1000")]
		[DebuggerNonUserCode]
		public int Timeout
		{
			get
			{
				return (int)this[nameof(Timeout)];
			}
			set
			{
				this[nameof(Timeout)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string FontLibFile
		{
			get
			{
				return (string)this[nameof(FontLibFile)];
			}
			set
			{
				this[nameof(FontLibFile)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string FrequencyFile
		{
			get
			{
				return (string)this[nameof(FrequencyFile)];
			}
			set
			{
				this[nameof(FrequencyFile)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int BatchLastModel
		{
			get
			{
				return (int)this[nameof(BatchLastModel)];
			}
			set
			{
				this[nameof(BatchLastModel)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool Compatible
		{
			get
			{
				return (bool)this[nameof(Compatible)];
			}
			set
			{
				this[nameof(Compatible)] = value;
			}
		}

		[DefaultSettingValue("300")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public int HandTimeout
		{
			get
			{
				return (int)this[nameof(HandTimeout)];
			}
			set
			{
				this[nameof(HandTimeout)] = value;
			}
		}

		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
	}
}
