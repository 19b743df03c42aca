using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;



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

            this._theapp = new DwgDMApplication();
            return this._theapp;
            
        }

        /// <summary>
        /// The lookup uses only the simple type name, without namespace. The result is cast to T,
        /// which throws InvalidCastException if the created object is not a T.
        /// </summary>
        public T CreateObject<T>()
        {
            return (T)CreateObjectByName(typeof(T).Name);
        }

        /// <summary>
        /// Makes a new object of the class that the simple name names; an interface name IDwgDMX
        /// names the class DwgDMX. null when no class has that name.
        /// </summary>
        public virtual object CreateObjectByName(string name)
        {
            return CreateObjectByName(name, null);
        }

        /// <summary>
        /// With a kernel object, the class is made around it: through its (xv) constructor where
        /// it has one, else made without arguments and then given the object.
        /// </summary>
        internal static object CreateObjectByName(string name, DbObject obj)
        {
            if (name.StartsWith("IDwgDM"))
                name = name.Substring(1);
            Type type = typeof(DwgDMFactory).Assembly.GetType("DwgDocumentMgr." + name);
            if (type == null || type.IsAbstract || type.IsInterface || (obj != null && !typeof(DwgDMObject).IsAssignableFrom(type)))
                return null;
            if (obj == null)
                return Activator.CreateInstance(type, true);
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(xv) }, null);
            if (ctor != null)
                return ctor.Invoke(new object[] { new xv(obj) });
            DwgDMObject wrapper = (DwgDMObject)Activator.CreateInstance(type, true);
            wrapper._db = new xv(obj);
            return wrapper;
        }

        /// <summary>
        /// The wrapper of a drawing's object, by its kernel class name; null for an object whose
        /// class has no wrapper class.
        /// </summary>
        internal static DwgDMObject Wrap(DbObject obj)
        {
            return obj == null ? null : CreateObjectByName(Module1.ToDwgDMName(obj.ClassName), obj) as DwgDMObject;
        }

        /// <summary>
        /// The wrappers of objs that have a wrapper class, as T.
        /// </summary>
        internal static T[] WrapAll<T>(IEnumerable<DbObject> objs) where T : class
        {
            List<T> result = new List<T>();
            foreach (DbObject obj in objs)
            {
                T wrapper = Wrap(obj) as T;
                if (wrapper != null)
                    result.Add(wrapper);
            }
            return result.ToArray();
        }

        #endregion
    }
}
