using Xunit;

namespace EltaZa.Tests
{
    public class CameraBodyRestrictionTests
    {
        [Fact]
        public void BodiesAreSupportedAndAllowedAsTheEngineSays()
        {
            // 1001 is supported only, 1002 is both supported and allowed, and 9999 is neither.
            // These static sets are never cleared, so the bodies remain for later tests.
            Module1.SupportedBodies.Add(1001);
            Module1.SupportedBodies.Add(1002);
            Module1.AllowedBodies.Add(1002);
            ICameraBodyRestriction restriction = CameraBodyRestriction.Instance;

            Assert.True(restriction.IsBodySupported(1001));
            Assert.False(restriction.IsBodyAllowed(1001));
            Assert.True(restriction.IsBodySupported(1002));
            Assert.True(restriction.IsBodyAllowed(1002));
            Assert.False(restriction.IsBodySupported(9999));
            Assert.False(restriction.IsBodyAllowed(9999));
        }
    }
}
