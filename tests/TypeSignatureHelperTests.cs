using BFDX.ZENDETIA;
using Xunit;

public class TypeSignatureHelperTests
{
    [Fact]
    public void PeelsAndRebuildsLayers()
    {
        Assert.Equal(typeof(int), TypeSignatureHelper.GetUnderlyingType(typeof(int).MakeArrayType().MakePointerType().MakeByRefType()));
        Assert.Equal(typeof(int), TypeSignatureHelper.GetElementTypeOrSelf(typeof(int).MakeByRefType()));
        Assert.Equal(typeof(int), TypeSignatureHelper.GetElementTypeOrSelf(typeof(int).MakePointerType()));
        // Only by-ref and pointer layers are stripped here; an array type comes back as is.
        Assert.Equal(typeof(int[]), TypeSignatureHelper.GetElementTypeOrSelf(typeof(int[])));

        var byRefMatrix = typeof(int[,]).MakeByRefType();
        var specs = TypeSignatureHelper.GetRankSpecs(byRefMatrix);
        // ApplyRankSpecs rebuilds the by-ref rank-2 array from int, and afterwards specs is empty.
        Assert.Equal(byRefMatrix, TypeSignatureHelper.ApplyRankSpecs(typeof(int), specs));
        Assert.Empty(specs);
        Assert.Equal(typeof(int[]), TypeSignatureHelper.ApplyRankSpecs(typeof(int), TypeSignatureHelper.GetRankSpecs(typeof(int[]))));
    }
}
