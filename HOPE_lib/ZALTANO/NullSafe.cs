/*
 * Lazy iterators that let callers enumerate a null sequence as empty and, if wanted, skip null
 * items.
 */
using System.Collections.Generic;

namespace ZALTANO
{
    namespace EnumExt
	{
		public class NullSafe
		{
			public static IEnumerable<T> Items<T>(IEnumerable<T> list)
			{
				// Because this is an iterator, the null check runs on the first MoveNext, not when
				// Items is called.
				if (list != null) {
					foreach (T item in list)
						yield return item;
				}
			}

			public static IEnumerable<T> ExistingItems<T>(IEnumerable<T> list)
			{
				foreach (T item in Items(list))  // Use Items for Null-safe behavior
					if (item != null)
						yield return item;
			}

			public NullSafe()
			{
			}
		}
	}
}
