/// <summary>
/// Numbers the 25 configuration areas from 1 to 25 with no gaps. Zero names no member, so a default
/// ConfigSection value matches no section.
/// </summary>
internal enum ConfigSection
{
	DeviceInfo = 1,
	IdentityInfo = 2,
	Password = 3,
	GeneralSettings = 4,
	ButtonSettings = 5,
	ShortMessage = 6,
	RemoteControl = 7,
	OptionSettings = 8,
	MenuSettings = 9,
	GPSSettings = 10,
	SignalingSystem = 11,
	MDC = 12,
	DigitalRedAlert = 13,
	AnalogAddress = 14,
	DigitalAddress = 15,
	RxGroup = 16,
	Zone = 17,
	Channel = 18,
	ScanSettings = 19,
	Scan = 20,
	Network = 21,
	VocoderKey = 22,
	DeviceCapability = 23,
	Language = 24,
	FontPack = 25
}
