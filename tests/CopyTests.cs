using System;
using BFDX.ZENDETIA;
using Xunit;

public class CopyTests
{
    [Fact]
    public void CountStateCopiesOnlyCounts()
    {
        var source = new CountState();
        source.SetCount(7);
        source.fn("tag");
        var target = new CountState();
        target.__n01d8b7efdab526adce0b420a(source);
        Assert.Equal(7, target.GetCount());
        Assert.Equal("tag", target.fn());

        var clone = (CountState)source.Clone();
        source.SetCount(8);
        Assert.Equal(7, clone.GetCount());
        Assert.Equal("tag", clone.fn());

        var field = new ValueFieldInfo();
        field.fn("other");
        Assert.Throws<ArgumentOutOfRangeException>(() => target.__n01d8b7efdab526adce0b420a(field));
        Assert.Equal("other", target.fn());
    }

    [Fact]
    public void ValueFieldInfoCopiesOnlyFields()
    {
        var source = new ValueFieldInfo();
        source.SetValue(42);
        source.SetField(typeof(string).GetField("Empty"));
        source.fn("tag");
        var target = new ValueFieldInfo();
        target.__n01d8b7efdab526adce0b420a(source);
        Assert.Equal(42, target.GetValue());
        Assert.Same(source.GetField(), target.GetField());
        Assert.Equal("tag", target.fn());

        var clone = (ValueFieldInfo)source.Clone();
        source.SetValue(43);
        Assert.Equal(42, clone.GetValue());
        Assert.Same(source.GetField(), clone.GetField());

        var count = new CountState();
        count.fn("other");
        Assert.Throws<ArgumentOutOfRangeException>(() => target.__n01d8b7efdab526adce0b420a(count));
        Assert.Equal("other", target.fn());
    }
}
