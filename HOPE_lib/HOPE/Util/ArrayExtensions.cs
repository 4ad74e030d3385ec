/*
 * Array helpers that treat a null array as empty or as "not found" instead of throwing. Mutating
 * helpers take the array by ref and replace the caller's variable with a new or resized array,
 * because .NET arrays have a fixed length. Most of them start with EnsureExists, so a null array
 * becomes an empty one before any work is done. Lookups build on Array.IndexOf and
 * Array.FindIndex, so matching uses default equality or the given predicate.
 */
using System;
using System.Collections.Generic;
using HOPE.Types;
using System.Linq;


namespace HOPE.Util {

public static class ArrayExtensions {
	/// <summary>
	/// A null array gives -1; otherwise this is Array.IndexOf with default equality.
	/// </summary>
	public static int IndexOf<T>(this T[] list, T obj) {
		return (list!=null) ? Array.IndexOf(list,obj) : -1;
	}

	public static int IndexOf<T>(this T[] list, Predicate<T> match) {
		return (list!=null) ? Array.FindIndex(list,match) : -1;
	}

	public static bool Contains<T>(this T[] list, T obj) {
		return (list!=null) ? (IndexOf(list,obj) >= 0) : false;
	}

	public static T Find<T>(this T[] array, Predicate<T> match) {
		if (array != null)
			return Array.Find(array,match);
		else
			return default(T);
	}

	public static T[] FindAll<T>(this T[] array, Predicate<T> match) {
		if (array!=null)
			return Array.FindAll(array,match);
		else
			return null;
	}

	/// <summary>
	/// Returns true on the first item of list1, as yielded by ExistingItems, that list2 contains; a
	/// null list2 gives false.
	/// </summary>
	public static bool Contains2<T>(this ICollection<T> list1, ICollection<T> list2) {
		if (list2 != null) {
            foreach(T item in list1.ExistingItems()) {
				if (list2.Contains(item))
					return true;
			}
		}
		return false;
	}

	public static bool IsNullOrEmpty<T>(this ICollection<T> list) {
		return (list==null || list.Count==0);
	}

	public static bool IsEmpty<T>(this ICollection<T> list) {
		return (list.Count==0);
	}



	/// <summary>
	/// Copies every element except the one at index, so an index outside 0..Length-1 leaves a new
	/// array with the same contents.
	/// </summary>
	public static void RemoveItem(ref ObservationValue[] list, int index) {
		EnsureExists(ref list);
		List<ObservationValue> vals = new List<ObservationValue>();
		for (int i = 0; i < list.Length; i++) if (i != index) vals.Add(list[i]);

		list = vals.ToArray();
	}






	/// <summary>
	/// Leaves a non-null array untouched; a null one becomes a zero-length array in the caller's
	/// variable.
	/// </summary>
	public static void EnsureExists<T>(ref T[] list) {
		if (list == null)
			list = new T[0];
	}

	public static void Add<T>(ref T[] list, T obj) {
		EnsureExists(ref list);
		int N = list.Length;
        // Array.Resize allocates a new array and stores it through the ref, so other references to
        // the old array do not see the added item.
        Array.Resize(ref list, N+1);
        list[N] = obj;
	}

    public static void AddRange<T>(ref T[] dst, T[] src) {
        foreach(T val in src.Items())
            Add(ref dst, val);
    }

	/// <summary>
	/// Adds obj and returns true only when no element is equal to it; otherwise the array is left
	/// unchanged.
	/// </summary>
	public static bool TryAdd<T>(ref T[] list, T obj) {
		EnsureExists(ref list);
		bool bAdded = false;
		if (Contains(list,obj) == false) {
			Add(ref list,obj);
			bAdded = true;
		}
		return bAdded;
	}


	/// <summary>
	/// Replaces the first element equal to obj with obj itself, or appends obj when none is equal.
	/// </summary>
	public static void Set<T>(ref T[] list, T obj) {
		EnsureExists(ref list);
		int idx = IndexOf(list,obj);
		if (idx >= 0)
			list[idx] = obj;
		else
			Add(ref list,obj);
	}


	public static void Set<T>(ref T[] list, T obj, Predicate<T> match) {
		EnsureExists(ref list);
		int idx = Array.FindIndex(list,match);
		if (idx >= 0)
			list[idx] = obj;
		else
			Add(ref list,obj);
	}


	public static bool Remove<T>(ref T[] list, T obj) {
		EnsureExists(ref list);
		int idx = IndexOf(list,obj);
		return RemoveAt(ref list,idx);
	}

	public static bool Remove<T>(ref T[] list, Predicate<T> match) {
		EnsureExists(ref list);
		int idx = IndexOf(list,match);
		return RemoveAt(ref list,idx);
	}

    public static bool RemoveAt<T>(ref T[] list, int idx) {
        EnsureExists(ref list);
        bool bRemoved = false;
        // A negative idx, such as -1 from a failed lookup, returns false and leaves the array
        // unchanged.
        if (idx >= 0) {
            bRemoved = true;
            List<T> new_list = new List<T>();
            for (int k = 0; k < list.Length; ++k)
                if (k != idx)
                    new_list.Add(list[k]);
            list = new_list.ToArray();
        } 
        return bRemoved;
    }

    public static T GetAt<T>(T[] list, int idx) {
        return ((list != null) && (idx >= 0) && (list.Length > idx)) ? list[idx] : default(T);
    }

    public static T Last<T>(T[] list) {
        return GetAt(list, list.Length - 1);
    }

    public static void SetAt<T>(ref T[] list, int idx, T value) {
		EnsureExists(ref list);
        // Grows the array to fit idx: a length of 2 and an idx of 4 give a length of 5, with slots
        // 2 and 3 left as default(T).
        if (list.Length < idx + 1)
            Array.Resize(ref list, idx + 1);
        list[idx] = value;
    }

    /// <summary>
    /// Makes a shallow copy, so elements that are references are shared; null input gives null.
    /// </summary>
    public static T[] Clone<T>(T[] src) {
        T[] copy = null;
        if ( src != null ) {
            copy = new T[src.Length];
            Array.Copy(src, copy, src.Length);
        }
        return copy;
    }
}

}
