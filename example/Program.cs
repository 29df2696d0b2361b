using System;
using EltaZa;
using EltaZa.Helpers;

namespace EltaZa.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            IActivation[] products =
            {
                OpticsProActivation.Instance,
                FilmPack1Activation.Instance,
                FilmPack2Activation.Instance,
                FilmPack3Activation.Instance,
                ViewPoint3Activation.Instance,
            };
            foreach (IActivation product in products)
            {
                Console.WriteLine("{0}: IsValid={1} HasNoLicense={2} IsDemo={3} DemoRemainingDays={4}",
                    product.ProductName, product.IsValid, product.HasNoLicense, product.IsDemo, product.DemoRemainingDays);
            }
            // DemoType belongs only to FilmPack 3, so it is read from that instance rather than
            // through IActivation.
            Console.WriteLine("FilmPack 3 DemoType: {0}", FilmPack3Activation.Instance.DemoType);

            // Each argument is an assembly path to check; with no arguments nothing is checked,
            // and a missing or unreadable file prints "not intact".
            foreach (string path in args)
            {
                Console.WriteLine("{0}: strong-name signature {1}", path,
                    AssemblyValidator.ValidateStrongNameSignature(path) ? "intact" : "not intact");
            }
        }
    }
}
