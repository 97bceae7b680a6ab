/*
 * Checks that ToDynamic turns a parsed JToken into dynamic data. Objects expose their keys as
 * properties, and arrays become indexable lists with a Count. Primitives become raw values, with
 * integers as long, and a null token gives null.
 */
using BraleVel.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraleVel.Tests;

public class JsonExtensionsTests
{
    [Fact]
    public void ToDynamicReadsNestedObjectsArraysAndValues()
    {
        dynamic row = JToken.Parse("{\"org\":{\"garraren_org_id\":\"o1\"},\"apps\":[{\"name\":\"a\",\"attributes\":[{\"value\":true}]}],\"end_date\":\"2026-01-31\"}").ToDynamic();

        Assert.Equal("o1", (string)row.org.garraren_org_id);
        Assert.Equal("a", (string)row.apps[0].name);
        Assert.True((bool)row.apps[0].attributes[0].value);
        Assert.Equal("2026-01-31", (string)row.end_date);
    }

    [Fact]
    public void ToDynamicGivesListsForArraysAndRawValues()
    {
        dynamic rows = JToken.Parse("[{\"n\":1},{\"n\":2}]").ToDynamic();

        Assert.Equal(2, rows.Count);
        Assert.Equal(2L, (long)rows[1].n);
        Assert.Equal(5L, JToken.Parse("5").ToDynamic());
        Assert.Null(((JToken)null).ToDynamic());
    }
}
