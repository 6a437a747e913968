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
        source.SetTag("tag");
        var target = new CountState();
        target.CopyFrom(source);
        Assert.Equal(7, target.GetCount());
        Assert.Equal("tag", target.GetTag());

        var clone = (CountState)source.Clone();
        // The clone keeps 7 after the source changes, so the count is copied by value.
        source.SetCount(8);
        Assert.Equal(7, clone.GetCount());
        Assert.Equal("tag", clone.GetTag());

        var field = new ValueFieldInfo();
        field.SetTag("other");
        // A mismatched subtype makes CopyFrom throw, yet the tag is already copied by then, as the
        // next assertion shows.
        Assert.Throws<ArgumentOutOfRangeException>(() => target.CopyFrom(field));
        Assert.Equal("other", target.GetTag());
    }

    [Fact]
    public void ValueFieldInfoCopiesOnlyFields()
    {
        var source = new ValueFieldInfo();
        source.SetValue(42);
        source.SetField(typeof(string).GetField("Empty"));
        source.SetTag("tag");
        var target = new ValueFieldInfo();
        target.CopyFrom(source);
        Assert.Equal(42, target.GetValue());
        // The field is the same shared reference, not a duplicate.
        Assert.Same(source.GetField(), target.GetField());
        Assert.Equal("tag", target.GetTag());

        var clone = (ValueFieldInfo)source.Clone();
        source.SetValue(43);
        Assert.Equal(42, clone.GetValue());
        Assert.Same(source.GetField(), clone.GetField());

        var count = new CountState();
        count.SetTag("other");
        Assert.Throws<ArgumentOutOfRangeException>(() => target.CopyFrom(count));
        Assert.Equal("other", target.GetTag());
    }
}
