/*
 * Base for commands tied to a handler of type T; it exposes that handler and its URL root, and
 * copies a context with a new patient subject.
 */
using HOPE.Types;
using ZALTANO;
namespace HOPE.Util
{
    public abstract class HOPE_Command<T>:CommandDescriptor where T:HOPE_CommandHandler
    {
        /// <summary>
        /// The as cast gives null when Handler is not a T.
        /// </summary>
        public T MyHandler { get { return this.Handler as T; } }

        public string UrlRoot { get { return this.MyHandler.GetUrlRoot(); } }
        
        public HOPE_Command(string name,string descr):base(name,descr)
        {
        }

        public static Context CreateCtx(Context ctx, PatientRef p_ref)
        {
            var newctx = ObjectCopier.Clone(ctx);
            newctx.subject = p_ref;
            return newctx;
        }


    }
}
