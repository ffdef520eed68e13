/*
 * Builds sixteen ProductModel entries once, in the static constructor, and exposes each through
 * its own getter and through one sorted array. Each model gets its own AddressPair array from
 * AddressFactory, a protocol version, an optional parent model and constructor flags. Some models
 * also get the string ID of another model. FindModelByCode, GetOptionByCode and AreSameFamily read
 * model-code strings whose last character carries an option code. Every method reads the static
 * fields, which the runtime fills before first use.
 */
using System;
using System.Collections.Generic;
using System.Text;

public static class ModelCatalog
{
    /// <summary>
    /// Holds the same sixteen instances as the individual fields, sorted by ProductModelComparer.
    /// GetAllModels hands out this array itself, so a caller writing into it changes what every
    /// later lookup sees.
    /// </summary>
    private static ProductModel[] allModels;

    private static ProductModel primaryModel;

    private static ProductModel rootModel;

    private static ProductModel secondaryModel;

    private static ProductModel tertiaryModel;

    private static ProductModel quaternaryModel;

    private static ProductModel modelWithOptionA;

    private static ProductModel modelWithOptionB;

    private static ProductModel groupModel;

    private static ProductModel detailModel;

    private static ProductModel extraModel;

    private static ProductModel addModel;

    private static ProductModel andModel;

    private static ProductModel inModel;

    private static ProductModel optionModel;

    private static ProductModel onModel;

    private static ProductModel orModel;

