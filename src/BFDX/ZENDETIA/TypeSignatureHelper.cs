/*
 * Breaks a reflected type into its by-ref, pointer and array layers and rebuilds types from those
 * layers. GetRankSpecs and ParseRankSpecs push the outermost layer first, so ApplyRankSpecs pops
 * the innermost first and wraps outward, giving back the original nesting.
 */
using System;
using System.Collections.Generic;

namespace BFDX.ZENDETIA
{
    internal static class TypeSignatureHelper
    {
        public static Type GetUnderlyingType(Type type)
        {
            Type current = type;
            // Strips every layer in turn, for example int[]& becomes int[] and then int; a null
            // type throws NullReferenceException.
            while (current.IsByRef || current.IsArray || current.IsPointer)
            {
                current = current.GetElementType();
            }
            return current;
        }

        public static Type GetElementTypeOrSelf(Type type)
        {
            if (type.HasElementType)
            {
                // Only a by-ref or pointer loses one layer, so int*& becomes int*, while int[]
                // comes back unchanged.
                if (!type.IsArray)
                {
                    type = type.GetElementType();
                }
            }
            return type;
        }

        /// <summary>
        /// Records layers from the outermost inward. For example, int[,]&amp; yields ByRef, then
        /// Array with rank 2.
        /// </summary>
        public static Stack<RankSpec> GetRankSpecs(Type type)
        {
            Stack<RankSpec> specs = new Stack<RankSpec>();
            Type current = type;
            while (true)
            {
                if (current.IsArray)
                {
                    specs.Push(new RankSpec { Kind = SpecKind.Array, Rank = current.GetArrayRank() });
                }
                else if (current.IsByRef)
                {
                    specs.Push(new RankSpec { Kind = SpecKind.ByRef });
                }
                else if (current.IsPointer)
                {
                    specs.Push(new RankSpec { Kind = SpecKind.Pointer });
                }
                else
                {
                    // Stops at the first type with no layer, so the stack holds only the layers
                    // and never the base type.
                    break;
                }
                current = current.GetElementType();
            }
            return specs;
        }

        public static Stack<RankSpec> ParseRankSpecs(string str)
        {
            string remaining = str;
            Stack<RankSpec> specs = new Stack<RankSpec>();
            while (true)
            {
                // Scans from the end of the string, so the rightmost suffix, which is the
                // outermost layer, is pushed first. Substring then drops exactly one character for
                // each match.
                if (remaining.EndsWith(Strings.adq(1482030115), StringComparison.Ordinal))
                {
                    specs.Push(new RankSpec { Kind = SpecKind.ByRef });
                    remaining = remaining.Substring(0, remaining.Length - 1);
                    continue;
                }
                if (remaining.EndsWith(Strings.adq(1482030123), StringComparison.Ordinal))
                {
                    specs.Push(new RankSpec { Kind = SpecKind.Pointer });
                    remaining = remaining.Substring(0, remaining.Length - 1);
                    continue;
                }
                // Array suffixes are not recognised here, and only the stack is returned, not the
                // shortened name.
                break;
            }
            return specs;
        }

        public static Type ApplyRankSpecs(Type type, Stack<RankSpec> specs)
        {
            // Runs until specs is empty, so the caller's list is consumed.
            while (specs.Count > 0)
            {
                RankSpec spec = specs.Pop();
                // A kind outside the three cases is still popped but leaves type unchanged.
                switch (spec.Kind)
                {
                    case SpecKind.Array:
                        {
                            // The parameterless overload gives the ordinary zero-based vector,
                            // because MakeArrayType(1) builds a different rank-1 multidimensional
                            // array type. For example, popping Array rank 2 and then ByRef onto
                            // int gives int[,] and then int[,]&.
                            if (spec.Rank == 1)
                            {
                                type = type.MakeArrayType();
                            }
                            else
                            {
                                type = type.MakeArrayType(spec.Rank);
                            }
                            break;
                        }
                    case SpecKind.ByRef:
                        {
                            type = type.MakeByRefType();
                            break;
                        }
                    case SpecKind.Pointer:
                        {
                            type = type.MakePointerType();
                            break;
                        }
                }
            }
            return type;
        }
    }
}
