using System.Linq;
using ZALTANO;
using HOPE.Types;

namespace DigiROP.Util
{
    /// this class encapsulated a HOPE object in a handle
    /// handle pattern protects the application assumptions of finegrained
    /// control of which objects that shall be sent to the client.
    ///
    /// due to the too optimistic synchornous objects that may become stale at any time we must and should use this layer

    public class Handle<T>
    {
        protected T m_obj;
        /// <summary>
        /// Starts dirty, but the constructor clears the flag, so a new handle trusts the object it
        /// was given.
        /// </summary>
        protected bool m_dirty = true;

        public Handle(T obj)
        {
            m_obj = obj;
            m_dirty = false;
        }

        public virtual T Obj
        {
            get
            {
                // A read after Touch reloads first. The base Reload does nothing, so a plain
                // handle just clears the flag.
                if (IsTouched)
                {
                    Reload();
                    m_dirty = false;
                }
                return m_obj;
            }
            set
            {
                m_obj = value;
                m_dirty = false;
            }
        }

        public void Touch()
        {
            m_dirty = true;
        }

        public bool IsTouched { get { return m_dirty; } }

        public virtual void Reload() { } //implement by instance 

    }

    public class ROPPatientHdl : Handle<ROPPatient>
    {

        public ROPPatientHdl(ROPPatient obj)
            : base(obj) { }

        public override void Reload()
        {
            // The lookup uses the reference of the held object. If there is no shared client, the
            // held object becomes null.
            m_obj = DigiROPClient.Instance?.Lookup(ObjRef());
        }

        public PatientRef ObjRef()
        {
            return m_obj?.patient?.ToRef<PatientRef>();
        }
    }
}