    static ModelCatalog()
    {
        // Four-address models use the first, second, fourth and fifth AddressFactory entries and
        // skip the third. Five-address models add the third, and only the root model uses all six.
        AddressPair[] primaryAddresses = new AddressPair[4];
        primaryAddresses[0] = AddressFactory.GetFirstAddress();
        primaryAddresses[1] = AddressFactory.GetSecondAddress();
        primaryAddresses[2] = AddressFactory.GetFourthAddress();
        primaryAddresses[3] = AddressFactory.GetFifthAddress();
        // Two ProductModel constructor forms are used. One takes ten arguments, with three strings
        // before the addresses. The other takes eight arguments, with two strings and a final
        // FunctionCode array or null.
        primaryModel = new ProductModel(ControlNames.GetString(1615133674), ControlNames.GetString(1615133595), ControlNames.GetString(1615133576), primaryAddresses, ProtocolVersion.Version2, null, true, false, string.Empty, null);

        AddressPair[] rootAddresses = new AddressPair[6];
        rootAddresses[0] = AddressFactory.GetFirstAddress();
        rootAddresses[1] = AddressFactory.GetSecondAddress();
        rootAddresses[2] = AddressFactory.GetThirdAddress();
        rootAddresses[3] = AddressFactory.GetFourthAddress();
        rootAddresses[4] = AddressFactory.GetFifthAddress();
        rootAddresses[5] = AddressFactory.GetSixthAddress();
        rootModel = new ProductModel(ControlNames.GetString(1615133573), ControlNames.GetString(1615133618), ControlNames.GetString(1615133603), rootAddresses, ProtocolVersion.Version2, null, true, false, string.Empty, null);

        AddressPair[] secondaryAddresses = new AddressPair[4];
        secondaryAddresses[0] = AddressFactory.GetFirstAddress();
        secondaryAddresses[1] = AddressFactory.GetSecondAddress();
        secondaryAddresses[2] = AddressFactory.GetFourthAddress();
        secondaryAddresses[3] = AddressFactory.GetFifthAddress();
        secondaryModel = new ProductModel(ControlNames.GetString(1615133532), ControlNames.GetString(1615133517), ControlNames.GetString(1615133562), secondaryAddresses, ProtocolVersion.Version2, null, true, false, string.Empty, null);

        AddressPair[] tertiaryAddresses = new AddressPair[4];
        tertiaryAddresses[0] = AddressFactory.GetFirstAddress();
        tertiaryAddresses[1] = AddressFactory.GetSecondAddress();
        tertiaryAddresses[2] = AddressFactory.GetFourthAddress();
        tertiaryAddresses[3] = AddressFactory.GetFifthAddress();
        // Tertiary and quaternary take rootModel as parent. They must be built after it, since a
        // parent not yet assigned would be passed as null.
        tertiaryModel = new ProductModel(ControlNames.GetString(1615133559), ControlNames.GetString(1615133543), ControlNames.GetString(1615133603), tertiaryAddresses, ProtocolVersion.Version2, rootModel, true, false, string.Empty, null);

        AddressPair[] quaternaryAddresses = new AddressPair[4];
        quaternaryAddresses[0] = AddressFactory.GetFirstAddress();
        quaternaryAddresses[1] = AddressFactory.GetSecondAddress();
        quaternaryAddresses[2] = AddressFactory.GetFourthAddress();
        quaternaryAddresses[3] = AddressFactory.GetFifthAddress();
        quaternaryModel = new ProductModel(ControlNames.GetString(1615133460), ControlNames.GetString(1615133445), ControlNames.GetString(1615133603), quaternaryAddresses, ProtocolVersion.Version2, rootModel, true, false, string.Empty, null);

        AddressPair[] optionAAddresses = new AddressPair[4];
        optionAAddresses[0] = AddressFactory.GetFirstAddress();
        optionAAddresses[1] = AddressFactory.GetSecondAddress();
        optionAAddresses[2] = AddressFactory.GetFourthAddress();
        optionAAddresses[3] = AddressFactory.GetFifthAddress();
        modelWithOptionA = new ProductModel(ControlNames.GetString(1615133490), ControlNames.GetString(1615133478), ControlNames.GetString(1615133576), optionAAddresses, ProtocolVersion.Version2, null, true, false, string.Empty, null);

        AddressPair[] optionBAddresses = new AddressPair[4];
        optionBAddresses[0] = AddressFactory.GetFirstAddress();
        optionBAddresses[1] = AddressFactory.GetSecondAddress();
        optionBAddresses[2] = AddressFactory.GetFourthAddress();
        optionBAddresses[3] = AddressFactory.GetFifthAddress();
        modelWithOptionB = new ProductModel(ControlNames.GetString(1615132887), ControlNames.GetString(1615132923), ControlNames.GetString(1615133603), optionBAddresses, ProtocolVersion.Version2, null, true, false, string.Empty, null);

        AddressPair[] groupAddresses = new AddressPair[5];
        groupAddresses[0] = AddressFactory.GetFirstAddress();
        groupAddresses[1] = AddressFactory.GetSecondAddress();
        groupAddresses[2] = AddressFactory.GetThirdAddress();
        groupAddresses[3] = AddressFactory.GetFourthAddress();
        groupAddresses[4] = AddressFactory.GetFifthAddress();
        // groupModel is a Version1 model parented on rootModel. It is the parent of the in,
        // option, on, or, add and and models, so it must be built before all of them.
        groupModel = new ProductModel(ControlNames.GetString(1615132904), ControlNames.GetString(1615132825), groupAddresses, ProtocolVersion.Version1, rootModel, true, false, null);

        AddressPair[] detailAddresses = new AddressPair[5];
        detailAddresses[0] = AddressFactory.GetFirstAddress();
        detailAddresses[1] = AddressFactory.GetSecondAddress();
        detailAddresses[2] = AddressFactory.GetThirdAddress();
        detailAddresses[3] = AddressFactory.GetFourthAddress();
        detailAddresses[4] = AddressFactory.GetFifthAddress();
        // The trailing string is the same ControlNames ID used as rootModel's first argument.
        // extraModel does the same with groupModel's and andModel with addModel's, giving the
        // three pairs that FindModelByCode and AreSameFamily treat together.
        detailModel = new ProductModel(ControlNames.GetString(1615132822), ControlNames.GetString(1615132858), ControlNames.GetString(1615133603), detailAddresses, ProtocolVersion.Version2, rootModel, false, false, ControlNames.GetString(1615133573), null);

        AddressPair[] extraAddresses = new AddressPair[5];
        extraAddresses[0] = AddressFactory.GetFirstAddress();
        extraAddresses[1] = AddressFactory.GetSecondAddress();
        extraAddresses[2] = AddressFactory.GetThirdAddress();
        extraAddresses[3] = AddressFactory.GetFourthAddress();
        extraAddresses[4] = AddressFactory.GetFifthAddress();
        extraModel = new ProductModel(ControlNames.GetString(1615132843), ControlNames.GetString(1615132767), string.Empty, extraAddresses, ProtocolVersion.Version1, rootModel, false, false, ControlNames.GetString(1615132904), null);

        AddressPair[] inAddresses = new AddressPair[5];
        inAddresses[0] = AddressFactory.GetFirstAddress();
        inAddresses[1] = AddressFactory.GetSecondAddress();
        inAddresses[2] = AddressFactory.GetThirdAddress();
        inAddresses[3] = AddressFactory.GetFourthAddress();
        inAddresses[4] = AddressFactory.GetFifthAddress();
        inModel = new ProductModel(ControlNames.GetString(1615132748), ControlNames.GetString(1615132797), inAddresses, ProtocolVersion.Version1, groupModel, true, false, null);

        AddressPair[] optionAddresses = new AddressPair[5];
        optionAddresses[0] = AddressFactory.GetFirstAddress();
        optionAddresses[1] = AddressFactory.GetSecondAddress();
        optionAddresses[2] = AddressFactory.GetThirdAddress();
        optionAddresses[3] = AddressFactory.GetFourthAddress();
        optionAddresses[4] = AddressFactory.GetFifthAddress();
        // optionModel is the only model given a FunctionCode array, holding four OptionRegistry
        // options.
        FunctionCode[] optionModelOptions = new FunctionCode[4];
        optionModelOptions[0] = OptionRegistry.FirstOption;
        optionModelOptions[1] = OptionRegistry.SecondOption;
        optionModelOptions[2] = OptionRegistry.ThirdOption;
        optionModelOptions[3] = OptionRegistry.FourthOption;
        optionModel = new ProductModel(ControlNames.GetString(1615132778), ControlNames.GetString(1615132699), optionAddresses, ProtocolVersion.Version1, groupModel, true, true, optionModelOptions);

        AddressPair[] onAddresses = new AddressPair[5];
        onAddresses[0] = AddressFactory.GetFirstAddress();
        onAddresses[1] = AddressFactory.GetSecondAddress();
        onAddresses[2] = AddressFactory.GetThirdAddress();
        onAddresses[3] = AddressFactory.GetFourthAddress();
        onAddresses[4] = AddressFactory.GetFifthAddress();
        onModel = new ProductModel(ControlNames.GetString(1615132680), ControlNames.GetString(1615132729), onAddresses, ProtocolVersion.Version1, groupModel, true, false, null);

        AddressPair[] orAddresses = new AddressPair[5];
        orAddresses[0] = AddressFactory.GetFirstAddress();
        orAddresses[1] = AddressFactory.GetSecondAddress();
        orAddresses[2] = AddressFactory.GetThirdAddress();
        orAddresses[3] = AddressFactory.GetFourthAddress();
        orAddresses[4] = AddressFactory.GetFifthAddress();
        orModel = new ProductModel(ControlNames.GetString(1615132726), ControlNames.GetString(1615132711), orAddresses, ProtocolVersion.Version1, groupModel, true, false, null);

        AddressPair[] addAddresses = new AddressPair[5];
        addAddresses[0] = AddressFactory.GetFirstAddress();
        addAddresses[1] = AddressFactory.GetSecondAddress();
        addAddresses[2] = AddressFactory.GetThirdAddress();
        addAddresses[3] = AddressFactory.GetFourthAddress();
        addAddresses[4] = AddressFactory.GetFifthAddress();
        addModel = new ProductModel(ControlNames.GetString(1615133140), ControlNames.GetString(1615133125), string.Empty, addAddresses, ProtocolVersion.Version1, groupModel, true, false, string.Empty, null);

        AddressPair[] andAddresses = new AddressPair[5];
        andAddresses[0] = AddressFactory.GetFirstAddress();
        andAddresses[1] = AddressFactory.GetSecondAddress();
        andAddresses[2] = AddressFactory.GetThirdAddress();
        andAddresses[3] = AddressFactory.GetFourthAddress();
        andAddresses[4] = AddressFactory.GetFifthAddress();
        andModel = new ProductModel(ControlNames.GetString(1615133170), ControlNames.GetString(1615133158), string.Empty, andAddresses, ProtocolVersion.Version1, groupModel, false, false, ControlNames.GetString(1615133140), null);

        // Listing order here does not matter because the array is sorted right after it is
        // assigned.
        ProductModel[] models = new ProductModel[16];
        models[0] = primaryModel;
        models[1] = rootModel;
        models[2] = secondaryModel;
        models[3] = tertiaryModel;
        models[4] = quaternaryModel;
        models[5] = modelWithOptionA;
        models[6] = modelWithOptionB;
        models[7] = groupModel;
        models[8] = detailModel;
        models[9] = extraModel;
        models[10] = addModel;
        models[11] = andModel;
        models[12] = inModel;
        models[13] = optionModel;
        models[14] = onModel;
        models[15] = orModel;
        allModels = models;

        // Iteration order everywhere, and so the first match FindModelByCode returns, follows
        // ProductModelComparer rather than the order in which the models were built.
        Array.Sort(allModels, new ProductModelComparer());
    }

