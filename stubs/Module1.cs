// Stand-in for Module1, the native side of the original mixed-mode EltaZa assembly: the OpticsPro
// native activation engine, its camera list, native features and the native feature manager. It is
// not that engine. It stands in for a licence engine, so it refuses every licence: each product's
// record has no licence, no activation and no demo, no camera body is supported or allowed, and
// nothing in the library changes that. Only the tests set its state, through internal members.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NativeActivation = LandeZa.OpticsPro.Activation.Activation;
using NativeFeature = LandeZa.OpticsPro.Activation.Feature;
using LandeZa.OpticsPro.Activation;

namespace EltaZa
{
    internal static unsafe class Module1
    {
        internal class ActivationRecord
        {
            internal IntPtr Native;
            internal bool HasNoLicense = true;
            internal bool IsDemo;
            internal bool IsActivated;
            internal bool IsExpired;
            internal bool IsClockInvalid;
            internal bool ClockTamperingDetected;
            internal int DemoTotalDays;
            internal int DemoRemainingDays;
            internal string ActivationCode = "";
            internal string ProductName;
            internal string ProductVersion = "";
            internal string DemoProductName = "";
            internal string DemoProductVersion = "";
        }

        private static readonly object s_lock = new object();
        internal static readonly Dictionary<string, ActivationRecord> Records = new Dictionary<string, ActivationRecord>();
        private static FilmPack3DemoType s_filmPack3DemoType = FilmPack3DemoType.Essential;

        internal static readonly HashSet<uint> SupportedBodies = new HashSet<uint>();
        internal static readonly HashSet<uint> AllowedBodies = new HashSet<uint>();

        private static readonly Dictionary<IntPtr, int> s_features = new Dictionary<IntPtr, int>();
        private static bool s_featureManagerInitialized;
        private static Action s_featureManagerCallback;

        // The product's native activation: its record, made the first time it is asked for.
        private static T* Get<T>(string productName) where T : unmanaged
        {
            lock (s_lock)
            {
                ActivationRecord record;
                if (!Records.TryGetValue(productName, out record))
                {
                    record = new ActivationRecord { ProductName = productName, Native = (IntPtr)NativeMemory.AllocZeroed((nuint)sizeof(T)) };
                    Records.Add(productName, record);
                }
                return (T*)record.Native;
            }
        }

        private static void Drop(string productName)
        {
            lock (s_lock)
            {
                ActivationRecord record;
                if (Records.Remove(productName, out record))
                    NativeMemory.Free((void*)record.Native);
            }
        }

        private static ActivationRecord Find(NativeActivation* activation)
        {
            lock (s_lock)
            {
                foreach (ActivationRecord record in Records.Values)
                {
                    if (record.Native == (IntPtr)activation)
                        return record;
                }
            }
            throw new InvalidOperationException("no native activation at this address");
        }

        internal static LandeZa.OpticsPro.Activation.FilmPack1Activation* tq() { return Get<LandeZa.OpticsPro.Activation.FilmPack1Activation>("FilmPack 1"); }
        internal static void tr() { Drop("FilmPack 1"); }
        internal static LandeZa.OpticsPro.Activation.FilmPack2Activation* ts() { return Get<LandeZa.OpticsPro.Activation.FilmPack2Activation>("FilmPack 2"); }
        internal static void tt() { Drop("FilmPack 2"); }
        internal static LandeZa.OpticsPro.Activation.FilmPack3Activation* tu() { return Get<LandeZa.OpticsPro.Activation.FilmPack3Activation>("FilmPack 3"); }
        internal static void tv() { Drop("FilmPack 3"); }
        internal static LandeZa.OpticsPro.Activation.OpticsProActivation* ue() { return Get<LandeZa.OpticsPro.Activation.OpticsProActivation>("OpticsPro"); }
        internal static void uf() { Drop("OpticsPro"); }
        internal static LandeZa.PhotoLab.Activation.ViewPoint3Activation* se() { return Get<LandeZa.PhotoLab.Activation.ViewPoint3Activation>("ViewPoint 3"); }
        internal static void sf() { Drop("ViewPoint 3"); }

        internal static FilmPack3DemoType tw() { return s_filmPack3DemoType; }
        internal static void tx(FilmPack3DemoType demoType) { s_filmPack3DemoType = demoType; }

        internal static bool HasNoLicense(NativeActivation* activation) { return Find(activation).HasNoLicense; }
        internal static bool IsDemo(NativeActivation* activation) { return Find(activation).IsDemo; }
        internal static bool IsActivated(NativeActivation* activation) { return Find(activation).IsActivated; }
        internal static bool IsExpired(NativeActivation* activation) { return Find(activation).IsExpired; }
        internal static bool IsClockInvalid(NativeActivation* activation) { return Find(activation).IsClockInvalid; }
        internal static int DemoTotalDays(NativeActivation* activation) { return Find(activation).DemoTotalDays; }
        internal static int DemoRemainingDays(NativeActivation* activation) { return Find(activation).DemoRemainingDays; }
        internal static string ActivationCode(NativeActivation* activation) { return Find(activation).ActivationCode; }
        internal static string ProductName(NativeActivation* activation) { return Find(activation).ProductName; }
        internal static string ProductVersion(NativeActivation* activation) { return Find(activation).ProductVersion; }
        internal static string DemoProductName(NativeActivation* activation) { return Find(activation).DemoProductName; }
        internal static string DemoProductVersion(NativeActivation* activation) { return Find(activation).DemoProductVersion; }
        internal static bool ClockTamperingDetected(NativeActivation* activation) { return Find(activation).ClockTamperingDetected; }

        internal static bool sn(uint bodyId) { return AllowedBodies.Contains(bodyId); }
        internal static bool so(uint bodyId) { return SupportedBodies.Contains(bodyId); }

        // The host's part: makes a native feature of the given type.
        internal static NativeFeature* NewFeature(int type)
        {
            NativeFeature* feature = (NativeFeature*)NativeMemory.AllocZeroed((nuint)sizeof(NativeFeature));
            lock (s_lock)
            {
                s_features.Add((IntPtr)feature, type);
            }
            return feature;
        }

        internal static bool IsLiveFeature(NativeFeature* feature)
        {
            lock (s_lock)
            {
                return s_features.ContainsKey((IntPtr)feature);
            }
        }

        internal static int tg(NativeFeature* feature)
        {
            lock (s_lock)
            {
                return s_features[(IntPtr)feature];
            }
        }

        // Frees a native feature; like delete, a null feature is nothing to free.
        internal static void DeleteFeature(NativeFeature* feature)
        {
            if (feature == null)
                return;
            lock (s_lock)
            {
                if (!s_features.Remove((IntPtr)feature))
                    throw new InvalidOperationException("native feature freed twice");
            }
            NativeMemory.Free(feature);
        }

        internal static bool tn() { return s_featureManagerInitialized; }

        internal static void SetFeatureManagerInitializedCallback(Action callback)
        {
            s_featureManagerCallback = callback;
        }

        // The host's part: the native feature manager has initialized.
        internal static void StartFeatureManager()
        {
            s_featureManagerInitialized = true;
            if (s_featureManagerCallback != null)
                s_featureManagerCallback();
        }

        internal static void sh(sbyte* buffer)
        {
            NativeMemory.Free(buffer);
        }
    }
}
