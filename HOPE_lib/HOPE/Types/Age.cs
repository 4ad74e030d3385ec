/*
 * Holds a signed count of days and shows it as whole weeks plus leftover days, with arithmetic,
 * comparison and conversions against Date and DateTime values. Most operators and helpers return
 * null or false for a null operand instead of throwing.
 */
using System;
using System.Linq;

namespace HOPE.Types
{
    public class Age
    {
        public int TotalDays = 0;

        public Age(int total_days=0)
        {
            TotalDays = total_days;
        }
        public Age(int weeks, int days)
        {
            TotalDays = weeks * 7 + days;
        }
        public Age(TimeSpan ts)
        {
            // The cast truncates toward zero, so 2.9 days becomes 2.
            TotalDays= (int)ts.TotalDays;
        }

        /// <summary>
        /// Integer division and remainder truncate toward zero, so -10 days gives Weeks -1 and Days
        /// -3, printed as "-1+-3".
        /// </summary>
        public int Weeks { get => TotalDays / 7; }
        public int Days { get => TotalDays % 7; }

        public override string ToString()
        {
            return Weeks + "+" + Days;
        }
        public static Age operator +(Age a, Age b)
        {
            if (a != null && b!=null)
                return new Age(a.TotalDays+b.TotalDays);
            else
                return null;
        }
        public static Age operator -(Age a, Age b)
        {
            if (a != null && b != null)
                return new Age(a.TotalDays - b.TotalDays);
            else
                return null;
        }

        public static bool operator <(Age a, Age b)
        {
            // Lifted int comparison: if either side is null, both < and > are false.
            return a?.TotalDays < b?.TotalDays;
        }
        public static bool operator >(Age a, Age b)
        {
            return b < a;
        }
        public static bool operator ==(Age a, Age b)
        {
            // Equality compares only day counts, so Age(1,3) equals Age(10); two nulls are equal.
            return a?.TotalDays == b?.TotalDays;
        }
        public static bool operator !=(Age a, Age b)
        {
            return !(a==b);
        }
        public override bool Equals(object obj)
        {
            Age a=obj as Age;
            if(a!=null)
                return (this == a);
            return false;
        }
        public override int GetHashCode()
        {
            return TotalDays.GetHashCode();
        }

        public static Age Max(Age a, Age b)
        {
            if (a!=null && b!=null)
                return a.TotalDays > b.TotalDays ? a:b;
            else
                return null;
        }

        public static Age Min(Age a, Age b)
        {
            if (a != null && b != null)
                return a.TotalDays < b.TotalDays ? a : b;
            else
                return null;
        }

        public static Age Diff(DateTime a, Date b)
        {
            if (b != null)
            {
                // Fractional days from the DateTime subtraction are truncated by the cast.
                TimeSpan ts=a-b.ToDateTime();
                return new Age((int)ts.TotalDays);
            }else
                return null;
        }

        public static Age Diff(Date a, DateTime b)
        {
            if (a != null)
            {
                Age res=Diff(b, a);
                // The call computes b minus a, so negating gives a minus b.
                res.TotalDays = -res.TotalDays;
                return res;
            }
            else
                return null;
        }

        public static Age Diff(Date a, Date b)
        {
            return Diff(a.ToDateTime(), b);
        }

        public static Date Sum(Date a, Age b)
        {
            return a.Sum(b.TotalDays);
        }

        public static bool TryParse(string w, string d,out Age age)
        {
            int week, day;
            // For "3" and "2" this yields 23 days; if either string fails to parse, age is null
            // and false is returned.
            if(int.TryParse(w, out week) && int.TryParse(d, out day))
                age=new Age(week * 7 + day);
            else
                age=null;
            return age != null;
        }
    }
}