    public static ProductModel[] GetAllModels()
    {
        return allModels;
    }

    public static ProductModel GetPrimaryModel()
    {
        return primaryModel;
    }

    public static ProductModel GetRootModel()
    {
        return rootModel;
    }

    public static ProductModel GetDetailModel()
    {
        return detailModel;
    }

    public static ProductModel GetSecondaryModel()
    {
        return secondaryModel;
    }

    public static ProductModel GetTertiaryModel()
    {
        return tertiaryModel;
    }

    public static ProductModel GetQuaternaryModel()
    {
        return quaternaryModel;
    }

    public static ProductModel GetModelWithOptionA()
    {
        return modelWithOptionA;
    }

    public static ProductModel GetModelWithOptionB()
    {
        return modelWithOptionB;
    }

    public static ProductModel GetGroupModel()
    {
        return groupModel;
    }

    public static ProductModel GetExtraModel()
    {
        return extraModel;
    }

    public static ProductModel GetAddModel()
    {
        return addModel;
    }

    public static ProductModel GetAndModel()
    {
        return andModel;
    }

    public static ProductModel GetInModel()
    {
        return inModel;
    }

    public static ProductModel GetOptionModel()
    {
        return optionModel;
    }

    public static ProductModel GetOnModel()
    {
        return onModel;
    }

