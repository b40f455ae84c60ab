/*
 * Holds the lexer's mutable state between token calls: the current LexerMode and two nesting
 * counts, one for parentheses and one for curly braces. The three public fields are the storage,
 * and the lower-case properties mode, parenOpen and curlOpen read and write those same fields;
 * FSharp.Core attributes on the properties give them record field positions 0, 1 and 2. Equality,
 * hashing and ordering all use the same three values, checked in the order mode, then ParenDepth,
 * then CurlDepth.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Microsoft.FSharp.Core;

public static partial class Lexer {
    [CompilationMapping(SourceConstructFlags.RecordType)]
    [Serializable]
    public sealed class LexerContext : IEquatable<LexerContext>, IStructuralEquatable, IComparable<LexerContext>, IComparable, IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public Lexer.LexerMode CurrentMode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int ParenDepth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int CurlDepth;
        /// <summary>
        /// These properties add no logic. For example, writing parenOpen is the same as writing
        /// ParenDepth.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.Field, 0)]
        public Lexer.LexerMode mode { get { return CurrentMode; } set { CurrentMode = value; } }
        [CompilationMapping(SourceConstructFlags.Field, 1)]
        public int parenOpen { get { return ParenDepth; } set { ParenDepth = value; } }
        [CompilationMapping(SourceConstructFlags.Field, 2)]
        public int curlOpen { get { return CurlDepth; } set { CurlDepth = value; } }
        /// <summary>
        /// Stores the arguments as given, without validation. For example, new
        /// LexerContext(LexerMode.TextMode, 0, 0) starts in text mode with no open parentheses or
        /// braces.
        /// </summary>
        public LexerContext(LexerMode mode, int parenOpen, int curlOpen) {
            this.CurrentMode = mode;
            this.ParenDepth = parenOpen;
            this.CurlDepth = curlOpen;
        }
        /// <summary>
        /// Builds the text through FSharp.Core's structured %+A printing, which prints the record's
        /// fields by name.
        /// </summary>
        public override string ToString() {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LexerContext, string>>(new PrintfFormat<FSharpFunc<LexerContext, string>, Unit, string, string, LexerContext>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Orders lexicographically: mode first, then ParenDepth, then CurlDepth. Example:
        /// (TextMode,1,5) against (TextMode,2,0) has equal modes, then 1 &lt; 2 gives -1, and the
        /// curl counts are never read. Because the mode step returns a tag difference, only the
        /// sign of the result is meaningful; BlockMode against ArgumentMode returns -3. A null
        /// argument sorts below any instance, so the result is 1.
        /// </summary>
        public int CompareTo(LexerContext obj) {
            if (this != null) {
                if (obj != null) {
                    int modeOrder = this.CurrentMode.CompareTo(obj.CurrentMode, LanguagePrimitives.GenericComparer);
                    if (modeOrder < 0) {
                        return modeOrder;
                    }
                    else if (modeOrder > 0) {
                        return modeOrder;
                    }
                    else {
                        int parenOrder = this.ParenDepth < obj.ParenDepth ? -1 : (this.ParenDepth > obj.ParenDepth ? 1 : 0);
                        if (parenOrder < 0) {
                            return parenOrder;
                        }
                        else if (parenOrder > 0) {
                            return parenOrder;
                        }
                        else {
                            return this.CurlDepth < obj.CurlDepth ? -1 : (this.CurlDepth > obj.CurlDepth ? 1 : 0);
                        }
                    }
                }
                else {
                    return 1;
                }
            }
            else {
                if (obj != null) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// The cast throws InvalidCastException for an argument of any other type. A null argument
        /// passes the cast and yields 1.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((LexerContext)obj);
        }
        /// <summary>
        /// Same order as the typed CompareTo, except that comp is handed on to the mode comparison.
        /// The two integer counts ignore comp.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            LexerContext other = (LexerContext)obj;
            if (this != null) {
                if (other != null) {
                    int modeOrder = this.CurrentMode.CompareTo(other.CurrentMode, comp);
                    if (modeOrder < 0) {
                        return modeOrder;
                    }
                    else if (modeOrder > 0) {
                        return modeOrder;
                    }
                    else {
                        int parenOrder = this.ParenDepth < other.ParenDepth ? -1 : (this.ParenDepth > other.ParenDepth ? 1 : 0);
                        if (parenOrder < 0) {
                            return parenOrder;
                        }
                        else if (parenOrder > 0) {
                            return parenOrder;
                        }
                        else {
                            if (this.CurlDepth < other.CurlDepth) {
                                return -1;
                            }
                            else {
                                return this.CurlDepth > other.CurlDepth ? 1 : 0;
                            }
                        }
                    }
                }
                else {
                    return 1;
                }
            }
            else {
                if (other != null) {
                    return -1;
                }
                else {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Folds the fields in the order CurlDepth, ParenDepth, mode, each step adding the constant
        /// to the value plus the shifted running hash. With CurlDepth 0, the first step gives
        /// -1640531527 + (0 + 0) = -1640531527. Only the mode's hash uses comp.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            if (this != null) {
                int num = 0;
                num = -1640531527 + (this.CurlDepth + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.ParenDepth + ((num << 6) + (num >> 2)));
                num = -1640531527 + (this.CurrentMode.GetHashCode(comp) + ((num << 6) + (num >> 2)));
                return num;
            }
            else {
                return 0;
            }
        }
        /// <summary>
        /// Uses FSharp.Core's generic equality comparer, so the hash agrees with Equals on all
        /// three fields.
        /// </summary>
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Returns false for null or for an object that isn't a LexerContext; otherwise it compares
        /// the modes with comp and then both counts.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            if (this != null) {
                LexerContext other = (obj as LexerContext);
                if (other != null) {
                    if ((this.CurrentMode).Equals(other.CurrentMode, comp)) {
                        if (this.ParenDepth == other.ParenDepth) {
                            return this.CurlDepth == other.CurlDepth;
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return obj == null;
            }
        }
        public bool Equals(LexerContext obj) {
            if (this != null) {
                if (obj != null) {
                    if (this.CurrentMode.Equals(obj.CurrentMode)) {
                        if (this.ParenDepth == obj.ParenDepth) {
                            return this.CurlDepth == obj.CurlDepth;
                        }
                        else {
                            return false;
                        }
                    }
                    else {
                        return false;
                    }
                }
                else {
                    return false;
                }
            }
            else {
                return obj == null;
            }
        }
        /// <summary>
        /// Any other type, or null, gives false without reaching the field checks.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var i = obj as LexerContext;
            if (i != null) return this.Equals(i);
            else           return false;
        }
    }
}
