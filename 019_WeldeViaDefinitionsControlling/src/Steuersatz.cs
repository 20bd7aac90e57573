/*
 * Steuersatz holds a tax rate and the month from which it applies; DateTime.MinValue means it
 * applies from the start. Steuersaetze is a list of them exposed as an IBindingList. PerDate and
 * SetSteuer scan the whole list and use the last entry whose date lies strictly before the query
 * date. That entry is the latest start only when the list is in ascending date order, which
 * ApplySort produces through CompareTo. RemoveDuplicates also only sees neighbouring entries, so
 * sorting should come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace WeldeVia.Definitions.Controlling
{
    /// <summary>
    /// Ab einem bestimmten Monat gilt der angegebene Steuersatz
    /// </summary>
    public class Steuersatz : IComparable<Steuersatz>
    {
        private Double _steuer;
        /// <summary>
        /// MinValue marks a rate valid from the beginning; the Von getter shows it as "Start".
        /// </summary>
        private DateTime _von = DateTime.MinValue;

        public Steuersatz()
        {
        }

        public Steuersatz(DateTime date, double steuer)
        {
            _von = date;
            _steuer = steuer;
        }

        public String Von
        {
            get
            {
                // Invariant formatting gives text that the setter's invariant parse can read back.
                return (_von == DateTime.MinValue) ? "Start" : _von.ToString(CultureInfo.InvariantCulture);
            }
            set
            {
                try
                {
                    // Text that cannot be parsed, including "Start", is ignored and the previous
                    // date stays. DateTime.Parse uses the invariant culture, matching the getter.
                    DateTime date = DateTime.Parse(value, CultureInfo.InvariantCulture);
                    // The parsed date is cut to the first day of its month with no time, so a
                    // parsed 17th of a month at 10:00 becomes the 1st of that month at midnight.
                    _von = new DateTime(date.Year, date.Month, 1);
                }
                catch
                {
                }
            }
        }

        public Double Steuer
        {
            get
            {
                return _steuer;
            }
            set
            {
                _steuer = value;
            }
        }

        public DateTime Date
        {
            get
            {
                return _von;
            }
        }

        #region IComparable<Steuersatz> Members

        /// <summary>
        /// Compares by start date only and ignores the rate; other must not be null because it is
        /// dereferenced.
        /// </summary>
        public Int32 CompareTo(Steuersatz other)
        {
            return Date.CompareTo(other.Date);
        }

        #endregion IComparable<Steuersatz> Members
    }

    /// <summary>
    /// Liste von Steuersatzen
    /// </summary>
    public class Steuersaetze : List<Steuersatz>, IBindingList
    {
        /// <summary>
        /// Entfernen von mehreren Steuersatzen für ein Datum
        /// </summary>
        public void RemoveDuplicates()
        {
            // i only moves on when two neighbours differ. After RemoveAt the next entry slides
            // into i+1 and is compared again, so dates A, A, A, B keep only the first A. Equal
            // dates that are not neighbours both stay.
            for (int i = 0; ; )
            {
                if (i + 1 >= Count)
                    break;
                if (this[i].CompareTo(this[i + 1]) == 0)
                    RemoveAt(i + 1);
                else
                    i++;
            }
        }

        /// <summary>
        /// Liefert gültigen Steuersatz für ein Datum
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public Double PerDate(DateTime date)
        {
            // Stays 0.0 when the list is empty or no entry starts before date. With a Start entry
            // at 19 and an entry at 7 from the 1st of some month, a query on that exact 1st
            // returns 19 because the comparison is strict, and a later day returns 7.
            Double steuer = 0.0;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Date < date)
                    steuer = this[i].Steuer;
            }
            return steuer;
        }

        /// <summary>
        /// Setzen des Steuersatzes für ein Datum
        /// </summary>
        /// <param name="date"></param>
        /// <param name="steuer"></param>
        public void SetSteuer(DateTime date, Double steuer)
        {
            // Uses the same selection as PerDate. When no entry starts before date, nothing is
            // changed and no entry is added.
            Int32 index = -1;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Date < date)
                    index = i;
            }
            if (0 <= index)
                this[index].Steuer = steuer;
        }

        #region IBindingList Members

        /// <summary>
        /// Gets the object is allowed to be edited
        /// </summary>
        public Boolean AllowEdit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets whether new objects are allowed to be added
        /// </summary>
        public Boolean AllowNew
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the object is allowed to be removed
        /// </summary>
        public Boolean AllowRemove
        {
            get
            {
                return true;
            }
        }

        public void AddIndex(PropertyDescriptor property)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public object AddNew()
        {
            // The new entry has a MinValue date and rate 0, shows as "Start" and is appended at
            // the end, outside sorted order.
            Steuersatz result = new Steuersatz();
            Add(result);
            return result;
        }

        public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            // Ignores the given property and direction and sorts the whole list ascending by start
            // date; a null comparer makes List.Sort use the IComparable implementation.
            Sort(0, Count, null);
        }

        public int Find(PropertyDescriptor property, object key)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Boolean IsSorted
        {
            get
            {
                return false;
            }
        }

        public event ListChangedEventHandler ListChanged;

        public void RemoveIndex(PropertyDescriptor property)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void RemoveSort()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public ListSortDirection SortDirection
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public PropertyDescriptor SortProperty
        {
            get { return null; }
        }

        public Boolean SupportsChangeNotification
        {
            get { return false; }
        }

        public Boolean SupportsSearching
        {
            get { return false; }
        }

        public Boolean SupportsSorting
        {
            get { return false; }
        }

        #endregion IBindingList Members
    }
}
