/*
 * Declares an empty context class that holds no state.
 */
namespace HOPE.Util
{
    public class ClientContext
    {
		public ClientContext()
		{

		}
	}
}
