/*
 * Equality comparer for enum values that delegates both equality and hashing to the enum value's
 * own Equals and GetHashCode.
 */
using System;
using System.Collections.Generic;

namespace Template.Property
{
    public struct EnumComparer<T> : IEqualityComparer<T> where T : struct, Enum
    {
        public bool Equals(T x, T y) => x.Equals(y);
        public int GetHashCode(T obj) => obj.GetHashCode();
    }
}
