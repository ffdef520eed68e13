/// <summary>
/// Device connection contract: open, connect, send and receive data, each reporting success as
/// bool.
/// </summary>
public interface IDeviceLink
{
	bool Open();

	bool Close();

	bool Receive(out byte[] data, int length, bool waitAll);

	bool Send(byte[] data);

	bool SendText(string text);

	bool Connect();

	void ClearBuffer();
}
