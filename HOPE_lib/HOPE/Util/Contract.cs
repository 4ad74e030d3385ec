/*
 * Checks pre- and postconditions: a false Require throws PreconditionException with a
 * "Precondition violation: " prefix, a false Ensure throws InternalErrorException with the bare
 * text, and both first pass a tagged message to the optional static Logger.
 */
using System;
using HOPE.Types;

namespace HOPE.Util
{
    public class Contract
    {
        public delegate void LoggerDelegate(String s);

        public static LoggerDelegate Logger;

        public static void Require(bool expr, string txt = "")
        {
            if (!expr)
            {
                if (Logger != null) Logger("Require " + txt);
                throw new PreconditionException("Precondition violation: " + txt);
            }
        }

        public static void Ensure(bool expr, string txt = "")
        {
            if (!expr)
            {
                if (Logger != null) Logger("Ensure " + txt);
                throw new InternalErrorException( txt);
            }
        }
    }
}
