/*
 * Holds small shared types: the result of a price-decimals check, the tick colour styles, two
 * language enumerations with the same values, and a binding list that sorts itself. The sortable
 * list works on its own copy of the passed list, so sorting never reorders the caller's list.
 * ApplySortCore sorts that copy in place and then raises a Reset, so a bound grid redraws every
 * row.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Garvevio.Common
{
    /// <summary>The allowed fraction digits of a price, as the price checks report them.</summary>
    public class ExpressionEvalResult
    {
        public string EvaluationResult;
        public bool IsExpressionValid;
        public int requiredFractionLength;
        public int parameterFractionlength;
    }

    /// <summary>HTML colours of a price tick, for ColorTranslator.FromHtml.</summary>
    public abstract class PriceColorStyle
    {
        public string TickDirectionUp;
        public string TickDirectionDown;
        public string TickDirectionEqual;
    }

    /// <summary>Down red, up green; an unchanged price keeps the white of the list.</summary>
    public class PriceColorStyleTwo : PriceColorStyle
    {
        public PriceColorStyleTwo()
        {
            TickDirectionUp = "#008000";
            TickDirectionDown = "#FF0000";
            TickDirectionEqual = "#FFFFFF";
        }
    }

    /// <summary>Down red, up green, equal blue.</summary>
    public class PriceColorStyleThree : PriceColorStyle
    {
        public PriceColorStyleThree()
        {
            TickDirectionUp = "#008000";
            TickDirectionDown = "#FF0000";
            TickDirectionEqual = "#0000FF";
        }
    }

    public class GarvevioConfiguration
    {
        public enum enuLangauge
        {
            Arabic = 1,
            English = 2
        }
    }

    public enum enumLanguage
    {
        Arabic = 1,
        English = 2
    }

    /// <summary>A BindingList that a DataGridView can sort by clicking a column header.</summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool sorted;
        private ListSortDirection direction;
        private PropertyDescriptor property;

        /// <summary>
        /// The list is copied, so items added to the source list later do not appear here.
        /// </summary>
        public SortableBindingList(IList<T> list) : base(new List<T>(list))
        {
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return sorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return direction; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return property; }
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection dir)
        {
            List<T> items = (List<T>)Items;
            items.Sort(delegate(T a, T b)
            {
                // Comparer<object>.Default compares through IComparable, so the values of one
                // property must be comparable with each other, and a null sorts before any value.
                // Descending negates the result: comparing 3 with 5 gives -1 ascending and 1
                // descending.
                int result = Comparer<object>.Default.Compare(prop.GetValue(a), prop.GetValue(b));
                return dir == ListSortDirection.Ascending ? result : -result;
            });
            // The property and direction are stored only after the sort succeeds, so a comparer
            // exception leaves the previous sort state reported.
            property = prop;
            direction = dir;
            sorted = true;
            // A Reset with index -1 tells bound controls that the whole list changed, so they
            // reread every row instead of one item.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Only the flag is cleared; the items keep the order of the last sort.
            sorted = false;
        }
    }
}
