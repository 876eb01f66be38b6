/*
 * Checks that the generated Resources class finds its embedded invariant-culture resource set.
 */
using System.Globalization;
using Xunit;

public class ResourcesTests
{
    [Fact]
    public void TheResourceManagerFindsTheEmbeddedResources()
    {
        Assert.NotNull(WindowsSoftwareSample.Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, false));
    }
}
