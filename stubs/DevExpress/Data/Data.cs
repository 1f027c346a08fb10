// Stand-in for DevExpress (Data, Data.Filtering): written from this program's calls.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual }

    // A filter condition; Fit tells whether a row (an object with the named properties) passes it.
    public abstract class CriteriaOperator
    {
        public abstract bool Fit(object aRow);

        public static CriteriaOperator And(CriteriaOperator aLeft, CriteriaOperator aRight)
        {
            return new GroupOperator(aLeft, aRight);
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        readonly CriteriaOperator[] fOperands;

        public GroupOperator(params CriteriaOperator[] aOperands)
        {
            fOperands = aOperands;
        }

        public override bool Fit(object aRow)
        {
            foreach (CriteriaOperator o in fOperands)
            {
                if (o != null && !o.Fit(aRow))
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return "(" + string.Join(" And ", Array.ConvertAll(fOperands, o => Convert.ToString(o))) + ")";
        }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string aPropertyName, object aValue, BinaryOperatorType aType)
        {
            fPropertyName = aPropertyName;
            fValue = aValue;
            fOperatorType = aType;
        }

        readonly string fPropertyName;
        readonly object fValue;
        readonly BinaryOperatorType fOperatorType;

        public override bool Fit(object aRow)
        {
            PropertyDescriptor p = TypeDescriptor.GetProperties(aRow)[fPropertyName];
            object v = p?.GetValue(aRow);
            if (v == null || fValue == null)
            {
                return fOperatorType == BinaryOperatorType.Equal ? v == fValue : fOperatorType == BinaryOperatorType.NotEqual && v != fValue;
            }
            int c = v is IComparable ? ((IComparable)v).CompareTo(Convert.ChangeType(fValue, v.GetType())) : Equals(v, fValue) ? 0 : 1;
            switch (fOperatorType)
            {
                case BinaryOperatorType.Equal: return c == 0;
                case BinaryOperatorType.NotEqual: return c != 0;
                case BinaryOperatorType.Greater: return c > 0;
                case BinaryOperatorType.Less: return c < 0;
                case BinaryOperatorType.LessOrEqual: return c <= 0;
                default: return c >= 0;
            }
        }

        public override string ToString()
        {
            string[] ops = { "=", "<>", ">", "<", "<=", ">=" };
            return "[" + fPropertyName + "] " + ops[(int)fOperatorType] + " " + (fValue is DateTime ? "#" + ((DateTime)fValue).ToString("o") + "#" : "'" + fValue + "'");
        }
    }
}
