/*
 * Holds a value that can be read only after SetValue has been called; reading Value earlier throws
 * InvalidOperationException. SetValue turns null or DBNull into default(TValue) and casts anything
 * else, which throws InvalidCastException on a type that doesn't match.
 */
using System;

namespace BravoFen.AccountingEntitiy.Prireren
{
    public class OutputParameter<TValue>
    {
        bool _valueSet;

        public TValue _value;

        public TValue Value
        {
            get
            {
                if (!_valueSet)
                {
                    throw new InvalidOperationException("Value not set.");
                }
                return _value;
            }
        }

        internal void SetValue(object value)
        {
            _valueSet = true;
            _value = value != null && !Convert.IsDBNull(value)
                ? (TValue)value
                : default;
        }
    }
}
