using System;

/// <summary>
/// 表示一个可引用的字段类型
/// </summary>
sealed class ObjectHolder : ValueBase
{
    /// <summary>
    /// 保存的值
    /// </summary>
    private object heldValue;
                  
    /// <summary>
    /// 以字段类型创建实例
    /// </summary>
    public ObjectHolder(object value)
    {
        // Only value types or null are accepted, so the held value is boxed and never a shared
        // reference object.
        if (value != null && !(value is ValueType)) 
            throw new ArgumentException();
        heldValue = value;
    }

    /// <summary>
    /// 获取指定的字段对象
    /// </summary>
    public object GetValue()
    {
        return heldValue;
    }

    /// <summary>
    /// 设置指定的字段对象
    /// </summary>
    public void SetHeldValue(object value)
    {
        if (value != null && !(value is ValueType))
            throw new ArgumentException();
        heldValue = value;
    }

    /// <summary>
    /// 获取主结构值
    /// </summary>
    public override object Content()
    {
        return GetValue();
    }

    /// <summary>
    /// 设置主结构值
    /// </summary>
    public override void SetValue(object value)
    {
        SetHeldValue(value);
    }

    /// <summary>
    /// 获取数据对象即数据对象所属的类型
    /// </summary>
    public override ValueKind GetKind()
    {
        return ValueKind.UserParam2;
    }

    /// <summary>
    /// 从参数对象引用复制值到当前对象引
    /// </summary>
    public override ValueBase Merge(ValueBase obj)
    {
        // The tag is taken from obj before the value, even when the value copy later throws.
        SetTag(obj.GetTag());
        switch (obj.GetKind())
        {
            case ValueKind.UserParam2:
                // With no current value there is no type to match against, so the incoming value
                // is taken as is.
                if (GetValue() != null)
                {
                    object value = ((ObjectHolder)obj).GetValue();
                    Type type = GetValue().GetType();

                    /* 如果值类型允许就只替换字段值 */
                    if (value != null && !type.IsPrimitive && !type.IsEnum
                        && type.IsAssignableFrom(value.GetType()))
                    {
                        System.Reflection.FieldInfo[] fields = 
                            type.GetFields(System.Reflection.BindingFlags.Instance
                                | System.Reflection.BindingFlags.Public
                                | System.Reflection.BindingFlags.NonPublic
                                | System.Reflection.BindingFlags.FlattenHierarchy
                                | System.Reflection.BindingFlags.GetField
                                | System.Reflection.BindingFlags.SetField);
                        foreach (var field in fields)
                        {
                            // Copies every instance field into the existing boxed value, so other
                            // holders sharing this box see the new contents.
                            field.SetValue(GetValue(), field.GetValue(value));
                        }
                    }
                    else /* 否则显式替换 */
                    {
                        SetHeldValue(value);
                    }
                }
                else
                {
                    SetHeldValue(((ObjectHolder)obj).GetValue());
                }
                break;
            case ValueKind.UserKey:
                SetHeldValue(((IValueHolder)obj).GetValue());
                break;
            default:
                // Any other kind is merged through its Content value, which must be a value type
                // or null or SetHeldValue throws.
                SetHeldValue(obj.Content());
                break;
        }
        return this;
    }

    /// <summary>
    /// 复制当前对象的副本实例
    /// </summary>
    public override ValueBase Clone()
    {
        // The clone holds its own box, so the field copy in Merge on one is not seen by the other.
        ObjectHolder dup = new ObjectHolder(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(heldValue));
        dup.SetTag(GetTag());
        return dup;
    }
}