    public static ProductModel GetOrModel()
    {
        return orModel;
    }

    /// <summary>
    /// Returns a new array on each call, keeping the sorted order and only models whose Disp is
    /// true.
    /// </summary>
    internal static ProductModel[] GetDisplayedModels()
    {
        List<ProductModel> list = new List<ProductModel>();
        foreach (ProductModel item in GetAllModels())
        {
            if (item.Disp)
            {
                list.Add(item);
            }
        }
        return list.ToArray();
    }

    /// <summary>
    /// Drops the last character of modelcode first, so an empty string makes Substring throw. When
    /// isprinter is false, a code made of detailModel's, extraModel's or andModel's full ModelCode
    /// plus any one character resolves to rootModel, groupModel or addModel.
    /// </summary>
    internal static ProductModel FindModelByCode(string modelcode, bool isprinter)
    {
        string codeWithoutOption = modelcode.Substring(0, modelcode.Length - 1);
        if (!isprinter)
        {
            if (codeWithoutOption == GetDetailModel().ModelCode)
            {
                return rootModel;
            }
            if (codeWithoutOption == GetExtraModel().ModelCode)
            {
                return groupModel;
            }
            if (codeWithoutOption == GetAndModel().ModelCode)
            {
                return addModel;
            }
        }
        // A model with HasOptionFunction matches on all but the last character, so any option
        // suffix matches it. Other models need the whole code to match exactly. The first hit in
        // sorted order wins, and null means none matched.
        foreach (ProductModel model in GetAllModels())
        {
            if (model.HasOptionFunction)
            {
                string modelCodeWithoutOption = model.ModelCode.Substring(0, model.ModelCode.Length - 1);
                if (!(codeWithoutOption == modelCodeWithoutOption))
                {
                    continue;
                }
                return model;
            }
            if (modelcode == model.ModelCode)
            {
                return model;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches the full code exactly, with no suffix stripping, unlike FindModelByCode.
    /// </summary>
    internal static bool ContainsModelCode(string modelcode)
    {
        foreach (ProductModel model in GetAllModels())
        {
            if (model.ModelCode == modelcode)
            {
                return true;
            }
        }
        return false;
    }

    internal static FunctionCode GetOptionByCode(string chartype)
    {
        // Only the last character counts. Under Encoding.ASCII a non-ASCII character becomes '?',
        // and an empty string throws.
        string optionChar = chartype.Substring(chartype.Length - 1, 1);
        int optionByte = Encoding.ASCII.GetBytes(optionChar)[0];
        // The third, second and fourth options are tested before AllOptions, so they win over any
        // other option with the same CodeNumber.
        if (optionByte == OptionRegistry.ThirdOption.CodeNumber)
        {
            return OptionRegistry.ThirdOption;
        }
        if (optionByte == OptionRegistry.SecondOption.CodeNumber)
        {
            return OptionRegistry.SecondOption;
        }
        if (optionByte == OptionRegistry.FourthOption.CodeNumber)
        {
            return OptionRegistry.FourthOption;
        }
        foreach (FunctionCode option in OptionRegistry.AllOptions)
        {
            if (optionByte == option.CodeNumber)
            {
                return option;
            }
        }
        // An unmatched character yields a new FifthOptionFunction on each call, so repeated calls
        // do not return the same instance.
        return CreateCustomOption(optionChar);
    }

    private static FunctionCode CreateCustomOption(string code)
    {
        byte codenumber = Encoding.ASCII.GetBytes(code)[0];
        return new FifthOptionFunction(codenumber);
    }

    /// <summary>
    /// Pairs root with detail, group with extra, and add with and. Within a pair, any combination,
    /// including a code with itself, counts as one family. Otherwise the codes must be equal, so
    /// root and group give false. A null mc1 throws.
    /// </summary>
    internal static bool AreSameFamily(string mc1, string mc2)
    {
        if (mc1.Equals(GetRootModel().ModelCode) || mc1.Equals(GetDetailModel().ModelCode))
        {
            if (!mc2.Equals(GetRootModel().ModelCode))
            {
                return mc2.Equals(GetDetailModel().ModelCode);
            }
            return true;
        }
        if (mc1.Equals(GetGroupModel().ModelCode) || mc1.Equals(GetExtraModel().ModelCode))
        {
            if (!mc2.Equals(GetGroupModel().ModelCode))
            {
                return mc2.Equals(GetExtraModel().ModelCode);
            }
            return true;
        }
        if (mc1.Equals(GetAddModel().ModelCode) || mc1.Equals(GetAndModel().ModelCode))
        {
            if (!mc2.Equals(GetAddModel().ModelCode))
            {
                return mc2.Equals(GetAndModel().ModelCode);
            }
            return true;
        }
        return mc2.Equals(mc1);
    }
}
