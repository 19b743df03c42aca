/*
 * COM colour object backed by a native OdCmColor, which a ColorHandle owns. The constructor
 * allocates and sets up the colour, and GetColorPointer passes it to native code. Equals and
 * IsNone hand it to Module1 routines, and Dispose frees it through the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
    [Guid("ABE7001A-3852-4407-939A-3BDBB8E6E29F")]
    public class DwgDMColor : IDwgDMColor, IDisposable
    {
        private readonly ColorHandle _color;

        /// <summary>
        /// A new colour is ByLayer.
        /// </summary>
        public unsafe DwgDMColor()
        {
            OdCmColor* c = (OdCmColor*)Marshal.AllocHGlobal(sizeof(OdCmColor));
            // The colour method goes in the top byte of RGBM, shifted left by 24, and the lower 24
            // bits are left zero.
            c->color.RGBM = (uint)DwgDMColorMethod.ByLayer << 24;
            this._color = new ColorHandle(c);
        }

        internal unsafe OdCmColor* GetColorPointer()
        {
            return this._color.GetRef();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            // False for null or for any object that is not a DwgDMColor; otherwise Module1.nvg
            // compares the two native colours.
            DwgDMColor other = obj as DwgDMColor;
            if (other == null)
            {
                return false;
            }
            return Module1.nvg(this._color.GetRef(), other._color.GetRef());
        }

        virtual public unsafe bool IsNone
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return Module1.nvf(this._color.GetRef());
            }
        }

        public void NoOp() { }

        /// <summary>
        /// The finalizer path frees nothing here; ColorHandle's own finalizer covers a colour that
        /// is never disposed.
        /// </summary>
        virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this._color.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
