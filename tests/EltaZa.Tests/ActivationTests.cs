using System;
using Xunit;

// The tests share the native stand-in's state: none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EltaZa.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so Dispose runs after
    /// every test.
    /// </summary>
    public class ActivationTests : IDisposable
    {
        private static readonly IActivation[] Products =
        {
            OpticsProActivation.Instance,
            FilmPack1Activation.Instance,
            FilmPack2Activation.Instance,
            FilmPack3Activation.Instance,
            ViewPoint3Activation.Instance,
        };

        // Each test leaves every product with a fresh record, as the engine makes it.
        public void Dispose()
        {
            foreach (IActivation product in Products)
                product.Invalidate();
        }

        private static Module1.ActivationRecord RecordOf(IActivation product)
        {
            return Module1.Records[product.ProductName];
        }

        [Fact]
        public void IsValidWhenActivatedOrInARunningDemo()
        {
            IActivation product = OpticsProActivation.Instance;
            // A fresh record has HasNoLicense set and every other flag clear.
            Assert.True(product.HasNoLicense);
            Assert.False(product.IsValid);

            Module1.ActivationRecord record = RecordOf(product);
            record.IsActivated = true;
            Assert.True(product.IsValid);

            record.IsActivated = false;
            record.IsDemo = true;
            Assert.True(product.IsValid);

            // IsDemo is still set here, so an expired demo is not valid.
            record.IsExpired = true;
            Assert.False(product.IsValid);
        }

        [Fact]
        public void EachProductReadsItsOwnRecord()
        {
            string[] names = { "OpticsPro", "FilmPack 1", "FilmPack 2", "FilmPack 3", "ViewPoint 3" };
            for (int i = 0; i < Products.Length; i++)
            {
                Assert.Equal(names[i], Products[i].ProductName);
                // Each product gets a different value, and the i + 1 keeps 0 out, since 0 is what
                // a fresh record already holds. For example, FilmPack 2 at index 2 gets 3.
                RecordOf(Products[i]).DemoRemainingDays = i + 1;
            }
            for (int i = 0; i < Products.Length; i++)
                Assert.Equal(i + 1, Products[i].DemoRemainingDays);
        }

        [Fact]
        public void InvalidateDropsThatProductsRecordOnly()
        {
            // Both products are activated first, so the second one staying activated shows that
            // Invalidate did not reach it.
            RecordOf(FilmPack1Activation.Instance).IsActivated = true;
            RecordOf(FilmPack2Activation.Instance).IsActivated = true;

            FilmPack1Activation.Instance.Invalidate();

            Assert.False(FilmPack1Activation.Instance.IsActivated);
            Assert.True(FilmPack1Activation.Instance.HasNoLicense);
            Assert.True(FilmPack2Activation.Instance.IsActivated);
        }

        [Fact]
        public void FilmPack3DemoTypeReadsBackAndGrantsNothing()
        {
            IFilmPack3Activation filmPack3 = FilmPack3Activation.Instance;
            Assert.Equal(FilmPack3Edition.Essential, filmPack3.DemoType);

            filmPack3.DemoType = FilmPack3Edition.Expert;
            Assert.Equal(FilmPack3Edition.Expert, filmPack3.DemoType);
            // Choosing the Expert demo type alone does not make FilmPack 3 valid.
            Assert.False(filmPack3.IsValid);

            // This puts back Essential, the value the first assertion expects, so a later test
            // starts from it.
            filmPack3.DemoType = FilmPack3Edition.Essential;
            Assert.Equal(FilmPack3Edition.Essential, filmPack3.DemoType);
        }
    }
}
