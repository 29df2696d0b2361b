/*
 * Exception type with no message or data of its own.
 */
using System;
using EltaZa.Helpers;
using Microsoft.Win32.SafeHandles;

namespace EltaZa
{
    public class FeatureManagerNotInitializedException : Exception
    {
        public FeatureManagerNotInitializedException() {}
    }
}
