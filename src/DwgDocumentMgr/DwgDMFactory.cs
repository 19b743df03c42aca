using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using RecentCADMgr;
using RecentCADMgr.CommonCAD;
using JalraFenTransactionMgrLib;
using OpenDesignTransaction;


namespace DwgDocumentMgr
{
    /// <summary>
    /// ServerClass event factoty implementation
    /// </summary>
    [Guid("171E0050-4A6C-4fb7-AAC1-976CE239EDB2")]
    public partial class DwgDMFactory: IDwgDMFactory
    {
        #region Variables

        DwgDMApplication _theapp = null;
        #endregion

        #region Private properties
        internal DwgDMApplication TheApp { get { return this._theapp; } }

        #endregion



        #region IDwgDMFactory Members

        /// <summary>
        /// constructor
        /// </summary>
        public DwgDMFactory()
        {
        }
        /// <summary>
        /// Return a COM Interface pointer to Open Design OLE automation server IApplication
        /// Interface using a string key.  
        /// </summary>
        /// <param name="key">Key identifying a third party application. </param>
        /// <returns>IApplication Interface</returns>
        public virtual IDwgDMApplication GetApplication(string key)
        {
            // The key is not read. The first call creates the application, and every later call,
            // whatever its key, returns that same instance.
            if (this._theapp != null)
                return this._theapp;

             DwgDMApplication theapp = new DwgDMApplication();

             this._theapp = theapp;

            return theapp;
            
        }

        /// <summary>
        /// The lookup uses only the simple type name, without namespace. The result is cast to T,
        /// which throws InvalidCastException if the created object is not a T.
        /// </summary>
        public T CreateObject<T>()
        {
            return (T)(object)CreateObjectByName(typeof(T).Name);
        }

        #endregion
    }
}
