/*
 * Declares Windows CNG key-storage entry points so that a provider can be opened, a key blob
 * imported into it, and data encrypted with the resulting key. Provider and key handles are
 * wrapped in SafeHandle subclasses that call NCryptFreeObject when released, and each call returns
 * a status that ThrowIfFailed turns into an exception.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using System.Security;

/// <summary> Native ncrypt.dll interop. </summary>
internal static class NCryptNative
{
    [DllImport("ncrypt.dll", CharSet = CharSet.Unicode)]
    public static extern uint NCryptOpenStorageProvider(out SafeProviderHandle provider, string pszProviderName, uint flags);

    [DllImport("ncrypt.dll", CharSet = CharSet.Unicode)]
    public static extern uint NCryptImportKey(SafeProviderHandle provider, IntPtr hImportKey, string pszBlobType, IntPtr pParameterList, out SafeKeyHandle phNCryptKey, [MarshalAs(UnmanagedType.LPArray)] byte[] pbData, int dwDataLength, uint dwFlags);

    /// <summary>
    /// cbOutput gives the capacity of pbOutput and pcbResult receives the number of bytes actually
    /// written.
    /// </summary>
    [DllImport("ncrypt.dll")]
    public static extern uint NCryptEncrypt(SafeKeyHandle hKey, [MarshalAs(UnmanagedType.LPArray)] byte[] pbInput, int cbInput, IntPtr pPaddingInfo, [MarshalAs(UnmanagedType.LPArray)] byte[] pbOutput, int cbOutput, out int pcbResult, int dwFlags);

    [DllImport("ncrypt.dll")]
    public static extern uint NCryptFreeObject(IntPtr hObject);

    /// <summary>
    /// Any nonzero status throws, with the status written in decimal as the message.
    /// </summary>
    public static void ThrowIfFailed(uint error)
    {
        if (error != 0)
        {
            throw new InvalidOperationException(error.ToString());
        }
    }

    [SecurityCritical]
    public sealed class SafeKeyHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public SafeKeyHandle() : base(true)
        {
        }

        /// <summary>
        /// Only zero counts as invalid here, so a handle of -1, which the base class would reject,
        /// is treated as live and gets freed.
        /// </summary>
        public override bool IsInvalid
        {
            get
            {
                return handle == IntPtr.Zero;
            }
        }

        /// <summary>
        /// Release is reported as successful only when NCryptFreeObject returns a zero status.
        /// </summary>
        protected override bool ReleaseHandle()
        {
            return NCryptNative.NCryptFreeObject(handle) == 0;
        }
    }

    [SecurityCritical]
    public sealed class SafeProviderHandle : SafeHandleZeroOrMinusOneIsInvalid
    {
        public SafeProviderHandle() : base(true)
        {
        }

        public override bool IsInvalid
        {
            get
            {
                return handle == IntPtr.Zero;
            }
        }

        protected override bool ReleaseHandle()
        {
            return NCryptNative.NCryptFreeObject(handle) == 0;
        }
    }

    public struct KeyBlobHeader
    {
        public uint Magic;
        public int Size;
        public int Flags;
        public int Reserved1;
        public int Reserved2;
        public int Reserved3;
    }
}
