using System;
using Xunit;

namespace EltaZa.Tests
{
    public class FeatureTests
    {
        [Fact]
        public unsafe void FeatureReadsItsTypeAndReleasesItsNativeFeatureOnce()
        {
            LandeZa.OpticsPro.Activation.Feature* native = Module1.NewFeature((int)FeatureType.Beta);
            Feature feature = new Feature(native);
            Assert.Equal(FeatureType.Beta, feature.Type);

            feature.Dispose();
            Assert.False(Module1.IsLiveFeature(native));
            feature.Dispose(); // the stand-in throws on a second release

            Assert.Throws<ArgumentNullException>(() => new Feature(null));
        }

        [Fact]
        public void FeatureManagerIsInitializedOnceTheNativeManagerStarts()
        {
            IFeatureManager manager = FeatureManager.Instance;
            int raised = 0;
            // The handler is attached before the native manager starts, and it must run exactly
            // once.
            manager.Initialized += () => raised++;
            Assert.False(manager.IsInitialized);

            Module1.StartFeatureManager();

            Assert.Equal(1, raised);
            Assert.True(manager.IsInitialized);
        }
    }
}
