/*
 * Checks ModelCatalog against its own entries. Each test takes a model from a getter such as
 * GetRootModel and feeds its ModelCode back in, or passes a variant from WithLastChar that differs
 * only in the final character, which is where an option model carries its option. Option lookups
 * are compared with OptionRegistry's shared instances for '0' to '3' and with a
 * FifthOptionFunction built from any other character.
 */
using Xunit;

/// <summary>
/// The catalogue rules a radio's header is read with: finding the model by its 8-character code,
/// the option from the code's last character, and which codes count as one family.
/// </summary>
public class ModelCatalogTests
{
    private static string WithLastChar(string code, char last)
    {
        // Drops the last character and appends last, so an 8-character code stays 8 characters
        // long.
        return code.Substring(0, code.Length - 1) + last;
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void FindModelByCode_FullCode_FindsModel(bool isPrinter)
    {
        ProductModel root = ModelCatalog.GetRootModel();

        Assert.Same(root, ModelCatalog.FindModelByCode(root.ModelCode, isPrinter));
    }

    [Theory]
    [InlineData('0')]
    [InlineData('1')]
    [InlineData('3')]
    public void FindModelByCode_OptionModel_AcceptsAnyOptionCharacter(char option)
    {
        ProductModel model = ModelCatalog.GetOptionModel();

        Assert.True(model.HasOptionFunction);
        // Each option character finds this same model, so that character takes no part in matching
        // option models.
        Assert.Same(model, ModelCatalog.FindModelByCode(WithLastChar(model.ModelCode, option), false));
    }

    [Fact]
    public void FindModelByCode_ModelWithoutOptions_NeedsExactCode()
    {
        string code = ModelCatalog.GetRootModel().ModelCode;
        // 'Y' is used only when the code already ends in 'Z', so the result always differs from
        // the real code.
        char other = code[code.Length - 1] == 'Z' ? 'Y' : 'Z';

        Assert.Null(ModelCatalog.FindModelByCode(WithLastChar(code, other), false));
    }

    [Fact]
    public void FindModelByCode_UnknownCode_IsNull()
    {
        Assert.Null(ModelCatalog.FindModelByCode("????????", true));
    }

    [Theory]
    [InlineData("XY0", 0)]
    [InlineData("XY1", 1)]
    [InlineData("XY2", 2)]
    [InlineData("XY3", 3)]
    public void GetOptionByCode_RegisteredOption_IsRegistryInstance(string code, int index)
    {
        FunctionCode[] registered =
        {
            OptionRegistry.FirstOption, OptionRegistry.SecondOption, OptionRegistry.ThirdOption, OptionRegistry.FourthOption
        };

        Assert.Same(registered[index], ModelCatalog.GetOptionByCode(code));
    }

    [Theory]
    [InlineData("XY5", 53, true, false)]
    [InlineData("XY6", 54, false, true)]
    public void GetOptionByCode_UnknownOption_TakesFunctionsFromItsBits(string code, int number, bool denoise, bool bluetooth)
    {
        // '5' is character code 53, binary 110101: bit 0 is set, giving denoise, and bit 1 is
        // clear, giving no Bluetooth. '6' is 54, binary 110110, the reverse.
        FunctionCode option = ModelCatalog.GetOptionByCode(code);

        Assert.IsType<FifthOptionFunction>(option);
        Assert.Equal(number, option.CodeNumber);
        Assert.Equal(code.Substring(2), option.Code);
        Assert.Equal(denoise, option.DenoiseFunction);
        Assert.Equal(bluetooth, option.BTFunction);
    }

    [Fact]
    public void AreSameFamily_PairedModels_MatchEitherWay()
    {
        string[,] pairs =
        {
            { ModelCatalog.GetRootModel().ModelCode, ModelCatalog.GetDetailModel().ModelCode },
            { ModelCatalog.GetGroupModel().ModelCode, ModelCatalog.GetExtraModel().ModelCode },
            { ModelCatalog.GetAddModel().ModelCode, ModelCatalog.GetAndModel().ModelCode },
        };
        for (int i = 0; i < pairs.GetLength(0); i++)
        {
            Assert.True(ModelCatalog.AreSameFamily(pairs[i, 0], pairs[i, 1]));
            Assert.True(ModelCatalog.AreSameFamily(pairs[i, 1], pairs[i, 0]));
        }
    }

    [Fact]
    public void AreSameFamily_OtherCodes_MatchOnlyWhenEqual()
    {
        string root = ModelCatalog.GetRootModel().ModelCode;
        string primary = ModelCatalog.GetPrimaryModel().ModelCode;

        Assert.True(ModelCatalog.AreSameFamily(primary, primary));
        // Primary is in no pair, so it matches only itself; root and group are paired with
        // different partners, so they do not match each other.
        Assert.False(ModelCatalog.AreSameFamily(primary, root));
        Assert.False(ModelCatalog.AreSameFamily(root, ModelCatalog.GetGroupModel().ModelCode));
    }
}
