/// <summary>
/// Stores device model settings behind plain accessors: a machine id, key and signature dimensions,
/// FPGA parameters, six button items with a default item, a timer interval and table layout pieces.
/// The constructor creates every item, so none of the six slots is null afterwards. OneTouchCalls
/// and GetItems hand out the same array, so a change made through one is seen through the other.
/// Setters keep references as given, without copying or checking.
/// </summary>
public class ModelHolder
{
	private int machineId;
	private Dimensions pSignPubKey;
	private Dimensions[] pSignUpdataKeys;
	private Dimensions pSignSn;
	private Dimensions[] pSignProSigns;
	private FPGAParam[] fpgaParams;

	public virtual int MachineId
	{
		get
		{
			return this.machineId;
		}
		set
		{
			this.machineId = value;
		}
	}
	public virtual Dimensions PSignPubKey
	{
		get
		{
			return this.pSignPubKey;
		}
		set
		{
			this.pSignPubKey = value;
		}
	}
	public virtual Dimensions[] PSignUpdataKeys
	{
		get
		{
			return this.pSignUpdataKeys;
		}
		set
		{
			this.pSignUpdataKeys = value;
		}
	}
	public virtual Dimensions PSignSn
	{
		get
		{
			return this.pSignSn;
		}
		set
		{
			this.pSignSn = value;
		}
	}
	public virtual Dimensions[] PSignProSigns
	{
		get
		{
			return this.pSignProSigns;
		}
		set
		{
			this.pSignProSigns = value;
		}
	}
	public virtual FPGAParam[] FpgaParams
	{
		get
		{
			return this.fpgaParams;
		}
		set
		{
			this.fpgaParams = value;
		}
	}

	/// <summary>
	/// Readonly fixes only the array reference; its six elements can still be replaced through
	/// GetItems or OneTouchCalls.
	/// </summary>
	private readonly HolderItem[] items = new HolderItem[6];
	/// <summary>
	/// Only two entries, which the constructor passes to items 0 and 1.
	/// </summary>
	private readonly Dimensions[] ranges = { new Dimensions(), new Dimensions() };
	private readonly Dimensions quickCallRange = new Dimensions();
	private readonly HolderItem defaultItem;
	private int interval;
	private int capacity;
	private Dimensions headerSize, footerSize;
	private Dimensions[] rowSizes, columnSizes;
	private TableCell[] cells;

	/// <summary>
	/// Button settings: six slots, each both a OneTouchCall (decoder) and a HolderItem (encoder),
	/// the first two over Ranges; the default item is over QuickCallRange.
	/// </summary>
	public ModelHolder()
	{
		// Items 0 and 1 get ranges[0] and ranges[1]; items 2 to 5 get null because ranges has only
		// two entries.
		for (int i = 0; i < items.Length; i++)
			items[i] = new HolderItem(i < ranges.Length ? ranges[i] : null);
		defaultItem = new HolderItem(quickCallRange);
	}
	internal OneTouchCall[] OneTouchCalls { get { return items; } }
	internal HolderItem[] GetItems() { return items; }
	internal HolderItem GetDefaultItem() { return defaultItem; }
	internal Dimensions[] Ranges { get { return ranges; } }
	internal Dimensions QuickCallRange { get { return quickCallRange; } }
	/// <summary>Byte 24, 250 ms a step on the wire.</summary>
	internal int QuickPhoneCheckTimerIntervalInMSecs { set { interval = value; } }
	internal int GetInterval() { return interval; }
	/// <summary>Table layout of a ChannelTable, kept as given.</summary>
	protected void SetCapacity(int value) { capacity = value; }
	protected void SetHeaderSize(Dimensions value) { headerSize = value; }
	protected Dimensions GetHeaderSize() { return headerSize; }
	protected void SetFooterSize(Dimensions value) { footerSize = value; }
	protected Dimensions GetFooterSize() { return footerSize; }
	protected void SetRowSizes(Dimensions[] value) { rowSizes = value; }
	protected Dimensions[] GetRowSizes() { return rowSizes; }
	protected void SetColumnSizes(Dimensions[] value) { columnSizes = value; }
	protected Dimensions[] GetColumnSizes() { return columnSizes; }
	protected void SetCells(TableCell[] value) { cells = value; }
	protected TableCell[] GetCells() { return cells; }
}
