/*
 * Defines the four lexer modes as shared instances, each carrying an integer tag: BlockMode 0,
 * InlineMode 1, TextMode 2 and ArgumentMode 3. Each static property returns the same instance
 * every time, and the Is properties, equality, hashing and ordering all work from the tag alone.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.FSharp.Core;

public static partial class Lexer {
    /* Lexer modes: determines which tokens are legal */
    [Serializable]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class LexerMode : IEquatable<LexerMode>, IStructuralEquatable, IComparable<LexerMode>, IComparable, IStructuralComparable {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LexerMode _unique_BlockMode = new LexerMode(0);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LexerMode _unique_InlineMode = new LexerMode(1);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LexerMode _unique_TextMode = new LexerMode(2);
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly LexerMode _unique_ArgumentMode = new LexerMode(3);
        [DebuggerNonUserCode]
        internal LexerMode(int _tag) { this._tag = _tag; }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static LexerMode BlockMode
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_BlockMode; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBlockMode
        {
            [DebuggerNonUserCode]
            get { return this._tag == 0; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static LexerMode InlineMode
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_InlineMode; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsInlineMode
        {
            [DebuggerNonUserCode]
            get { return this._tag == 1; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static LexerMode TextMode
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get { return _unique_TextMode; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTextMode
        {
            [DebuggerNonUserCode]
            get { return this._tag == 2; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static LexerMode ArgumentMode
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return _unique_ArgumentMode; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsArgumentMode
        {
            [DebuggerNonUserCode]
            get { return this._tag == 3; }
        }
        [DebuggerNonUserCode]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode]
            get { return this._tag; }
        }
        [SpecialName]
        [DebuggerNonUserCode]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LexerMode, string>>(new PrintfFormat<FSharpFunc<LexerMode, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }
        /// <summary>
        /// Builds the text through FSharp.Core's structured %+A printing of the union case.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<LexerMode, string>>(new PrintfFormat<FSharpFunc<LexerMode, string>, Unit, string, string, LexerMode>("%+A")).Invoke(this);
        }
        /// <summary>
        /// Returns the tag difference, so only the sign is meaningful. BlockMode against
        /// ArgumentMode gives 0 - 3 = -3, which makes the order Block, Inline, Text, Argument. A
        /// null argument gives 1.
        /// </summary>
        public int CompareTo(LexerMode obj) {
            if (this != null)
            {
                if (obj != null)
                {
                    return this._tag == obj._tag ? 0 : this._tag - obj._tag;
                }
                else return 1;
            }
            else
                return obj != null ? -1 : 0;
        }
        /// <summary>
        /// The cast throws InvalidCastException for any type other than LexerMode.
        /// </summary>
        public int CompareTo(object obj) {
            return this.CompareTo((LexerMode)obj);
        }
        /// <summary>
        /// comp is not used, because tags are compared directly.
        /// </summary>
        public int CompareTo(object obj, IComparer comp) {
            LexerMode other = (LexerMode)obj;
            if (this != null)
            {
                if (other != null)
                {
                    return this._tag == other._tag ? 0 : this._tag - other._tag;
                }
                else
                    return 1;
            }
            else
                return other != null ? -1 : 0;
        }
        /// <summary>
        /// The hash is the tag itself, from 0 to 3, so two modes share a hash only when their tags
        /// are equal.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp) {
            return this != null ? this._tag : 0;
        }
        public sealed override int GetHashCode() {
            return this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }
        /// <summary>
        /// Equal exactly when the tags match. A null or non-LexerMode argument gives false.
        /// </summary>
        public bool Equals(object obj, IEqualityComparer comp) {
            if (this != null)
            {
                LexerMode other = obj as LexerMode;
                if (other != null)
                {
                    return this._tag == other._tag;
                }
                else
                    return false;
            }
            else
                return obj == null;
        }
        public bool Equals(LexerMode obj) {
            if (this != null)
            {
                if (obj != null)
                {
                    return this._tag == obj._tag;
                }
                else
                    return false;
            }
            else
                return obj == null;
        }

        /// <summary>
        /// Delegates to the typed Equals; any other type, or null, gives false.
        /// </summary>
        public sealed override bool Equals(object obj) {
            var i = obj as LexerMode;
            if (i != null) return this.Equals(i);
            else           return false;
        }
    }
}
