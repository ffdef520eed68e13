/*
 * Keeps a fixed set of LabelControl slots addressed by position, a position key that compares by
 * index alone, and a factory that picks the editor object for a ProductModel. SlotCollection
 * builds every slot up front, so GetSlot and GetActiveSlots hand out the same shared instances.
 * HandlerFactory.Create tests the product against catalog models by reference in a fixed order.
 * For children of the root or group model, it also installs a fresh DeviceConfig on the new
 * editor's target.
 */
using System.Collections.Generic;

/// <summary>
/// 数据源分析处理器对象
/// </summary>
public sealed class SlotCollection
{
    /// <summary>
    /// 用于分析处理的源数据
    /// </summary>
    private int primaryCount;

    /// <summary>
    /// 当前对象可处理的数据类型
    /// </summary>
    private int secondaryCount;

    /// <summary>
    /// 关键数据
    /// </summary>
    private LabelControl[] slots;

    /// <summary>
    /// 构造分析对象
    /// </summary>
    /// <param name="length"> 源数据类型的长度 </param>
    public SlotCollection(int length, int slotLength)
    {
        primaryCount = length;
        // slotLength is only stored here and read back by GetSecondaryCount; it does not size the
        // slot array.
        secondaryCount = slotLength;
        // Every position gets its slot up front, so indexes 0 to length-1 never hold null; a
        // negative length makes this allocation throw.
        slots = new LabelControl[length];
        for (int i = 0; i < length; ++i)
        {
            slots[i] = new LabelControl(i);
        }
    }

    /// <summary>
    /// 获取“可分析的源数据”的参考长度
    /// </summary>
    public int GetPrimaryCount()
    {
        return primaryCount;
    }

    /// <summary>
    /// 获取“可分析的源数据”的长度
    /// </summary>
    public int GetSecondaryCount()
    {
        return secondaryCount;
    }

    /// <summary>
    /// 获取已使用的关键数据
    /// </summary>
    public List<LabelControl> GetActiveSlots()
    {
        // A new list is built on each call, so callers may change it freely, but the slots inside
        // are the shared instances.
        List<LabelControl> result = new List<LabelControl>();
        foreach (LabelControl slot in slots)
        {
            // Only slots reporting a positive used length count as active; with length 3 and only
            // slot 1 used, the result holds just slot 1, in array order.
            if (slot.GetUsedLength() > 0)
            {
                result.Add(slot);
            }
        }
        return result;
    }

    /// <summary>
    /// 获取指定逻辑地址的关键数据
    /// </summary>
    /// <param name="sn"> 逻辑地址 </param>
    /// <returns> 关键数据引用 </returns>
    public LabelControl GetSlot(int sn) 
    {
        if (sn >= 0 && sn < primaryCount) return slots[sn];
        // Addresses outside 0 to primaryCount-1, such as -1 or primaryCount itself, give null
        // rather than throwing.
        return null;
    }
}

/// <summary>
/// 描述“可分析的源数据”的单元块信息
/// </summary>
sealed class PositionKey
{
    /// <summary>
    /// 参考值
    /// </summary>
    private readonly SlotOwner owner;
    /// <summary>
    /// 起始点数据为 0
    /// </summary>
    private int index;

    /// <summary>
    /// 使用参考字符和偏移量描述单元块信息
    /// </summary>
    public PositionKey(int index, SlotOwner owner)
    {
        this.index = index;
        this.owner = owner;
    }

    /// <summary>
    /// 获取参考数据实例
    /// </summary>
    public SlotOwner GetOwner()
    {
        return owner;
    }

    /// <summary>
    /// 获取偏移量位置
    /// </summary>
    public int GetIndex()
    {
        return index;
    }

    /// <summary>
    /// 设置 0 值的位置
    /// </summary>
    public void SetIndex(int index)
    {
        this.index = index;
    }

    /// <summary>
    /// 判断输入对象是否与自身相等，如果输入对象的偏移量相等则认为是相等的
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is PositionKey)
        {
            // Only the index is compared, so keys with different owners but the same index are
            // equal.
            return SameIndexAs((PositionKey)obj);
        }
        return false;
    }

    /// <summary>
    /// 判断输入对象是否与自身相等，如果输入对象的偏移量相等则认为是相等的
    /// </summary>
    public bool SameIndexAs(PositionKey other)
    {
        return this.index == other.index;
    }
    public static bool operator ==(PositionKey a, PositionKey b)
    {
        // Handles two nulls and the same instance; without it, a null left operand would reach
        // SameIndexAs and throw.
        if (ReferenceEquals(a, b)) return true;
        if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return false;
        return a.SameIndexAs(b);
    }
    public static bool operator !=(PositionKey a, PositionKey b)
    {
        return !(a == b);
    }

    /// <summary>
    /// 获取对象的哈希码
    /// </summary>
    public override int GetHashCode()
    {
        // Hashing the index alone keeps this consistent with Equals; calling SetIndex on a key
        // already stored in a hashed collection leaves it under its old hash.
        return index.GetHashCode();
    }
    /// <summary>
    /// 转换成对应的描述文本
    /// </summary>
    public override string ToString()
    {
        return index.ToString();
    }
}

