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
				return (decimal)this[ControlNames.GetString(1615110817)];
			}
			set
			{
				this[ControlNames.GetString(1615110817)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("en-US")]
		public string Language
		{
			get
			{
				return (string)this[ControlNames.GetString(1615110743)];
			}
			set
			{
				this[ControlNames.GetString(1615110743)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		[DebuggerNonUserCode]
		public int LastModel
		{
			get
			{
				return (int)this[ControlNames.GetString(1615110724)];
			}
			set
			{
				this[ControlNames.GetString(1615110724)] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		[UserScopedSetting]
		public int LastRange
		{
			get
			{
				return (int)this[ControlNames.GetString(1615110772)];
			}
			set
			{
				this[ControlNames.GetString(1615110772)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string DataPath
		{
			get
			{
				return (string)this[ControlNames.GetString(1615110756)];
			}
			set
			{
				this[ControlNames.GetString(1615110756)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("0")]
		[DebuggerNonUserCode]
		public int LocaleEncoding
		{
			get
			{
				return (int)this[ControlNames.GetString(1615110677)];
			}
			set
			{
				this[ControlNames.GetString(1615110677)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool IDIncrement
		{
			get
			{
				return (bool)this[ControlNames.GetString(1615110712)];
			}
			set
			{
				this[ControlNames.GetString(1615110712)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public ArrayList CTCS
		{
			get
			{
				return (ArrayList)this[ControlNames.GetString(1615110698)];
			}
			set
			{
				this[ControlNames.GetString(1615110698)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public ArrayList DCS
		{
			get
			{
				return (ArrayList)this[ControlNames.GetString(1615110695)];
			}
			set
			{
				this[ControlNames.GetString(1615110695)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		public ArrayList IDCS
		{
			get
			{
				return (ArrayList)this[ControlNames.GetString(1615111121)];
			}
			set
			{
				this[ControlNames.GetString(1615111121)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		public Font CurFont
		{
			get
			{
				return (Font)this[ControlNames.GetString(1615111114)];
			}
			set
			{
				this[ControlNames.GetString(1615111114)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		public string PortName
		{
			get
			{
				return (string)this[ControlNames.GetString(1615111160)];
			}
			set
			{
				this[ControlNames.GetString(1615111160)] = value;
			}
		}

		[DefaultSettingValue("115200")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public int BaudRate
		{
			get
			{
				return (int)this[ControlNames.GetString(1615111145)];
			}
			set
			{
				this[ControlNames.GetString(1615111145)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("None")]
		public Parity Parity
		{
			get
			{
				return (Parity)this[ControlNames.GetString(1615111142)];
			}
			set
			{
				this[ControlNames.GetString(1615111142)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("8")]
		public int DataBits
		{
			get
			{
				return (int)this[ControlNames.GetString(1615111061)];
			}
			set
			{
				this[ControlNames.GetString(1615111061)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("One")]
		public StopBits StopBits
		{
			get
			{
				return (StopBits)this[ControlNames.GetString(1615111042)];
			}
			set
			{
				this[ControlNames.GetString(1615111042)] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("1000")]
		[DebuggerNonUserCode]
		public int Timeout
		{
			get
			{
				return (int)this[ControlNames.GetString(1615111091)];
			}
			set
			{
				this[ControlNames.GetString(1615111091)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string FontLibFile
		{
			get
			{
				return (string)this[ControlNames.GetString(1615111073)];
			}
			set
			{
				this[ControlNames.GetString(1615111073)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string FrequencyFile
		{
			get
			{
				return (string)this[ControlNames.GetString(1615110995)];
			}
			set
			{
				this[ControlNames.GetString(1615110995)] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("0")]
		public int BatchLastModel
		{
			get
			{
				return (int)this[ControlNames.GetString(1615110983)];
			}
			set
			{
				this[ControlNames.GetString(1615110983)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool Compatible
		{
			get
			{
				return (bool)this[ControlNames.GetString(1615111018)];
			}
			set
			{
				this[ControlNames.GetString(1615111018)] = value;
			}
		}

		[DefaultSettingValue("300")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public int HandTimeout
		{
			get
			{
				return (int)this[ControlNames.GetString(1615110941)];
			}
			set
			{
				this[ControlNames.GetString(1615110941)] = value;
			}
		}

		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
	}
}
