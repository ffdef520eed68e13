/*
 * Holds call-policy checks as virtual methods that subclasses can override. With these defaults,
 * IsAnyCallOpen is true through the group flag, and CanCall consults IsReady only when IsCheckFree
 * returns false. Both list methods build a fresh list on each call, and the full list adds three
 * target types after the basic three.
 */
using System.Collections.Generic;
using JALBETIX.DP104.BaseClass.Datas;

public class CallPolicy
{
    public virtual bool IsAnyCallOpen()
    {
        // The non-short-circuit | calls both overridable checks even when the first is already
        // true.
        return IsAllCallOpen() | IsGroupOpen();
    }

    public virtual bool IsAllCallOpen()
    { return false; }

    public virtual bool IsGroupOpen()
    { return true; }

    public virtual bool IsPolicyEnabled()
    { return true; }

    /// <summary>
    /// 通呼检查
    /// </summary>
    /// <returns>true:可通呼不需要检查</returns>
    public bool CanCall()
    {
        /// 需要检查标识？
        if (!IsCheckFree())
        {
            return IsReady();
        }
        return true;
    }

    public virtual bool IsCheckFree()
    { return true; }

    public virtual bool IsReady()
    { return true; }

    /// <summary>
    /// 目标类型
    /// </summary>
    /// <returns>一般台：全呼、个呼、组呼</returns>
    public virtual List<CallTypes> GetBasicCallTypes()
    {
        List<CallTypes> types = new List<CallTypes>();
        types.Add(CallTypes.Private);
        types.Add(CallTypes.Group);
        types.Add(CallTypes.All);
        return types;
    }
    /// <summary>
    /// 目标类型
    /// </summary>
    /// <returns>全中继台：全呼、个呼、组呼、调度台呼、PC呼、遥毙复活呼</returns>
    public virtual List<CallTypes> GetAllCallTypes()
    {
        List<CallTypes> types = new List<CallTypes>();
        types.Add(CallTypes.Private);
        types.Add(CallTypes.Group);
        types.Add(CallTypes.All);
        types.Add(CallTypes.Dispatch);
        types.Add(CallTypes.PC);
        types.Add(CallTypes.Repeater);
        return types;
    }
}
