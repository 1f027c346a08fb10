// Stand-in for DevExpress (Data, Data.Filtering): written from this program's calls.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction aAction, int aControllerRow)
        {
            Action = aAction;
            ControllerRow = aControllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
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
            PropertyName = aPropertyName;
            Value = aValue;
            OperatorType = aType;
        }

        public string PropertyName { get; }
        public object Value { get; }
        public BinaryOperatorType OperatorType { get; }

        public override bool Fit(object aRow)
        {
            PropertyDescriptor p = TypeDescriptor.GetProperties(aRow)[PropertyName];
            object v = p?.GetValue(aRow);
            if (v == null || Value == null)
            {
                return OperatorType == BinaryOperatorType.Equal ? v == Value : OperatorType == BinaryOperatorType.NotEqual && v != Value;
            }
            int c = v is IComparable ? ((IComparable)v).CompareTo(Convert.ChangeType(Value, v.GetType())) : Equals(v, Value) ? 0 : 1;
            switch (OperatorType)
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
            return "[" + PropertyName + "] " + ops[(int)OperatorType] + " " + (Value is DateTime ? "#" + ((DateTime)Value).ToString("o") + "#" : "'" + Value + "'");
        }
    }
}
