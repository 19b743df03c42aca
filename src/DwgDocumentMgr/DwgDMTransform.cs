using System;
using System.Runtime.InteropServices;


namespace DwgDocumentMgr
{
    /// <summary>
    /// Class DwgDMTransform
    /// </summary>
    [Guid("5266665D-BED0-4de5-8454-984D31D21827")]
    public class DwgDMTransform : IDwgDMTransform, IDisposable
    {
        /// <summary>
        /// The native matrix this object owns; both setters overwrite it in place and Dispose
        /// disposes it.
        /// </summary>
        private readonly Matrix3dHandle _xf;

        /// <summary>
        /// A new transform is the identity.
        /// </summary>
        public unsafe DwgDMTransform()
        {
            OdGeMatrix3d* m = (OdGeMatrix3d*)Marshal.AllocHGlobal(sizeof(OdGeMatrix3d));
            _xf = new Matrix3dHandle(OdGeMatrix3d.setToIdentity(m));
        }

        /// <summary>
        /// method GetMatrixPointer
        /// </summary>
        /// <returns></returns>
        internal unsafe OdGeMatrix3d* GetMatrixPointer()
        {

            // The pointer aims into _xf, so it must not be used after Dispose.
            return _xf.GetRef();
        }

        /// <summary>
        /// method SetToTranslation
        /// </summary>
        /// <param name="vector"></param>
        public virtual unsafe void SetToTranslation(IDwgDMVector vector)
        {
            // A null vector is ignored and the matrix keeps its previous value. The cast below
            // throws InvalidCastException for any IDwgDMVector that is not a DwgDMVector.
            if (vector != null)
            {
                OdGeMatrix3d.setToTranslation(_xf.GetRef(), ((DwgDMVector)vector).GetVectorPointer());
            }
        }

        /// <summary>
        /// method SetToRotation
        /// </summary>
        /// <param name="angle"></param>
        /// <param name="axis"></param>
        /// <param name="origin"></param>
        public virtual unsafe void SetToRotation(double angle, IDwgDMVector axis, IDwgDMPoint origin)
        {
            // If either axis or origin is null nothing changes. Both must be the concrete
            // DwgDMVector and DwgDMPoint types, or the casts throw.
            if (axis != null && origin != null)
            {
                OdGeMatrix3d.setToRotation(_xf.GetRef(), angle, ((DwgDMVector)axis).GetVectorPointer(), ((DwgDMPoint)origin).GetPointPointer());
            }
        }



        /// <summary>
        /// method Reset
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// IDisposable implementation
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _xf.Dispose();

            }
        }

        /// <summary>
        /// public IDisposable implementation
        /// </summary>
        public void Dispose()
        {
           Dispose(true);
            GC.SuppressFinalize(this);
        }


    }
}
