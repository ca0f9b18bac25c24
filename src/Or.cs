/*
 * Holds a value of one of two types, together with the flag IsT1ElseT2 that records which type it
 * was built as. Implicit conversions from T1, from T2 or from the swapped Or<T2, T1> build one
 * without an explicit constructor call.
 */
using System;

namespace Migrant
{
    public class Or<T1, T2>
    {
        private readonly object _value;

        public Or(T1 value)
        {
            _value = value;
            IsT1ElseT2 = true;
        }

        public Or(T2 value)
        {
            _value = value;
            IsT1ElseT2 = false;
        }

        /// <summary>
        /// Swapping the type order keeps the value and inverts the flag, so the flag still names
        /// the same type.
        /// </summary>
        public Or(Or<T2, T1> value)
        {
            _value = value.Value;
            IsT1ElseT2 = !value.IsT1ElseT2;
        }

        public object Value
        {
            get { return _value; }
        }

        public bool IsT1ElseT2 { get; private set; }

        /// <summary>
        /// Falls back to defaultValue when the other type is held or when the held value is null.
        /// </summary>
        public T1 GetValueOrDefaultOfT1(T1 defaultValue)
        {
            return (IsT1ElseT2 && _value != null) ? (T1)_value : defaultValue;
        }

        public T2 GetValueOrDefaultOfT2(T2 defaultValue)
        {
            return (!IsT1ElseT2 && _value != null) ? (T2)_value : defaultValue;
        }

        /// <summary>
        /// Unlike the overloads that take a default, this one throws when the other type is held,
        /// and its message names the held type.
        /// </summary>
        public T1 GetValueOrDefaultOfT1()
        {
            if (IsT1ElseT2)
                return (T1)_value;
            throw new InvalidOperationException("Or的值类型为:" + typeof(T2));
        }

        public T2 GetValueOrDefaultOfT2()
        {
            if (!IsT1ElseT2)
                return (T2)_value;
            throw new InvalidOperationException("Or的值类型为:" + typeof(T1));
        }

        public static implicit operator Or<T1, T2>(T1 value)
        {
            return new Or<T1, T2>(value);
        }
        public static implicit operator Or<T1, T2>(T2 value)
        {
            return new Or<T1, T2>(value);
        }

        public static implicit operator Or<T1, T2>(Or<T2, T1> value)
        {
            return new Or<T1, T2>(value);
        }

        public override int GetHashCode()
        {
            return (_value == null) ? base.GetHashCode() : _value.GetHashCode();
        }

        /// <summary>
        /// Compares the held value with the argument itself, so an Or holding 5 equals the plain
        /// int 5; GetHashCode matches this by hashing the held value.
        /// </summary>
        public override bool Equals(object value)
        {
            return (_value == null) ? (value == null) : _value.Equals(value);
        }

        public override string ToString()
        {
            return (_value == null) ? string.Empty : _value.ToString();
        }
    }
}
