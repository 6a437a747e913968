/*
 * Holds an object value together with the FieldInfo it belongs to, plus the tag inherited from the
 * base class. It reports itself as ValueKind.Field, which is the kind CopyFrom checks before
 * copying from another instance.
 */
using System;
using System.Reflection;

namespace BFDX.ZENDETIA
{
    internal sealed class ValueFieldInfo : ValueBase
    {
        private object value;

        private FieldInfo field;

        public object GetValue()
        {
            return this.value;
        }

        public void SetValue(object value)
        {
            this.value = value;
        }

        public FieldInfo GetField()
        {
            return this.field;
        }

        public void SetField(FieldInfo value)
        {
            this.field = value;
        }

        public override ValueKind GetKind()
        {
            return ValueKind.Field;
        }

        /// <summary>
        /// Copies obj's state into this instance. The tag is copied before the kind check, so it
        /// changes even when a non-field source throws.
        /// </summary>
        public override CopyableBase CopyFrom(CopyableBase obj)
        {
            this.SetTag(obj.GetTag());
            switch (obj.GetKind())
            {
                case ValueKind.Field:
                    {
                        // The cast assumes that any source reporting Field is a ValueFieldInfo,
                        // and another class that reports Field would throw InvalidCastException.
                        ValueFieldInfo source = (ValueFieldInfo)obj;
                        this.SetValue(source.GetValue());
                        this.SetField(source.GetField());
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }
            }
            // Returning this lets a caller chain calls on the updated instance.
            return this;
        }

        public override CopyableBase Clone()
        {
            // The copy gets the same value and FieldInfo references, so a mutable value object is
            // shared between the original and the clone.
            ValueFieldInfo copy = new ValueFieldInfo();
            copy.SetValue(this.value);
            copy.SetField(this.field);
            copy.SetTag(this.GetTag());
            return copy;
        }
    }
}
