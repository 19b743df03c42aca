/*
 * COM-facing geometry types: interfaces for vectors, 3D matrices and bounding boxes, plus
 * DwgDMVector and DwgDMPoint, whose coordinates live in native OdGeVector3d and OdGePoint3d
 * memory. The vector owns its memory through a Vector3dHandle, while the point holds a raw pointer
 * that it frees itself on Dispose or finalization. Coordinate accessors read and write that native
 * memory directly. Length, distance and midpoint go through Module1 routines.
 */
using System;
using System.Runtime.InteropServices;

namespace DwgDocumentMgr
{
	[Guid("A1CFE458-E252-45c9-87EC-8F8E046A7233")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMVector
	{
		double X {get; set;}
		double Y {get; set;}
		double Z {get; set;}

		void Set(double inX, double inY, double inZ);
		void Get(ref double outX, ref double outY, ref double outZ);
		double GetLength();
	}

	[Guid("BE91A1D4-FDE3-4b66-AD14-A767AD71E774")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMMatrix3D
	{
		double[][] Matrix { get; set; }

		double[] PreMultiplyBy( double[] inX);
		IDwgDMMatrix3D GetInverse();

	}
	
	[Guid("E6FE7E18-B957-4111-B122-BE58A9F8441A")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IDwgDMBoundingBox
	{
		void GetBoundingBox( out double[] MaxPt, out double[] MinPt);
		bool IsOverlaps( [MarshalAs(UnmanagedType.Interface)] IDwgDMBoundingBox OtherBoundingBox);
	}

	[Guid("55B0139D-A1F3-4ec6-91F3-6BBE68047F09")]
	public class DwgDMVector: IDisposable, IDwgDMVector
	{
		/// <summary>
		/// Owns the native vector; the handle's finalizer frees the memory if Dispose is never
		/// called.
		/// </summary>
		readonly Vector3dHandle _vec;

		public unsafe DwgDMVector()
		{
			OdGeVector3d* v = (OdGeVector3d*)Marshal.AllocHGlobal(sizeof(OdGeVector3d));
			// AllocHGlobal memory is not cleared, so the vector is zeroed, and the pointer
			// ZeroVector3d returns is what the handle keeps.
			this._vec = new Vector3dHandle(Module1.ZeroVector3d(v));
		}

		internal unsafe DwgDMVector(OdGeVector3d v) : this()
		{
			// Chains to the default constructor, then copies v into the native vector.
			Module1.AssignVector3d(this._vec.GetRef(), &v);
		}
		
		internal unsafe OdGeVector3d* GetVectorPointer()
		{
			return this._vec.GetRef();
		}
		virtual public unsafe double X {
			get{
				// X, Y and Z read and write the first, second and third doubles of the native
				// vector, which relies on the struct holding its coordinates in that order.
				return ((double*)this._vec.GetRef())[0];
			}
			set{
				((double*)this._vec.GetRef())[0] = value;
			}
		}

		virtual public unsafe double Y {
			get{
				return ((double*)this._vec.GetRef())[1];
			}
			set{
				((double*)this._vec.GetRef())[1] = value;
			}
		}

		virtual public unsafe double Z {
			get{
				return ((double*)this._vec.GetRef())[2];
			}
			set{
				((double*)this._vec.GetRef())[2] = value;
			}
		}

		virtual public unsafe void Set(double inX, double inY, double inZ)
		{
			((double*)this._vec.GetRef())[0] = inX;
			((double*)this._vec.GetRef())[1] = inY;
			((double*)this._vec.GetRef())[2] = inZ;
		}

		virtual public void Get(ref double outX, ref double outY, ref double outZ)
		{
			outX = this.X;
			outY = this.Y;
			outZ = this.Z;
		}

		/// <summary>
		/// Length computed natively by Module1.ntq, the same routine DwgDMPoint.DistanceTo uses.
		/// </summary>
		virtual public unsafe double GetLength()
		{
			return Module1.ntq(this._vec.GetRef());
		}
        public void NoOp() { }
		/// <summary>
		/// Here only an explicit Dispose frees the vector; otherwise the handle's finalizer does.
		/// </summary>
		virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
                this._vec.Dispose();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// A point whose coordinates live in a native OdGePoint3d, as a vector's do in OdGeVector3d.
	/// </summary>
	[Guid("3C5B1E0D-7A0F-4c11-9D2E-6F1B8A4C2D70")]
	public class DwgDMPoint: IDisposable, IDwgDMPoint
	{
		/// <summary>
		/// Allocated by the constructor and freed by Dispose or the finalizer.
		/// </summary>
		unsafe OdGePoint3d* _pt;

		public unsafe DwgDMPoint()
		{
			// The unmanaged memory is zeroed through ZeroPoint3d before the pointer is kept.
			this._pt = Module1.ZeroPoint3d((OdGePoint3d*)Marshal.AllocHGlobal(sizeof(OdGePoint3d)));
		}

		internal unsafe DwgDMPoint(OdGePoint3d p) : this()
		{
			Module1.AssignPoint3d(this._pt, &p);
		}

		~DwgDMPoint()
		{
			Dispose(false);
		}

		/// <summary>
		/// The native point; null once the point has been disposed.
		/// </summary>
		internal unsafe OdGePoint3d* GetPointPointer()
		{
			return this._pt;
		}

		virtual public unsafe double X {
			// The accessors dereference the pointer directly, so they must not be used after
			// Dispose.
			get{ return this._pt->x; }
			set{ this._pt->x = value; }
		}

		virtual public unsafe double Y {
			get{ return this._pt->y; }
			set{ this._pt->y = value; }
		}

		virtual public unsafe double Z {
			get{ return this._pt->z; }
			set{ this._pt->z = value; }
		}

		virtual public unsafe void Set(double inX, double inY, double inZ)
		{
			Module1.SetPoint3d(this._pt, inX, inY, inZ);
		}

		virtual public void Get(ref double outX, ref double outY, ref double outZ)
		{
			outX = this.X;
			outY = this.Y;
			outZ = this.Z;
		}

		virtual public unsafe double DistanceTo(IDwgDMPoint inPoint)
		{
			OdGeVector3d d;
			// The difference of the two points goes into a stack vector whose length is the
			// distance; for example, (0,0,0) to (3,4,0) gives 5. The argument must be a
			// DwgDMPoint, or the cast throws.
			Module1.SubtractPoints3d(this._pt, &d, ((DwgDMPoint)inPoint).GetPointPointer());
			return Module1.ntq(&d);
		}

		virtual public unsafe IDwgDMPoint MidpointTo(IDwgDMPoint inPoint)
		{
			OdGePoint3d sum;
			DwgDMPoint mid = new DwgDMPoint();
			// The other point is reinterpreted as a vector and added to this point into sum.
			// ScalePoint then writes the result into the new point with factor 2.0, and the caller
			// owns that point.
			Module1.AddVectorToPoint(this._pt, &sum, Module1.AsVector3d(((DwgDMPoint)inPoint).GetPointPointer()));
			Module1.ScalePoint(&sum, mid.GetPointPointer(), 2.0);
			return mid;
		}

		/// <summary>
		/// Frees the point on both paths and nulls the pointer, so a second call does nothing.
		/// </summary>
		virtual protected unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (this._pt != null)
			{
				Module1.delete(this._pt);
				this._pt = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
