using Xunit;

namespace QuaraNex.Tests;

public class StringsTests
{
    // A row one short throws only when that language is chosen
    [Fact]
    public void EveryTextHasOneEntryPerLanguage()
    {
        foreach (var row in Strings.T)
            Assert.True(row.Value.Length == Strings.Langs.Length, row.Key);
    }
}
