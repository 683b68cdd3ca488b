/*
 * Wraps one cell value so it can be used directly as a string, number, date or bool, or joined to
 * other values with + or &. Each numeric, date and bool conversion goes through System.Convert on
 * the stored object, so a DBNull cell throws InvalidCastException.
 */
using System;

namespace RALBERO
{
    public class RecordFields
    {
        System.Object v;

        public RecordFields(System.Object v1)
        {
            v = v1;
        }

        /// <summary>
        /// The index is not used: every index reads and writes the same single stored value, so
        /// field[0] and field[5] return the same object.
        /// </summary>
        public object this[int index]
        {
            get { return v; }
            set { v = value; }
        }

        public object value
        {
            get { return v; }
            set { v = value; }
        }

        public override string ToString()
        {
            return v.ToString();
        }

        public static implicit operator string(RecordFields m)
        {
            return m.ToString();
        }

        /// <summary>
        /// Convert rounds fractional inputs to the nearest even integer, so a stored 2.5 becomes 2
        /// and 3.5 becomes 4; values out of range throw OverflowException.
        /// </summary>
        public static implicit operator short(RecordFields m)
        {
            return Convert.ToInt16(m.v);
        }

        public static implicit operator int(RecordFields m)
        {
            return Convert.ToInt32(m.v);
        }

        public static implicit operator long(RecordFields m)
        {
            return Convert.ToInt64(m.v);
        }

        public static implicit operator byte(RecordFields m)
        {
            return Convert.ToByte(m.v);
        }

        public static implicit operator double(RecordFields m)
        {
            return Convert.ToDouble(m.v);
        }

        public static implicit operator decimal(RecordFields m)
        {
            return Convert.ToDecimal(m.v);
        }

        public static implicit operator DateTime(RecordFields m)
        {
            return Convert.ToDateTime(m.v);
        }

        public static implicit operator bool(RecordFields m)
        {
            return Convert.ToBoolean(m.v);
        }

        /// <summary>
        /// Both + and &amp; join string forms rather than adding: fields holding 5 and 7 give a new
        /// wrapper holding the string 57.
        /// </summary>
        public static RecordFields operator +(RecordFields r1, RecordFields r2)
        {
            return new RecordFields(r1.ToString() + r2.ToString());
        }

        public static RecordFields operator +(RecordFields r1, object r2)
        {
            return new RecordFields(r1.ToString() + r2);
        }

        public static RecordFields operator &(RecordFields r1, RecordFields r2)
        {
            return new RecordFields(r1.ToString() + r2.ToString());
        }

        public static RecordFields operator &(RecordFields r1, object r2)
        {
            return new RecordFields(r1.ToString() + r2);
        }
    }
}