/// <summary>
/// 代表常用的数据包处理方法
/// </summary>
abstract partial class HandlerFactory
{
    /// <summary>
    /// 使用指定的对象初始化
    /// </summary> 
    public abstract void SetTarget(ConfigTarget target);

    /// <summary>
    /// 根据指定的产品对象创建最相适应的数据包对象
    /// </summary>
    /// <param name="product"> 产品对象 </param>
    /// <param name="channel"> 频道对象 </param>
    /// <param name="loadDefaults"> 是否加载默认条目 </param>
    /// <param name="functionCode"> 用户选项 </param>
    /// <returns> 具体的数据包对象实现 </returns>
    internal static HandlerFactory Create(ProductModel product, AddressPair channel, bool loadDefaults, FunctionCode functionCode)
    {
        // A missing product or channel yields null before any catalog lookup.
        if (product == null || channel == null)
            return null;

        HandlerFactory result;
        // The first matching branch wins, so a product whose Parent is the root or group model is
        // handled there even if it is also tested by identity further down.
        if (product == ModelCatalog.GetPrimaryModel())
        {
            result = new MonitorEditor(channel, loadDefaults);
        }
        else if (product == ModelCatalog.GetRootModel())
        {
            result = new DeviceEditor(product, channel, loadDefaults, null, null, null, null);
        }
        else if (product == ModelCatalog.GetOptionModel())
        {
            // This is the only branch that passes functionCode; every other product ignores it.
            result = new DeviceEditor(product, channel, loadDefaults, null, new DeviceEditor.AlternateFeatureSet(), functionCode, new DeviceEditor.EditorFeatureB());
        }
        else if (product.Parent == ModelCatalog.GetRootModel())
        {
            if (product == ModelCatalog.GetGroupModel())
            {
                result = new DeviceEditor(product, channel, loadDefaults, new DeviceEditor.DefaultSizes(), null, null, null);
            }
            else
            {
                result = new DeviceEditor(product, channel, loadDefaults, null, null, null, null);
            }
            result.GetTarget().GetDeviceConfig().SetProductName(product.ProductName);
            // A new DeviceConfig built from the product replaces the target's config, and the
            // channel is then set on that new config.
            result.GetTarget().SetConfig(new DeviceConfig(product));
            result.GetTarget().GetDeviceConfig().SetChannel(channel);
        }
        else if (product.Parent == ModelCatalog.GetGroupModel())
        {
            if (product == ModelCatalog.GetAddModel())
            {
                // Every child of the group model gets DefaultSizes; the add model also gets
                // VariantFeatureSet.
                result = new DeviceEditor(product, channel, loadDefaults, new DeviceEditor.DefaultSizes(), new DeviceEditor.VariantFeatureSet(), null, null);
            }
            else
            {
                result = new DeviceEditor(product, channel, loadDefaults, new DeviceEditor.DefaultSizes(), null, null, null);
            }
            result.GetTarget().GetDeviceConfig().SetProductName(product.ProductName);
            result.GetTarget().SetConfig(new DeviceConfig(product));
            result.GetTarget().GetDeviceConfig().SetChannel(channel);
        }
        else if (product == ModelCatalog.GetSecondaryModel())
        {
            result = new ConfigEditor(channel, loadDefaults);
        }
        else if (product == ModelCatalog.GetModelWithOptionA())
        {
            result = new AlarmEditor(channel, loadDefaults);
        }
        else if (product == ModelCatalog.GetModelWithOptionB())
        {
            result = new ChannelEditor(channel, loadDefaults);
        }
        else
        {
            // Unrecognised products return null, so callers must handle a missing editor.
            result = null;
        }
        return result;
    }

    public virtual bool RequiresConfirmation()
    {
        return false;
    }

    /// <summary>
    /// 初始化控件方法，返回“确定”表示成功，“取消”和“放弃”都是失败
    /// </summary>
    public virtual System.Windows.Forms.DialogResult ShowDialog(
        System.Windows.Forms.IWin32Window owner)
    {
        // The default reports Cancel, which counts as failure, so a subclass without its own
        // dialog never succeeds.
        return System.Windows.Forms.DialogResult.Cancel;
    }
}
