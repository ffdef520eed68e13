/// <summary>
/// Plain holder for a machine id, the PSign values and FPGA parameters. The setters store the
/// arrays as given.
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
}
