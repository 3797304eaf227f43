/*
 * Holds a native entry-point pointer and hands it to Module1 for release when the garbage
 * collector finalizes the object, because the finalizer calls Dispose with false.
 */
using System;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace NationalInstruments.LabVIEW
{
    public sealed class VeppDisposer
    {
        private IntPtr m_vepp;

        public VeppDisposer(IntPtr vepp)
        {
            m_vepp = vepp;
        }

        ~VeppDisposer()
        {
            Dispose(false);
        }

        unsafe private void ReleaseEntryPoint()
        {
            Module1.ReleaseEntryPointForCallback((byte*)m_vepp.ToPointer());
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A true argument returns early, so only the finalizer path reaches the release call.
            if (disposing)
            {
                return;
            }
            ReleaseEntryPoint();
        }
    }
}
