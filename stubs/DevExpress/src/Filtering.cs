// Stands in for DevExpress WinForms (DevExpress.Data.Filtering): criteria as the screens build and
// parse them ("6 & KStType = KStType", column auto-filters), evaluated against a row's fields.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// DevExpress defines many more functions, such as Iif, Len and Substring; a criterion that
    /// names one of them makes Enum.Parse throw in this stub.
    /// </summary>
    public enum FunctionOperatorType { StartsWith, EndsWith, Contains, Upper, Lower, IsNullOrEmpty }
    public enum GroupOperatorType { And, Or }

    public abstract class CriteriaOperator
    {
        /// <summary>
        /// The parameters are ignored here; DevExpress substitutes them for the ? placeholders in
        /// the criteria text.
        /// </summary>
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new Parser(criteria).Parse();
        }

        public static CriteriaOperator And(params CriteriaOperator[] operands)
        {
            var list = operands.Where(o => !ReferenceEquals(o, null)).ToList();
            return list.Count == 0 ? null : list.Count == 1 ? list[0] : new GroupOperator(GroupOperatorType.And, list.ToArray());
        }

        /// <summary>The value of this criterion for a row whose fields <paramref name="field"/> reads.</summary>
        public abstract object Evaluate(Func<string, object> field);

        public bool Fit(Func<string, object> field) => Evaluate(field) is bool b && b;

        internal static int Compare(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a.GetType() == b.GetType() && a is IComparable c) return c.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.CurrentCultureIgnoreCase);
        }

        static bool IsNumber(object o) => o is int || o is long || o is short || o is byte || o is decimal || o is double || o is float || o is uint || o is ulong || o is ushort || o is sbyte || o is Enum;

        class Parser
        {
            readonly List<string> _tokens = new List<string>();
            int _pos;

            public Parser(string text)
            {
                foreach (Match m in Regex.Matches(text, @"\s*('(?:[^']|'')*'|\[[^\]]*\]|\d+(?:\.\d+)?|[A-Za-z_][\w.]*|<>|!=|<=|>=|==|&&|\|\||\S)"))
                    _tokens.Add(m.Groups[1].Value);
            }

            string Peek => _pos < _tokens.Count ? _tokens[_pos] : null;
            bool Take(params string[] any) { if (Peek != null && any.Any(a => string.Equals(a, Peek, StringComparison.OrdinalIgnoreCase))) { _pos++; return true; } return false; }

            public CriteriaOperator Parse() => Or();

            CriteriaOperator Or() { var l = And(); while (Take("Or", "||")) l = new GroupOperator(GroupOperatorType.Or, l, And()); return l; }
            CriteriaOperator And() { var l = Not(); while (Take("And", "&&")) l = new GroupOperator(GroupOperatorType.And, l, Not()); return l; }
            CriteriaOperator Not() => Take("Not", "!") ? new UnaryOperator(Not()) : Comparison();

            CriteriaOperator Comparison()
            {
                var l = Bits();
                var op = Peek;
                if (op != null && new[] { "=", "==", "<>", "!=", "<", ">", "<=", ">=", "Like" }.Contains(op, StringComparer.OrdinalIgnoreCase))
                {
                    _pos++;
                    return new BinaryOperator(l, Bits(), op.ToLowerInvariant());
                }
                return l;
            }

            CriteriaOperator Bits() { var l = Sum(); while (Peek == "&" || Peek == "|") { var op = _tokens[_pos++]; l = new BinaryOperator(l, Sum(), op); } return l; }
            CriteriaOperator Sum() { var l = Atom(); while (Peek == "+" || Peek == "-") { var op = _tokens[_pos++]; l = new BinaryOperator(l, Atom(), op); } return l; }

            CriteriaOperator Atom()
            {
                var t = _tokens[_pos++];
                if (t == "(") { var inner = Or(); Take(")"); return inner; }
                if (t.StartsWith("'")) return new OperandValue(t.Substring(1, t.Length - 2).Replace("''", "'"));
                if (t.StartsWith("[")) return new OperandProperty(t.Substring(1, t.Length - 2));
                if (char.IsDigit(t[0])) return new OperandValue(t.Contains(".") ? (object)decimal.Parse(t, CultureInfo.InvariantCulture) : long.Parse(t, CultureInfo.InvariantCulture));
                if (t == "-") return new BinaryOperator(new OperandValue(0L), Atom(), "-");
                if (string.Equals(t, "True", StringComparison.OrdinalIgnoreCase)) return new OperandValue(true);
                if (string.Equals(t, "False", StringComparison.OrdinalIgnoreCase)) return new OperandValue(false);
                if (string.Equals(t, "Null", StringComparison.OrdinalIgnoreCase)) return new OperandValue(null);
                if (Take("("))
                {
                    var args = new List<CriteriaOperator>();
                    while (!Take(")")) { args.Add(Or()); Take(","); }
                    return new FunctionOperator((FunctionOperatorType)Enum.Parse(typeof(FunctionOperatorType), t, true), args.ToArray());
                }
                return new OperandProperty(t);
            }
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public override object Evaluate(Func<string, object> field) => field(PropertyName);
        public override string ToString() => "[" + PropertyName + "]";
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }
        public object Value { get; set; }
        public override object Evaluate(Func<string, object> field) => Value;
        public override string ToString() => Value is string s ? "'" + s.Replace("'", "''") + "'" : Convert.ToString(Value, CultureInfo.InvariantCulture);
    }

    public class BinaryOperator : CriteriaOperator
    {
        readonly string _op;

        internal BinaryOperator(CriteriaOperator left, CriteriaOperator right, string op) { LeftOperand = left; RightOperand = right; _op = op; }
        public BinaryOperator(string propertyName, object value) : this(new OperandProperty(propertyName), new OperandValue(value), "=") { }

        public CriteriaOperator LeftOperand { get; }
        public CriteriaOperator RightOperand { get; }

        public override object Evaluate(Func<string, object> field)
        {
            object a = LeftOperand.Evaluate(field), b = RightOperand.Evaluate(field);
            switch (_op)
            {
                case "&": return Convert.ToInt64(a) & Convert.ToInt64(b);
                case "|": return Convert.ToInt64(a) | Convert.ToInt64(b);
                case "+": return a is string || b is string ? (object)(Convert.ToString(a) + Convert.ToString(b)) : Convert.ToDecimal(a) + Convert.ToDecimal(b);
                case "-": return Convert.ToDecimal(a) - Convert.ToDecimal(b);
                case "=": case "==": return Compare(a, b) == 0;
                case "<>": case "!=": return Compare(a, b) != 0;
                case "<": return Compare(a, b) < 0;
                case ">": return Compare(a, b) > 0;
                case "<=": return Compare(a, b) <= 0;
                case ">=": return Compare(a, b) >= 0;
                default: // like
                    var pattern = "^" + Regex.Escape(Convert.ToString(b)).Replace("%", ".*").Replace("_", ".") + "$";
                    return Regex.IsMatch(Convert.ToString(a) ?? "", pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
        }

        public override string ToString() => $"{LeftOperand} {_op} {RightOperand}";
    }

    public class UnaryOperator : CriteriaOperator
    {
        /// <summary>
        /// This stub's unary operator is always a logical Not; DevExpress's UnaryOperator also
        /// takes an operator type such as Minus, IsNull or BitwiseNot.
        /// </summary>
        public UnaryOperator(CriteriaOperator operand) { Operand = operand; }
        public CriteriaOperator Operand { get; }
        public override object Evaluate(Func<string, object> field) => !(Operand.Evaluate(field) is bool b && b);
        public override string ToString() => "Not " + Operand;
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = operands.ToList(); }
        public GroupOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }
        public override object Evaluate(Func<string, object> field) => OperatorType == GroupOperatorType.And ? Operands.All(o => o.Fit(field)) : Operands.Any(o => o.Fit(field));
        public override string ToString() => string.Join(OperatorType == GroupOperatorType.And ? " And " : " Or ", Operands.Select(o => "(" + o + ")"));
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) { OperatorType = type; Operands = operands.ToList(); }
        public FunctionOperatorType OperatorType { get; }
        public List<CriteriaOperator> Operands { get; }

        public override object Evaluate(Func<string, object> field)
        {
            var v = Operands.Select(o => Convert.ToString(o.Evaluate(field), CultureInfo.CurrentCulture) ?? "").ToArray();
            switch (OperatorType)
            {
                case FunctionOperatorType.StartsWith: return v[0].StartsWith(v[1], StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.EndsWith: return v[0].EndsWith(v[1], StringComparison.CurrentCultureIgnoreCase);
                case FunctionOperatorType.Contains: return v[0].IndexOf(v[1], StringComparison.CurrentCultureIgnoreCase) >= 0;
                case FunctionOperatorType.Upper: return v[0].ToUpper();
                case FunctionOperatorType.Lower: return v[0].ToLower();
                default: return v[0].Length == 0;
            }
        }

        public override string ToString() => OperatorType + "(" + string.Join(", ", Operands) + ")";
    }
}
