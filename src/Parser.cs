/*
 * Turns a stream of tokens into a list of Node values by driving the FSharp.Text.Parsing table
 * interpreter. start builds a Tables<token> from the action, goto and production arrays in
 * LexerSupport.LexerTables. The interpreter then pulls tokens from the lexer, maps each one to an
 * integer terminal and a payload through tagOfToken and _fsyacc_dataOfToken, and runs the matching
 * reduction closure each time a production completes. The token case numbers, the tag switches and
 * the order of the reductions array must all agree with those tables, because the interpreter
 * looks everything up by position. Block and annotation nodes take ids from a counter shared with
 * LexerSupport. The start production throws Accept to hand back the finished list, and production
 * 8 throws an Exception built from stringOfParsePos.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using App.Lexing;
using FSharp.Text.Lexing;
using FSharp.Text.Parsing;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using static TypeNovel.Lib.Types;

/// <summary>
/// Static holder for the parser. The token, tokenId and nonTerminalId types, the tag and name
/// helpers and the start entry point are public. The tables, reductions and helpers are internal.
/// </summary>
[CompilationMapping(SourceConstructFlags.Module)]
public static class Parser
{
    /// <summary>
    /// Converts the interpreter's ResultRange, the span of the production being reduced, into a
    /// pair of SrcPos values. File name, line, line start and character offset are copied
    /// unchanged, with no 0-to-1 shift, unlike stringOfParsePos. It is called only from reductions,
    /// where ResultRange covers the symbols being reduced.
    /// </summary>
    internal static Tuple<SrcPos, SrcPos> range(IParseState ps)
    {
        Position p1 = ps.ResultRange.Item1, p2 = ps.ResultRange.Item2;
        // Item1 becomes the start and Item2 the end of the pair. The reductions pass this pair as
        // the span argument of NewBlockNode, NewAnnotNode and NewTextNode.
        return new Tuple<SrcPos, SrcPos>(new SrcPos(p1.pos_fname, p1.pos_lnum, p1.pos_bol, p1.pos_cnum),
                                         new SrcPos(p2.pos_fname, p2.pos_lnum, p2.pos_bol, p2.pos_cnum));
    }

    /// <summary>
    /// Builds the human-readable location for error messages. Line and columns are shifted from
    /// 0-based to 1-based: file "a.tn", lnum 2, start cnum 4 and end cnum 9 give "a.tn: line = 3,
    /// column = 5-10". No line start is subtracted: newline sets cnum back to 0 at every line break.
    /// </summary>
    internal static string stringOfParsePos(IParseState ps)
    {
        // From p2 only the character offset is used. File and line both come from p1, so a span
        // that crosses lines prints the start line with an end column measured on a later line.
        Position p1 = ps.ResultRange.Item1, p2 = ps.ResultRange.Item2;
        // The curried type string -> int -> int -> int -> string matches the four placeholders %s
        // %d %d %d in order. A different placeholder list would need a different type here and in
        // the wrapper classes.
        FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> format = PrintfModule.PrintFormatToStringThen<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>>
            (new PrintfFormat<FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>, Unit, string, string, Tuple<string, int, int, int>>("%s: line = %d, column = %d-%d"));
        // InvokeFast sends the four arguments one at a time through the wrapper chain below,
        // because FormatStringClosure is not one of the optimized multi-argument closure types.
        // The line and both columns get +1 on the way in.
        return FSharpFunc<string, int>.InvokeFast<int, int, string>(new FormatStringClosure(format), p1.pos_fname, p1.pos_lnum + 1, p1.pos_cnum + 1, p2.pos_cnum + 1);
    }

    #region --closure--
    /// <summary>
    /// First of four wrappers around the printf function. Each Invoke applies one argument to the
    /// wrapped function and wraps the remaining function in the next class, so a string comes out
    /// after the fourth argument.
    /// </summary>
    [Serializable()]
    internal sealed class FormatStringClosure : FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>>
    {
        /// <summary>
        /// The curried formatter, still waiting for all four arguments. It is set once in the
        /// constructor and only read after that.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> innerFunction;

        [DebuggerNonUserCode()]
        internal FormatStringClosure(FSharpFunc<string, FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>> innerFunction)
        {
            this.innerFunction = innerFunction;
        }

        /// <summary>
        /// Applies the file name and hands the int -&gt; int -&gt; int -&gt; string remainder to
        /// the next wrapper.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> Invoke(string arg10)
        {
            FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> clo2 = innerFunction.Invoke(arg10);
            return new IntToCurriedIntStringClosure(clo2);
        }
    }

    /// <summary>
    /// Second wrapper in the chain. It consumes the 1-based line number.
    /// </summary>
    [Serializable()]
    internal sealed class IntToCurriedIntStringClosure : FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> innerFunction;

        [DebuggerNonUserCode()]
        internal IntToCurriedIntStringClosure(FSharpFunc<int, FSharpFunc<int, FSharpFunc<int, string>>> innerFunction)
        {
            this.innerFunction = innerFunction;
        }

        /// <summary>
        /// Applies the line and wraps the remainder, which still needs both columns.
        /// </summary>
        public override FSharpFunc<int, FSharpFunc<int, string>> Invoke(int arg20)
        {
            FSharpFunc<int, FSharpFunc<int, string>> clo3 = innerFunction.Invoke(arg20);
            return new IntToCurriedStringClosure(clo3);
        }
    }

    /// <summary>
    /// Third wrapper. It consumes the 1-based start column.
    /// </summary>
    [Serializable()]
    internal sealed class IntToCurriedStringClosure : FSharpFunc<int, FSharpFunc<int, string>>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, FSharpFunc<int, string>> innerFunction;

        [DebuggerNonUserCode()]
        internal IntToCurriedStringClosure(FSharpFunc<int, FSharpFunc<int, string>> innerFunction)
        {
            this.innerFunction = innerFunction;
        }

        /// <summary>
        /// Applies the start column, leaving a function of the end column alone.
        /// </summary>
        public override FSharpFunc<int, string> Invoke(int arg30)
        {
            FSharpFunc<int, string> clo4 = innerFunction.Invoke(arg30);
            return new IntToStringClosure(clo4);
        }
    }

    /// <summary>
    /// Last wrapper. It returns the formatted string itself, so the chain ends after exactly four
    /// arguments.
    /// </summary>
    [Serializable()]
    internal sealed class IntToStringClosure : FSharpFunc<int, string>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public FSharpFunc<int, string> innerFunction;

        [DebuggerNonUserCode()]
        internal IntToStringClosure(FSharpFunc<int, string> innerFunction)
        {
            this.innerFunction = innerFunction;
        }

        /// <summary>
        /// The end column completes the call, for example "a.tn: line = 3, column = 5-10" when
        /// given the values from the summary above.
        /// </summary>
        public override string Invoke(int arg40)
        {
            return innerFunction.Invoke(arg40);
        }
    }
    #endregion

    /// <summary>
    /// Exposes the id counter cell kept in LexerSupport.LexerTables. genUniqueId reads and writes
    /// its contents through this property.
    /// </summary>
    [CompilationMapping(SourceConstructFlags.Value)]
    internal static FSharpRef<int> uniqueId
    {
        get { return LexerSupport.LexerTables.UniqueIdCounter; }
    }

    /// <summary>
    /// Returns the current count and then adds one, so contents 7 yield 7 and leave 8. Nothing in
    /// this class resets the counter, so ids keep rising across every parse that shares it, unless
    /// other code changes the cell.
    /// </summary>
    internal static int genUniqueId()
    {
        return (uniqueId.contents++);
    }

    #region token payload comparison

    internal static int CompareTokenPayloads(token @this, token obj, Unit unitVar)
    {
        switch (@this.Tag)
        {
            // Cases 15 to 20 all carry a string. Under CompareOrdinal a null payload sorts before
            // any non-null one, and two nulls compare as 0.
            case 15: return string.CompareOrdinal(((token.LAST_TEXT)@this).item, ((token.LAST_TEXT)obj).item);
            case 16: return string.CompareOrdinal(((token.INLINE_IDENT)@this).item, ((token.INLINE_IDENT)obj).item);
            case 17: return string.CompareOrdinal(((token.BLOCK_IDENT)@this).item, ((token.BLOCK_IDENT)obj).item);
            case 18: return string.CompareOrdinal(((token.IDENT)@this).item, ((token.IDENT)obj).item);
            case 19: return string.CompareOrdinal(((token.TEXT)@this).item, ((token.TEXT)obj).item);
            case 20: return string.CompareOrdinal(((token.STRING)@this).item, ((token.STRING)obj).item);
            case 21:
                {
                    double x = ((token.FLOAT)@this).item;
                    double y = ((token.FLOAT)obj).item;
                    // Ordinary ordering settles every pair of doubles unless one of them is NaN.
                    if (x < y) return -1;
                    if (x > y) return 1;
                    if (x == y) return 0;
                    // Reached only when x or y is NaN, since every relational test above is then
                    // false. The F# generic comparer decides the result.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(LanguagePrimitives.GenericComparer, x, y);
                }
            case 22:
                {
                    int x = ((token.INT)@this).item;
                    int y = ((token.INT)obj).item;
                    // Uses explicit tests instead of x - y, so extremes such as int.MinValue
                    // against 1 cannot overflow into the wrong sign.
                    if (x < y) return -1;
                    return x > y ? 1 : 0;
                }
            // Tags 0 to 14 carry no payload, so equal tags alone make the tokens equal.
            default: return 0;
        }
    }

    /// <summary>
    /// Same payload ordering as CompareTokenPayloads, with one difference: the NaN fallback for
    /// FLOAT uses the comparer passed by the caller. The string and int cases ignore comp.
    /// </summary>
    internal static int CompareTokenPayloadsWith(System.Collections.IComparer comp, token @this, token obj, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 15: return string.CompareOrdinal(((token.LAST_TEXT)@this).item, ((token.LAST_TEXT)obj).item);
            case 16: return string.CompareOrdinal(((token.INLINE_IDENT)@this).item, ((token.INLINE_IDENT)obj).item);
            case 17: return string.CompareOrdinal(((token.BLOCK_IDENT)@this).item, ((token.BLOCK_IDENT)obj).item);
            case 18: return string.CompareOrdinal(((token.IDENT)@this).item, ((token.IDENT)obj).item);
            case 19: return string.CompareOrdinal(((token.TEXT)@this).item, ((token.TEXT)obj).item);
            case 20: return string.CompareOrdinal(((token.STRING)@this).item, ((token.STRING)obj).item);
            case 21:
                {
                    double x = ((token.FLOAT)@this).item;
                    double y = ((token.FLOAT)obj).item;
                    if (x < y) return -1;
                    if (x > y) return 1;
                    if (x == y) return 0;
                    // Only a NaN pair reaches this line, so comp matters only for FLOAT tokens
                    // whose payload is NaN.
                    return LanguagePrimitives.HashCompare.GenericComparisonWithComparerIntrinsic<double>(comp, x, y);
                }
            case 22:
                {
                    int x = ((token.INT)@this).item;
                    int y = ((token.INT)obj).item;
                    if (x < y) return -1;
                    return x > y ? 1 : 0;
                }
            default: return 0;
        }
    }

    /// <summary>
    /// Mixes a case tag into a payload hash: payloadHash + (tag &lt;&lt; 6) + (tag &gt;&gt; 2) plus
    /// a fixed negative constant. Example, INT 5 (tag 22): 22&lt;&lt;6 = 1408, 22&gt;&gt;2 = 5,
    /// plus payload 5 gives 1418, and adding -1640531527 gives -1640530109.
    /// </summary>
    static int CombineTokenHash(int tag, int payloadHash)
    {
        return -1640531527 + (payloadHash + ((tag << 6) + (tag >> 2)));
    }

    /// <summary>
    /// Hash that agrees with payload equality: equal tags with equal payloads give equal hashes. A
    /// null string payload counts as 0 before mixing. Payloadless tags hash to the bare tag, so
    /// COLON hashes to 2.
    /// </summary>
    internal static int HashTokenPayload(System.Collections.IEqualityComparer comp, token @this, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 15: return CombineTokenHash(15, ((token.LAST_TEXT)@this).item?.GetHashCode() ?? 0);
            case 16: return CombineTokenHash(16, ((token.INLINE_IDENT)@this).item?.GetHashCode() ?? 0);
            case 17: return CombineTokenHash(17, ((token.BLOCK_IDENT)@this).item?.GetHashCode() ?? 0);
            case 18: return CombineTokenHash(18, ((token.IDENT)@this).item?.GetHashCode() ?? 0);
            case 19: return CombineTokenHash(19, ((token.TEXT)@this).item?.GetHashCode() ?? 0);
            case 20: return CombineTokenHash(20, ((token.STRING)@this).item?.GetHashCode() ?? 0);
            // The double is hashed through the supplied comparer, so the hash follows that
            // comparer's view of the float. Every other case ignores comp.
            case 21: return CombineTokenHash(21, LanguagePrimitives.HashCompare.GenericHashWithComparerIntrinsic<double>(comp, ((token.FLOAT)@this).item));
            // An int payload is its own hash, so INT 5 feeds 5 into CombineTokenHash.
            case 22: return CombineTokenHash(22, ((token.INT)@this).item);
            default: return @this._tag;
        }
    }

    /// <summary>
    /// Payload equality for tokens already known to share a tag. FLOAT uses plain ==, so two NaN
    /// payloads are unequal here. Equals(object, comp) uses this path.
    /// </summary>
    internal static bool TokenPayloadsEqual(token @this, token that, Unit unitVar)
    {
        switch (@this.Tag)
        {
            // string.Equals is ordinal and null-tolerant: two null payloads are equal, and null
            // against text is not.
            case 15: return string.Equals(((token.LAST_TEXT)@this).item, ((token.LAST_TEXT)that).item);
            case 16: return string.Equals(((token.INLINE_IDENT)@this).item, ((token.INLINE_IDENT)that).item);
            case 17: return string.Equals(((token.BLOCK_IDENT)@this).item, ((token.BLOCK_IDENT)that).item);
            case 18: return string.Equals(((token.IDENT)@this).item, ((token.IDENT)that).item);
            case 19: return string.Equals(((token.TEXT)@this).item, ((token.TEXT)that).item);
            case 20: return string.Equals(((token.STRING)@this).item, ((token.STRING)that).item);
            case 21: return ((token.FLOAT)@this).item == ((token.FLOAT)that).item;
            case 22: return ((token.INT)@this).item == ((token.INT)that).item;
            default: return true;
        }
    }

    /// <summary>
    /// Same as TokenPayloadsEqual, except that two NaN FLOAT payloads count as equal. This keeps
    /// Equals(token), and Equals(object) which routes through it, reflexive for a NaN token.
    /// </summary>
    internal static bool TokenPayloadsEqualNanAware(token @this, token obj, Unit unitVar)
    {
        switch (@this.Tag)
        {
            case 15: return string.Equals(((token.LAST_TEXT)@this).item, ((token.LAST_TEXT)obj).item);
            case 16: return string.Equals(((token.INLINE_IDENT)@this).item, ((token.INLINE_IDENT)obj).item);
            case 17: return string.Equals(((token.BLOCK_IDENT)@this).item, ((token.BLOCK_IDENT)obj).item);
            case 18: return string.Equals(((token.IDENT)@this).item, ((token.IDENT)obj).item);
            case 19: return string.Equals(((token.TEXT)@this).item, ((token.TEXT)obj).item);
            case 20: return string.Equals(((token.STRING)@this).item, ((token.STRING)obj).item);
            case 21:
                {
                    double x = ((token.FLOAT)@this).item;
                    double y = ((token.FLOAT)obj).item;
                    // x != x holds only for NaN, so this branch returns true exactly when both
                    // payloads are NaN. One NaN against a number falls through to == and gives
                    // false.
                    if (x != x && y != y) return true;
                    return x == y;
                }
            case 22: return ((token.INT)@this).item == ((token.INT)obj).item;
            default: return true;
        }
    }

    #endregion

    #region token

    /// <summary>
    /// Token union passed from the lexer to the parser. The integer _tag selects the case. Cases 0
    /// to 14 are shared payloadless instances, and 15 to 22 are nested subclasses that carry a
    /// string, a double or an int. tagOfToken hands these numbers straight to the parse tables, so
    /// reordering cases renumbers the grammar's terminals.
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public class token : IEquatable<token>, System.Collections.IStructuralEquatable, IComparable<token>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Case number 0 to 22, fixed at construction. Equality, ordering, hashing and every Is
        /// test read this field instead of the runtime type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        /// <summary>
        /// Internal, so only the cases in this class can create tokens. Each payloadless case
        /// exists once, in its _unique_ field.
        /// </summary>
        [DebuggerNonUserCode()]
        internal token(int _tag)
        {
            this._tag = _tag;
        }

        /// <summary>
        /// Public view of the case number. It is what tagOfToken and token_to_string switch on.
        /// </summary>
        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode()]
            get { return _tag; }
        }

        /// <summary>
        /// EOF is tag 0. tagOfToken also returns 0 for unknown tags, and token_to_string prints EOF
        /// by default.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_EOF = new token(0);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token EOF
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_EOF; }
        }

        /// <summary>
        /// Each Is test compares the stored tag with one number, so exactly one of them is true for
        /// any token.
        /// </summary>
        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsEOF
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 0; }
        }

        /// <summary>
        /// MINUS, tag 1, has the same number in tokenId (TOKEN_MINUS) and in the token_to_string
        /// switch. Those three places must change together.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_MINUS = new token(1);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token MINUS
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_MINUS; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsMINUS
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 1; }
        }

        /// <summary>
        /// COLON, tag 2. Being a singleton, every COLON the lexer returns is this same object.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_COLON = new token(2);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token COLON
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get { return _unique_COLON; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCOLON
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 2; }
        }

        /// <summary>
        /// COMMA, tag 3. It sorts before RBRACKET (4), because CompareTo orders by tag difference.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_COMMA = new token(3);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token COMMA
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return _unique_COMMA; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsCOMMA
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 3; }
        }

        /// <summary>
        /// RBRACKET, tag 4. Payloadless, so it hashes to 4.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_RBRACKET = new token(4);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token RBRACKET
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get { return _unique_RBRACKET; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsRBRACKET
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 4; }
        }

        /// <summary>
        /// LBRACKET, tag 5, the same number as tokenId.TOKEN_LBRACKET.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_LBRACKET = new token(5);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token LBRACKET
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get { return _unique_LBRACKET; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLBRACKET
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 5; }
        }

        /// <summary>
        /// RCURL, tag 6. tagOfToken passes it unchanged to the tables as terminal 6.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_RCURL = new token(6);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token RCURL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get { return _unique_RCURL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsRCURL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 6; }
        }

        /// <summary>
        /// LCURL, tag 7. Any two LCURL tokens are equal and compare as 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_LCURL = new token(7);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token LCURL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get { return _unique_LCURL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLCURL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 7; }
        }

        /// <summary>
        /// RPAREN, tag 8.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_RPAREN = new token(8);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token RPAREN
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get { return _unique_RPAREN; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsRPAREN
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 8; }
        }

        /// <summary>
        /// LPAREN, tag 9.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_LPAREN = new token(9);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token LPAREN
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get { return _unique_LPAREN; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLPAREN
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 9; }
        }

        /// <summary>
        /// DOLLAR, tag 10. token_to_string prints it as "DOLLAR".
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_DOLLAR = new token(10);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token DOLLAR
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get { return _unique_DOLLAR; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsDOLLAR
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 10; }
        }

        /// <summary>
        /// ATMARK, tag 11.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_ATMARK = new token(11);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token ATMARK
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get { return _unique_ATMARK; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsATMARK
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 11; }
        }

        /// <summary>
        /// NULL, tag 12. It is a token case with no payload, and _fsyacc_dataOfToken returns null
        /// for it like every other payloadless case.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_NULL = new token(12);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token NULL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get { return _unique_NULL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNULL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 12; }
        }

        /// <summary>
        /// FALSE, tag 13. Payloadless, so the data the interpreter stores for it is null.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_FALSE = new token(13);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token FALSE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get { return _unique_FALSE; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsFALSE
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 13; }
        }

        /// <summary>
        /// TRUE, tag 14, the last payloadless case. Tags above this carry a value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly token _unique_TRUE = new token(14);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static token TRUE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get { return _unique_TRUE; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTRUE
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 14; }
        }

        /// <summary>
        /// Case 15 carries a string. The base constructor fixes the tag. The comparison helpers
        /// read the internal item field, and callers read the public Item property.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(LastTextDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class LAST_TEXT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal LAST_TEXT(string item) : base(15)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        /// <summary>
        /// Allocates a new object on every call, unlike the payloadless cases. Two tokens with the
        /// same text are therefore different objects that are still Equals-equal.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
        public static token NewLAST_TEXT(string item)
        {
            return new token.LAST_TEXT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsLAST_TEXT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 15; }
        }

        /// <summary>
        /// Case 16, with a string payload that _fsyacc_dataOfToken hands to the interpreter as the
        /// string itself.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(InlineIdentDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class INLINE_IDENT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal INLINE_IDENT(string item) : base(16)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 16, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        /// <summary>
        /// Makes a fresh INLINE_IDENT object. AnnotationNodeReduction and the block reductions read
        /// a string at position 1, and string payloads such as this one supply such values.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
        public static token NewINLINE_IDENT(string item)
        {
            return new token.INLINE_IDENT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsINLINE_IDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 16; }
        }

        /// <summary>
        /// Case 17, with a string payload compared ordinally by CompareTokenPayloads.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(BlockIdentDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class BLOCK_IDENT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal BLOCK_IDENT(string item) : base(17)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 17, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
        public static token NewBLOCK_IDENT(string item)
        {
            return new token.BLOCK_IDENT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsBLOCK_IDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 17; }
        }

        /// <summary>
        /// Case 18, with a string payload. Its hash is the string hash mixed with tag 18.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(IdentDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class IDENT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal IDENT(string item) : base(18)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 18, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
        public static token NewIDENT(string item)
        {
            return new token.IDENT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsIDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 18; }
        }

        /// <summary>
        /// Case 19, with a string payload. TextNodeReduction and the other reductions that cast
        /// position 1 to string depend on string cases boxing a plain string.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(TextDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class TEXT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal TEXT(string item) : base(19)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 19, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
        public static token NewTEXT(string item)
        {
            return new token.TEXT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTEXT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 19; }
        }

        /// <summary>
        /// Case 20, with a string payload. It is the last of the six string cases that the
        /// comparison, hash and equality switches handle one by one.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(StringDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class STRING : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly string item;

            [DebuggerNonUserCode()]
            internal STRING(string item) : base(20)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 20, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
        public static token NewSTRING(string item)
        {
            return new token.STRING(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsSTRING
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 20; }
        }

        /// <summary>
        /// Case 21 holds a double. NaN payloads are why comparison, hashing and equality have FLOAT
        /// branches of their own.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(FloatDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class FLOAT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly double item;

            [DebuggerNonUserCode()]
            internal FLOAT(double item) : base(21)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 21, 0)]
            [DebuggerNonUserCode()]
            public double Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        /// <summary>
        /// Makes a FLOAT token. FloatExprReduction later unboxes the stored payload as double,
        /// which only works because _fsyacc_dataOfToken boxes this field as a double.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 21)]
        public static token NewFLOAT(double item)
        {
            return new token.FLOAT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsFLOAT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 21; }
        }

        /// <summary>
        /// Case 22 holds an int. It is the highest tag, so it sorts after every other token.
        /// </summary>
        [Serializable()]
        [SpecialName()]
        [DebuggerTypeProxy(typeof(IntDebugProxy))]
        [DebuggerDisplay("{__DebugDisplay(),nq}")]
        public class INT : token
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal readonly int item;

            [DebuggerNonUserCode()]
            internal INT(int item) : base(22)
            {
                this.item = item;
            }

            [CompilationMapping(SourceConstructFlags.Field, 22, 0)]
            [DebuggerNonUserCode()]
            public int Item
            {
                [DebuggerNonUserCode()]
                get { return this.item; }
            }
        }

        /// <summary>
        /// Makes an INT token. IntExprReduction unboxes its boxed value with an (int) cast.
        /// </summary>
        [CompilationMapping(SourceConstructFlags.UnionCase, 22)]
        public static token NewINT(int item)
        {
            return new token.INT(item);
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsINT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 22; }
        }

        /// <summary>
        /// Debugger view named in LAST_TEXT's DebuggerTypeProxy attribute. It shows only the
        /// payload as Item.
        /// </summary>
        [SpecialName()]
        internal class LastTextDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal LAST_TEXT _obj;

            [DebuggerNonUserCode()]
            public LastTextDebugProxy(LAST_TEXT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 15, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for INLINE_IDENT. It holds the token and exposes its payload.
        /// </summary>
        [SpecialName()]
        internal class InlineIdentDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal INLINE_IDENT _obj;

            [DebuggerNonUserCode()]
            public InlineIdentDebugProxy(INLINE_IDENT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 16, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for BLOCK_IDENT, built the same way.
        /// </summary>
        [SpecialName()]
        internal class BlockIdentDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal BLOCK_IDENT _obj;

            [DebuggerNonUserCode()]
            public BlockIdentDebugProxy(BLOCK_IDENT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 17, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for IDENT.
        /// </summary>
        [SpecialName()]
        internal class IdentDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal IDENT _obj;

            [DebuggerNonUserCode()]
            public IdentDebugProxy(IDENT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 18, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for TEXT.
        /// </summary>
        [SpecialName()]
        internal class TextDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal TEXT _obj;

            [DebuggerNonUserCode()]
            public TextDebugProxy(TEXT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 19, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for STRING.
        /// </summary>
        [SpecialName()]
        internal class StringDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal STRING _obj;

            [DebuggerNonUserCode()]
            public StringDebugProxy(STRING obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 20, 0)]
            [DebuggerNonUserCode()]
            public string Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for FLOAT. Item is typed double, so the debugger shows the raw number, NaN
        /// included.
        /// </summary>
        [SpecialName()]
        internal class FloatDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal FLOAT _obj;

            [DebuggerNonUserCode()]
            public FloatDebugProxy(FLOAT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 21, 0)]
            [DebuggerNonUserCode()]
            public double Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Debugger view for INT.
        /// </summary>
        [SpecialName()]
        internal class IntDebugProxy
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            internal INT _obj;

            [DebuggerNonUserCode()]
            public IntDebugProxy(INT obj)
            {
                _obj = obj;
            }

            [CompilationMapping(SourceConstructFlags.Field, 22, 0)]
            [DebuggerNonUserCode()]
            public int Item
            {
                [DebuggerNonUserCode()]
                get { return _obj.item; }
            }
        }

        /// <summary>
        /// Used only through the DebuggerDisplay attributes on the class and its payload cases. It
        /// formats with F# structured printing instead of ToString.
        /// </summary>
        [SpecialName()]
        [DebuggerNonUserCode()]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<token, string>>(new PrintfFormat<FSharpFunc<token, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        /// <summary>
        /// Structured F# text of the token, showing its case and any payload. token_to_string gives
        /// the bare case name instead.
        /// </summary>
        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<token, string>>(new PrintfFormat<FSharpFunc<token, string>, Unit, string, string, token>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Equal tags fall through to payload ordering; otherwise the tag difference decides, so
        /// union case order is the sort order. COMMA (3) against RBRACKET (4) gives -1. Tags stay
        /// within 0 to 22, so the subtraction cannot overflow. A null argument gives 1, so null
        /// sorts first.
        /// </summary>
        public int CompareTo(token obj) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == obj._tag) ? Parser.CompareTokenPayloads(this, obj, null) : this._tag - obj._tag));

        public int CompareTo(object obj) {
            // Casts without a type test, so a non-token argument throws InvalidCastException. null
            // passes through and gives 1.
            return this.CompareTo((token)obj);
        }

        /// <summary>
        /// Structural version of the same rule, with payload ordering through the given comparer.
        /// obj is cast directly, so it must be a token or null.
        /// </summary>
        public int CompareTo(object obj, System.Collections.IComparer comp) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == ((token)obj)._tag) ? Parser.CompareTokenPayloadsWith(comp, this, (token)obj, null) : this._tag - ((token)obj)._tag));

        /// <summary>
        /// Delegates to HashTokenPayload. comp only changes the result for FLOAT tokens.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) => this == null ? 0 : Parser.HashTokenPayload(comp, this, null);

        /// <summary>
        /// Uses the F# generic equality comparer, so the FLOAT hash matches the NaN-aware
        /// Equals(token) path used by Equals(object).
        /// </summary>
        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// A non-token or a different tag gives false. Payloads then compare with plain ==, so two
        /// NaN FLOAT tokens are unequal on this path but equal under Equals(token).
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) => this == null ? obj == null : (!(obj is token) ? false : ((this._tag == ((token)obj)._tag) ? Parser.TokenPayloadsEqual(this, (token)obj, null) : false));

        /// <summary>
        /// Typed equality that treats NaN payloads as equal. A null argument gives false.
        /// </summary>
        public bool Equals(token obj) => this == null ? obj == null : (obj == null ? false : ((this._tag == obj._tag) ? Parser.TokenPayloadsEqualNanAware(this, obj, null) : false));

        /// <summary>
        /// The as cast yields null for anything that is not a token, and Equals(token) then returns
        /// false.
        /// </summary>
        public sealed override bool Equals(object obj) => this.Equals(obj as token);
    }

    /// <summary>
    /// Gives the terminal number the parse tables index by. For cases 1 to 22 it is the case tag
    /// itself. EOF and any other value give 0. TokenToTagFunction calls this for every token the
    /// interpreter reads.
    /// </summary>
    public static int tagOfToken(token t)
    {
        switch (t.Tag)
        {
            case 1: return 1;
            case 2: return 2;
            case 3: return 3;
            case 4: return 4;
            case 5: return 5;
            case 6: return 6;
            case 7: return 7;
            case 8: return 8;
            case 9: return 9;
            case 10: return 10;
            case 11: return 11;
            case 12: return 12;
            case 13: return 13;
            case 14: return 14;
            case 15: return 15;
            case 16: return 16;
            case 17: return 17;
            case 18: return 18;
            case 19: return 19;
            case 20: return 20;
            case 21: return 21;
            case 22: return 22;
            // Tag 0, EOF, lands here together with any unexpected tag.
            default: return 0;
        }
    }

    /// <summary>
    /// Maps a terminal number back to its tokenId. Numbers 0 to 22 match the token cases. 23 gives
    /// TOKEN_error and 25 gives TOKEN_end_of_input, the numbers held by _fsyacc_tagOfErrorTerminal
    /// and _fsyacc_endOfInputTag. Those two tokenIds carry tags 24 and 23 themselves, so feeding
    /// their Tag back into this method does not round-trip.
    /// </summary>
    public static tokenId tokenTagToTokenId(int tokenIdx)
    {
        switch (tokenIdx)
        {
            case 0: return tokenId.TOKEN_EOF;
            case 1: return tokenId.TOKEN_MINUS;
            case 2: return tokenId.TOKEN_COLON;
            case 3: return tokenId.TOKEN_COMMA;
            case 4: return tokenId.TOKEN_RBRACKET;
            case 5: return tokenId.TOKEN_LBRACKET;
            case 6: return tokenId.TOKEN_RCURL;
            case 7: return tokenId.TOKEN_LCURL;
            case 8: return tokenId.TOKEN_RPAREN;
            case 9: return tokenId.TOKEN_LPAREN;
            case 10: return tokenId.TOKEN_DOLLAR;
            case 11: return tokenId.TOKEN_ATMARK;
            case 12: return tokenId.TOKEN_NULL;
            case 13: return tokenId.TOKEN_FALSE;
            case 14: return tokenId.TOKEN_TRUE;
            case 15: return tokenId.TOKEN_LAST_TEXT;
            case 16: return tokenId.TOKEN_INLINE_IDENT;
            case 17: return tokenId.TOKEN_BLOCK_IDENT;
            case 18: return tokenId.TOKEN_IDENT;
            case 19: return tokenId.TOKEN_TEXT;
            case 20: return tokenId.TOKEN_STRING;
            case 21: return tokenId.TOKEN_FLOAT;
            case 22: return tokenId.TOKEN_INT;
            // 23 is the error terminal's number in the tables, matching
            // _fsyacc_tagOfErrorTerminal.
            case 23: return tokenId.TOKEN_error;
            // 25 is the end-of-input number the interpreter uses, matching _fsyacc_endOfInputTag.
            // 24 has no case.
            case 25: return tokenId.TOKEN_end_of_input;
            // Any unlisted number, including 24 and anything above 25, throws this plain
            // Exception.
            default: throw (new Exception("tokenTagToTokenId: bad token"));
        }
    }

    #endregion

    #region tokenId

    /// <summary>
    /// Payloadless list of terminal kinds: one instance per token case plus end_of_input and error,
    /// each known only by its integer tag. Equality, ordering and hashing all reduce to that tag.
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class tokenId : IEquatable<tokenId>, System.Collections.IStructuralEquatable, IComparable<tokenId>, IComparable, System.Collections.IStructuralComparable
    {
        /// <summary>
        /// Tag 0 to 24. For 0 to 22 it equals the tag of the token case with the same name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [DebuggerNonUserCode()]
        internal tokenId(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode()]
            get { return this._tag; }
        }

        /// <summary>
        /// TOKEN_EOF and token.EOF are both 0, and tokenTagToTokenId(0) returns this instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_EOF = new tokenId(0);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_EOF
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_TOKEN_EOF; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_EOF
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 0; }
        }

        /// <summary>
        /// Each TOKEN_ entry from here to TOKEN_INT repeats the numbering of the token cases, so a
        /// new token case needs a new entry with the same number.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_MINUS = new tokenId(1);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_MINUS
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_TOKEN_MINUS; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_MINUS
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 1; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_COLON = new tokenId(2);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_COLON
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get { return _unique_TOKEN_COLON; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_COLON
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 2; }
        }

        /// <summary>
        /// TOKEN_COMMA is 3, like token.COMMA.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_COMMA = new tokenId(3);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_COMMA
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return _unique_TOKEN_COMMA; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_COMMA
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 3; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_RBRACKET = new tokenId(4);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_RBRACKET
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get { return _unique_TOKEN_RBRACKET; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_RBRACKET
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 4; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_LBRACKET = new tokenId(5);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_LBRACKET
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get { return _unique_TOKEN_LBRACKET; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_LBRACKET
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 5; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_RCURL = new tokenId(6);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_RCURL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get { return _unique_TOKEN_RCURL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_RCURL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 6; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_LCURL = new tokenId(7);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_LCURL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get { return _unique_TOKEN_LCURL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_LCURL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 7; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_RPAREN = new tokenId(8);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_RPAREN
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get { return _unique_TOKEN_RPAREN; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_RPAREN
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 8; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_LPAREN = new tokenId(9);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_LPAREN
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get { return _unique_TOKEN_LPAREN; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_LPAREN
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 9; }
        }

        /// <summary>
        /// TOKEN_DOLLAR is 10, like token.DOLLAR.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_DOLLAR = new tokenId(10);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_DOLLAR
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get { return _unique_TOKEN_DOLLAR; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_DOLLAR
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 10; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_ATMARK = new tokenId(11);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_ATMARK
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get { return _unique_TOKEN_ATMARK; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_ATMARK
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 11; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_NULL = new tokenId(12);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_NULL
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get { return _unique_TOKEN_NULL; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_NULL
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 12; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_FALSE = new tokenId(13);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_FALSE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get { return _unique_TOKEN_FALSE; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_FALSE
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 13; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_TRUE = new tokenId(14);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_TRUE
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get { return _unique_TOKEN_TRUE; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_TRUE
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 14; }
        }

        /// <summary>
        /// First of the entries for payload-carrying tokens. The tokenId carries only the kind, not
        /// the text.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_LAST_TEXT = new tokenId(15);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_LAST_TEXT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 15)]
            get { return _unique_TOKEN_LAST_TEXT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_LAST_TEXT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 15; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_INLINE_IDENT = new tokenId(16);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_INLINE_IDENT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 16)]
            get { return _unique_TOKEN_INLINE_IDENT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_INLINE_IDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 16; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_BLOCK_IDENT = new tokenId(17);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_BLOCK_IDENT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 17)]
            get { return _unique_TOKEN_BLOCK_IDENT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_BLOCK_IDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 17; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_IDENT = new tokenId(18);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_IDENT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 18)]
            get { return _unique_TOKEN_IDENT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_IDENT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 18; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_TEXT = new tokenId(19);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_TEXT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 19)]
            get { return _unique_TOKEN_TEXT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_TEXT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 19; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_STRING = new tokenId(20);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_STRING
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 20)]
            get { return _unique_TOKEN_STRING; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_STRING
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 20; }
        }

        /// <summary>
        /// TOKEN_FLOAT has no number attached, so tokenId equality ignores float values and their
        /// NaN handling.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_FLOAT = new tokenId(21);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_FLOAT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 21)]
            get { return _unique_TOKEN_FLOAT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_FLOAT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 21; }
        }

        /// <summary>
        /// TOKEN_INT is 22, the last number shared with the token cases.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_INT = new tokenId(22);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_INT
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 22)]
            get { return _unique_TOKEN_INT; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_INT
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 22; }
        }

        /// <summary>
        /// end_of_input takes tag 23 here, while the tables use 25 as the end-of-input terminal.
        /// tokenTagToTokenId links terminal 25 to this entry.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_end_of_input = new tokenId(23);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_end_of_input
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 23)]
            get { return _unique_TOKEN_end_of_input; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_end_of_input
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 23; }
        }

        /// <summary>
        /// error is tag 24 here, but it is terminal 23 in the tables and in tokenTagToTokenId.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly tokenId _unique_TOKEN_error = new tokenId(24);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static tokenId TOKEN_error
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 24)]
            get { return _unique_TOKEN_error; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsTOKEN_error
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 24; }
        }

        /// <summary>
        /// Debugger-only text from F# structured printing, the same pattern token uses.
        /// </summary>
        [SpecialName()]
        [DebuggerNonUserCode()]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<tokenId, string>>(new PrintfFormat<FSharpFunc<tokenId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<tokenId, string>>(new PrintfFormat<FSharpFunc<tokenId, string>, Unit, string, string, tokenId>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Plain tag difference. With tags 0 to 24 it cannot overflow, and equal tags always give 0
        /// because there is no payload.
        /// </summary>
        public int CompareTo(tokenId obj) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == obj._tag) ? 0 : this._tag - obj._tag));

        public int CompareTo(object obj) {
            // Unchecked cast, so a value of another type throws InvalidCastException.
            return this.CompareTo((tokenId)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == ((tokenId)obj)._tag) ? 0 : this._tag - ((tokenId)obj)._tag));

        /// <summary>
        /// The hash is the tag itself, so TOKEN_COLON hashes to 2. comp is ignored.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) => this == null ? 0 : this._tag;

        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        /// <summary>
        /// Any object that is not a tokenId gives false. Otherwise only the tags are compared.
        /// </summary>
        public bool Equals(object obj, System.Collections.IEqualityComparer comp) => this == null ? obj == null : (!(obj is tokenId) ? false : this._tag == ((tokenId)obj)._tag);

        public bool Equals(tokenId obj) => this == null ? obj == null : (obj == null ? false : this._tag == obj._tag);

        public sealed override bool Equals(object obj) => this.Equals(obj as tokenId);
    }

    #endregion

    #region nonTerminalId

    /// <summary>
    /// Names the grammar's left-hand symbols 0 to 14. prodIdxToNonTerminal maps each production
    /// number onto one of them.
    /// </summary>
    [Serializable()]
    [DebuggerDisplay("{__DebugDisplay(),nq}")]
    [CompilationMapping(SourceConstructFlags.SumType)]
    public sealed class nonTerminalId : IEquatable<nonTerminalId>, System.Collections.IStructuralEquatable, IComparable<nonTerminalId>, IComparable, System.Collections.IStructuralComparable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal readonly int _tag;

        [DebuggerNonUserCode()]
        internal nonTerminalId(int _tag)
        {
            this._tag = _tag;
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public int Tag
        {
            [DebuggerNonUserCode()]
            get { return this._tag; }
        }

        /// <summary>
        /// Augmented start symbol. Production 0, AcceptReduction, is its only production.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM__startstart = new nonTerminalId(0);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM__startstart
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
            get { return _unique_NONTERM__startstart; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM__startstart
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 0; }
        }

        /// <summary>
        /// Left side of productions 1 and 2, which yield the node list that start returns.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_start = new nonTerminalId(1);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_start
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
            get { return _unique_NONTERM_start; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_start
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 1; }
        }

        /// <summary>
        /// Left side of productions 3 and 4: an empty list, or a list followed by one more node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_nodes = new nonTerminalId(2);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_nodes
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 2)]
            get { return _unique_NONTERM_nodes; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_nodes
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 2; }
        }

        /// <summary>
        /// Left side of productions 5 to 8. Reducing production 8 throws a syntax error instead of
        /// returning a node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_node = new nonTerminalId(3);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_node
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 3)]
            get { return _unique_NONTERM_node; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_node
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 3; }
        }

        /// <summary>
        /// Left side of productions 9 to 11, which build BlockNode values with arguments, with a
        /// child list, or with no children.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_block_node = new nonTerminalId(4);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_block_node
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 4)]
            get { return _unique_NONTERM_block_node; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_block_node
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 4; }
        }

        /// <summary>
        /// Left side of production 12 only, which builds an AnnotNode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_inline_node = new nonTerminalId(5);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_inline_node
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 5)]
            get { return _unique_NONTERM_inline_node; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_inline_node
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 5; }
        }

        /// <summary>
        /// Left side of production 13, a TextNode built from one string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_last_text = new nonTerminalId(6);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_last_text
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 6)]
            get { return _unique_NONTERM_last_text; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_last_text
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 6; }
        }

        /// <summary>
        /// Left side of production 14, also a TextNode built from one string.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_text_node = new nonTerminalId(7);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_text_node
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 7)]
            get { return _unique_NONTERM_text_node; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_text_node
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 7; }
        }

        /// <summary>
        /// Left side of productions 15 to 17: an empty, single or appended list of Expr.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_actual_args = new nonTerminalId(8);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_actual_args
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 8)]
            get { return _unique_NONTERM_actual_args; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_actual_args
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 8; }
        }

        /// <summary>
        /// Left side of productions 18 to 20, each yielding an ObjExpr.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_object = new nonTerminalId(9);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_object
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 9)]
            get { return _unique_NONTERM_object; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_object
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 9; }
        }

        /// <summary>
        /// Left side of productions 21 and 22, which build the key/value tuple list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_obj_members = new nonTerminalId(10);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_obj_members
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 10)]
            get { return _unique_NONTERM_obj_members; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_obj_members
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 10; }
        }

        /// <summary>
        /// Left side of productions 23 and 24, each a (string, Expr) tuple.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_obj_pair = new nonTerminalId(11);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_obj_pair
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 11)]
            get { return _unique_NONTERM_obj_pair; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_obj_pair
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 11; }
        }

        /// <summary>
        /// Left side of productions 25 and 26, each yielding a ListExpr.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_list = new nonTerminalId(12);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_list
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 12)]
            get { return _unique_NONTERM_list; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_list
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 12; }
        }

        /// <summary>
        /// Left side of productions 27 and 28, the element list inside a list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_list_members = new nonTerminalId(13);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_list_members
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 13)]
            get { return _unique_NONTERM_list_members; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_list_members
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 13; }
        }

        /// <summary>
        /// Left side of productions 29 to 34: string, int and float literals, two pass-through
        /// forms and negation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal static readonly nonTerminalId _unique_NONTERM_expr = new nonTerminalId(14);

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static nonTerminalId NONTERM_expr
        {
            [CompilationMapping(SourceConstructFlags.UnionCase, 14)]
            get { return _unique_NONTERM_expr; }
        }

        [DebuggerNonUserCode()]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public bool IsNONTERM_expr
        {
            [DebuggerNonUserCode()]
            get { return this._tag == 14; }
        }

        [SpecialName()]
        [DebuggerNonUserCode()]
        internal object __DebugDisplay()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<nonTerminalId, string>>(new PrintfFormat<FSharpFunc<nonTerminalId, string>, Unit, string, string, string>("%+0.8A")).Invoke(this);
        }

        public override string ToString()
        {
            return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<nonTerminalId, string>>(new PrintfFormat<FSharpFunc<nonTerminalId, string>, Unit, string, string, nonTerminalId>("%+A")).Invoke(this);
        }

        /// <summary>
        /// Tag difference with no payload, so equal tags give 0. Tags 0 to 14 cannot overflow.
        /// </summary>
        public int CompareTo(nonTerminalId obj) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == obj._tag) ? 0 : this._tag - obj._tag));

        public int CompareTo(object obj) {
            return this.CompareTo((nonTerminalId)obj);
        }

        public int CompareTo(object obj, System.Collections.IComparer comp) => this == null ? (obj == null ? 0 : -1) : (obj == null ? 1 : ((this._tag == ((nonTerminalId)obj)._tag) ? 0 : this._tag - ((nonTerminalId)obj)._tag));

        /// <summary>
        /// The hash is the tag, and comp is ignored.
        /// </summary>
        public int GetHashCode(System.Collections.IEqualityComparer comp) => this == null ? 0 : this._tag;

        public sealed override int GetHashCode() => this.GetHashCode(LanguagePrimitives.GenericEqualityComparer);

        public bool Equals(object obj, System.Collections.IEqualityComparer comp) => this == null ? obj == null : (!(obj is nonTerminalId) ? false : this._tag == ((nonTerminalId)obj)._tag);

        public bool Equals(nonTerminalId obj) => this == null ? obj == null : (obj == null ? false : this._tag == obj._tag);

        public sealed override bool Equals(object obj) => this.Equals(obj as nonTerminalId);
    }

    /// <summary>
    /// Maps a production number to its left-hand symbol. The numbering is the index into
    /// _fsyacc_reductions, so production 9, BlockNodeWithArgsReduction, belongs to block_node.
    /// Several productions share a symbol; 29 to 34 are all expr.
    /// </summary>
    public static nonTerminalId prodIdxToNonTerminal(int prodIdx)
    {
        switch (prodIdx)
        {
            case 0: return nonTerminalId.NONTERM__startstart;
            case 1: return nonTerminalId.NONTERM_start;
            case 2: return nonTerminalId.NONTERM_start;
            case 3: return nonTerminalId.NONTERM_nodes;
            case 4: return nonTerminalId.NONTERM_nodes;
            case 5: return nonTerminalId.NONTERM_node;
            case 6: return nonTerminalId.NONTERM_node;
            case 7: return nonTerminalId.NONTERM_node;
            case 8: return nonTerminalId.NONTERM_node;
            case 9: return nonTerminalId.NONTERM_block_node;
            case 10: return nonTerminalId.NONTERM_block_node;
            case 11: return nonTerminalId.NONTERM_block_node;
            case 12: return nonTerminalId.NONTERM_inline_node;
            case 13: return nonTerminalId.NONTERM_last_text;
            case 14: return nonTerminalId.NONTERM_text_node;
            case 15: return nonTerminalId.NONTERM_actual_args;
            case 16: return nonTerminalId.NONTERM_actual_args;
            case 17: return nonTerminalId.NONTERM_actual_args;
            case 18: return nonTerminalId.NONTERM_object;
            case 19: return nonTerminalId.NONTERM_object;
            case 20: return nonTerminalId.NONTERM_object;
            case 21: return nonTerminalId.NONTERM_obj_members;
            case 22: return nonTerminalId.NONTERM_obj_members;
            case 23: return nonTerminalId.NONTERM_obj_pair;
            case 24: return nonTerminalId.NONTERM_obj_pair;
            case 25: return nonTerminalId.NONTERM_list;
            case 26: return nonTerminalId.NONTERM_list;
            case 27: return nonTerminalId.NONTERM_list_members;
            case 28: return nonTerminalId.NONTERM_list_members;
            case 29: return nonTerminalId.NONTERM_expr;
            case 30: return nonTerminalId.NONTERM_expr;
            case 31: return nonTerminalId.NONTERM_expr;
            case 32: return nonTerminalId.NONTERM_expr;
            case 33: return nonTerminalId.NONTERM_expr;
            case 34: return nonTerminalId.NONTERM_expr;
            // Numbers outside 0 to 34 have no production and throw.
            default: throw (new Exception("prodIdxToNonTerminal: bad production index"));
        }
    }

    #endregion

    /// <summary>
    /// Terminal number the interpreter treats as end of input. tagOfToken only yields 0 to 22, so
    /// no lexed token carries 25.
    /// </summary>
    internal static int _fsyacc_endOfInputTag { [DebuggerNonUserCode()] get { return 25; } }
    /// <summary>
    /// Terminal number of the grammar's error symbol. tagOfToken never yields it, and it goes to
    /// Tables&lt;token&gt; as the last constructor argument.
    /// </summary>
    internal static int _fsyacc_tagOfErrorTerminal { [DebuggerNonUserCode()] get { return 23; } }

    /// <summary>
    /// Bare case name, for example "COMMA" for a COMMA token, without the payload. Tag 0 and any
    /// unlisted tag print "EOF".
    /// </summary>
    public static string token_to_string(token t)
    {
        switch (t.Tag)
        {
            case 1: return "MINUS";
            case 2: return "COLON";
            case 3: return "COMMA";
            case 4: return "RBRACKET";
            case 5: return "LBRACKET";
            case 6: return "RCURL";
            case 7: return "LCURL";
            case 8: return "RPAREN";
            case 9: return "LPAREN";
            case 10: return "DOLLAR";
            case 11: return "ATMARK";
            case 12: return "NULL";
            case 13: return "FALSE";
            case 14: return "TRUE";
            case 15: return "LAST_TEXT";
            case 16: return "INLINE_IDENT";
            case 17: return "BLOCK_IDENT";
            case 18: return "IDENT";
            case 19: return "TEXT";
            case 20: return "STRING";
            case 21: return "FLOAT";
            case 22: return "INT";
            default: return "EOF";
        }
    }

    /// <summary>
    /// Gives the value the interpreter keeps for a shifted token: the string, double or int payload
    /// boxed as object, or null for payloadless tokens. Reductions such as IntExprReduction cast
    /// GetInput results straight to int, double or string, so these boxed types must match.
    /// </summary>
    internal static object _fsyacc_dataOfToken(token t)
    {
        switch (t.Tag)
        {
            case 15: return ((token.LAST_TEXT)t).item;
            case 16: return ((token.INLINE_IDENT)t).item;
            case 17: return ((token.BLOCK_IDENT)t).item;
            case 18: return ((token.IDENT)t).item;
            case 19: return ((token.TEXT)t).item;
            case 20: return ((token.STRING)t).item;
            case 21: return ((token.FLOAT)t).item;
            case 22: return ((token.INT)t).item;
            default: return null;
        }
    }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_gotos { get { return LexerSupport.LexerTables.Transitions; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_sparseGotoTableRowOffsets { get { return LexerSupport.LexerTables.GotoRowOffsets; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_stateToProdIdxsTableElements { get { return LexerSupport.LexerTables.StateProductions; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_stateToProdIdxsTableRowOffsets { get { return LexerSupport.LexerTables.StateProductionRowOffsets; } }

    internal static int _fsyacc_action_rows { [DebuggerNonUserCode()] get { return 55; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_actionTableElements { get { return LexerSupport.LexerTables.ActionEntries; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_actionTableRowOffsets { get { return LexerSupport.LexerTables.ActionRowOffsets; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_reductionSymbolCounts { get { return LexerSupport.LexerTables.ProductionSizes; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_productionToNonTerminalTable { get { return LexerSupport.LexerTables.ProductionNonTerminals; } }

    [CompilationMapping(SourceConstructFlags.Value)]
    internal static ushort[] _fsyacc_immediateActions { get { return LexerSupport.LexerTables.DefaultActions; } }

    /// <summary>
    /// Builds the semantic actions in production order: entry n runs when production n is reduced,
    /// so the array must stay aligned with prodIdxToNonTerminal and the production tables. Each
    /// action reads right-hand values by 1-based position through GetInput and returns the
    /// left-hand value as object. Fresh closures are made on every call.
    /// </summary>
    internal static FSharpFunc<IParseState, object>[] _fsyacc_reductions()
    {
        return new FSharpFunc<IParseState, object>[] {
                new AcceptReduction(),
                new NodeListResultReduction(),
                new AppendNodeListReduction(),
                new EmptyNodeListReduction(),
                new AppendNodeListAtEndReduction(),
                new SingleNodeReduction(),
                new NodeAsIsReduction(),
                new NodeAsIsAltReduction(),
                new SyntaxErrorReduction(),
                new BlockNodeWithArgsReduction(),
                new BlockNodeWithChildReduction(),
                new BlockNodeNoChildrenReduction(),
                new AnnotationNodeReduction(),
                new TextNodeReduction(),
                new TextNodeAltReduction(),
                new EmptyExprListReduction(),
                new SingleExprListReduction(),
                new AppendExprListReduction(),
                new EmptyObjExprReduction(),
                new ObjExprFromPairsReduction(),
                new ObjExprFromPairsAltReduction(),
                new SinglePairListReduction(),
                new AppendPairListReduction(),
                new PairReduction(),
                new PairAltReduction(),
                new EmptyListExprReduction(),
                new ListExprReduction(),
                new SingleExprReduction(),
                new AppendExprReduction(),
                new StrExprReduction(),
                new IntExprReduction(),
                new FloatExprReduction(),
                new ExprPassThroughReduction(),
                new ExprPassThroughAltReduction(),
                new NegOpExprReduction()};
    }

    #region Closures

    /// <summary>
    /// Production 0. It throws Accept carrying the node list at position 1 instead of returning.
    /// The interpreter catches Accept and ends the parse with that value.
    /// </summary>
    [Serializable()]
    internal sealed class AcceptReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(1)));
            throw (new Accept(_1));
        }
    }

    /// <summary>
    /// Production 1 (start): passes the node list at position 1 up unchanged.
    /// </summary>
    [Serializable()]
    internal sealed class NodeListResultReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 2 (start): appends the node at position 2 to the list at position 1. op_Append
    /// copies its left list, so each append costs time in proportion to the list so far.
    /// </summary>
    [Serializable()]
    internal sealed class AppendNodeListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Node _2 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(2)));
            return (Operators.op_Append(_1, Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>.Cons(_2, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Node>())));
        }
    }

    /// <summary>
    /// Production 3 (nodes): an empty right-hand side, giving the empty list that productions 2 and
    /// 4 grow from.
    /// </summary>
    [Serializable()]
    internal sealed class EmptyNodeListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            return (Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Node>());
        }
    }

    /// <summary>
    /// Production 4 (nodes): the same left-recursive append as production 2, keeping source order.
    /// The list [a] followed by node b gives [a; b].
    /// </summary>
    [Serializable()]
    internal sealed class AppendNodeListAtEndReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Node _2 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(2)));
            return (Operators.op_Append(_1, Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>.Cons(_2, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Node>())));
        }
    }

    /// <summary>
    /// Production 5 (node): passes the single node at position 1 through, without boxing it again.
    /// </summary>
    [Serializable()]
    internal sealed class SingleNodeReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Node _1 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 6 (node): another one-symbol pass-through of a node.
    /// </summary>
    [Serializable()]
    internal sealed class NodeAsIsReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Node _1 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 7 (node): the same pass-through from a different right-hand side.
    /// </summary>
    [Serializable()]
    internal sealed class NodeAsIsAltReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Node _1 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 8 (node): reducing it always throws a plain Exception, so the parse stops here
    /// instead of producing a node.
    /// </summary>
    [Serializable()]
    internal sealed class SyntaxErrorReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string s = Parser.stringOfParsePos(parseState);
            // With the position text above, the message reads like "syntax error at a.tn: line =
            // 3, column = 5-10".
            System.String message = (PrintfModule.PrintFormatToStringThen<FSharpFunc<string, string>>(new Microsoft.FSharp.Core.PrintfFormat<Microsoft.FSharp.Core.FSharpFunc<string, string>, Microsoft.FSharp.Core.Unit, string, string, System.String>("syntax error at %s")).Invoke(s));
            throw (new Exception(message));
        }
    }

    /// <summary>
    /// Production 9 (block_node): the name string is at position 1, the argument list at 3 and the
    /// child list at 6. Positions 2, 4 and 5 are not read. The node records the production's span
    /// and a NodePos whose first value is a fresh id.
    /// </summary>
    [Serializable()]
    internal sealed class BlockNodeWithArgsReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _3 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(3)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _6 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(6)));
            // genUniqueId runs once per node, at reduction time. Because bottom-up parsing
            // finishes children first, a child block gets a lower id than its enclosing block.
            return TypeNovel.Lib.Types.Node.NewBlockNode(_1, _3, _6, Parser.range(parseState), new TypeNovel.Lib.Types.NodePos(Parser.genUniqueId(), 1, 1, 0, 0));
        }
    }

    /// <summary>
    /// Production 10 (block_node): like 9, but the node at position 7 goes after the child list at
    /// 6, so children [x; y] and node z give [x; y; z].
    /// </summary>
    [Serializable()]
    internal sealed class BlockNodeWithChildReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _3 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(3)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> _6 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>)(parseState.GetInput(6)));
            TypeNovel.Lib.Types.Node _7 = ((TypeNovel.Lib.Types.Node)(parseState.GetInput(7)));
            // Same span and fresh-id handling as production 9. Only the child list differs.
            return TypeNovel.Lib.Types.Node.NewBlockNode(_1, _3, (Operators.op_Append(_6, Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>.Cons(_7, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Node>()))), Parser.range(parseState), new TypeNovel.Lib.Types.NodePos(Parser.genUniqueId(), 1, 1, 0, 0));
        }
    }

    /// <summary>
    /// Production 11 (block_node): name and arguments only, with an empty child list. It still
    /// takes an id.
    /// </summary>
    [Serializable()]
    internal sealed class BlockNodeNoChildrenReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _3 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(3)));
            return TypeNovel.Lib.Types.Node.NewBlockNode(_1, _3, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Node>(), Parser.range(parseState), new TypeNovel.Lib.Types.NodePos(Parser.genUniqueId(), 1, 1, 0, 0));
        }
    }

    /// <summary>
    /// Production 12 (inline_node): builds an AnnotNode from the name at 1 and the arguments at 3.
    /// It has a span and a fresh id like block nodes, but no children.
    /// </summary>
    [Serializable()]
    internal sealed class AnnotationNodeReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _3 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(3)));
            return TypeNovel.Lib.Types.Node.NewAnnotNode(_1, _3, Parser.range(parseState), new TypeNovel.Lib.Types.NodePos(Parser.genUniqueId(), 1, 1, 0, 0));
        }
    }

    /// <summary>
    /// Production 13 (last_text): wraps the string at position 1 in a TextNode with the span. Text
    /// nodes get no NodePos, so they use up no id.
    /// </summary>
    [Serializable()]
    internal sealed class TextNodeReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            return TypeNovel.Lib.Types.Node.NewTextNode(_1, Parser.range(parseState));
        }
    }

    /// <summary>
    /// Production 14 (text_node): the same construction as 13, from its own right-hand side.
    /// </summary>
    [Serializable()]
    internal sealed class TextNodeAltReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            return TypeNovel.Lib.Types.Node.NewTextNode(_1, Parser.range(parseState));
        }
    }

    /// <summary>
    /// Production 15 (actual_args): no arguments, an empty Expr list.
    /// </summary>
    [Serializable()]
    internal sealed class EmptyExprListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            return (Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>());
        }
    }

    /// <summary>
    /// Production 16: one expression becomes a one-element list.
    /// </summary>
    [Serializable()]
    internal sealed class SingleExprListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Expr _1 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(1)));
            return (Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>.Cons(_1, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>()));
        }
    }

    /// <summary>
    /// Production 17: appends the expression at position 3 after the list at 1. Position 2 is not
    /// read. [e1] and e2 give [e1; e2].
    /// </summary>
    [Serializable()]
    internal sealed class AppendExprListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Expr _3 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(3)));
            return (Operators.op_Append(_1, Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>.Cons(_3, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>())));
        }
    }

    /// <summary>
    /// Production 18 (object): an ObjExpr with no members.
    /// </summary>
    [Serializable()]
    internal sealed class EmptyObjExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            return (TypeNovel.Lib.Types.Expr.NewObjExpr(Microsoft.FSharp.Collections.ListModule.Empty<Tuple<string, TypeNovel.Lib.Types.Expr>>()));
        }
    }

    /// <summary>
    /// Production 19 (object): wraps the pair list at position 2. Other positions are not read.
    /// Keys are not checked for duplicates, so a repeated key stays in the list twice, in source
    /// order.
    /// </summary>
    [Serializable()]
    internal sealed class ObjExprFromPairsReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>> _2 = ((Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>>)(parseState.GetInput(2)));
            return (TypeNovel.Lib.Types.Expr.NewObjExpr(_2));
        }
    }

    /// <summary>
    /// Production 20 (object): the same result as 19 from a different right-hand side.
    /// </summary>
    [Serializable()]
    internal sealed class ObjExprFromPairsAltReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>> _2 = ((Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>>)(parseState.GetInput(2)));
            return (TypeNovel.Lib.Types.Expr.NewObjExpr(_2));
        }
    }

    /// <summary>
    /// Production 21 (obj_members): one pair becomes a one-element list.
    /// </summary>
    [Serializable()]
    internal sealed class SinglePairListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Tuple<string, TypeNovel.Lib.Types.Expr> _1 = ((Tuple<string, TypeNovel.Lib.Types.Expr>)(parseState.GetInput(1)));
            return (Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>>.Cons(_1, Microsoft.FSharp.Collections.ListModule.Empty<Tuple<string, TypeNovel.Lib.Types.Expr>>()));
        }
    }

    /// <summary>
    /// Production 22 (obj_members): appends the pair at position 3 after the list at 1, preserving
    /// source order. Position 2 is not read.
    /// </summary>
    [Serializable()]
    internal sealed class AppendPairListReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>> _1 = ((Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>>)(parseState.GetInput(1)));
            Tuple<string, TypeNovel.Lib.Types.Expr> _3 = ((Tuple<string, TypeNovel.Lib.Types.Expr>)(parseState.GetInput(3)));
            return (Operators.op_Append(_1, Microsoft.FSharp.Collections.FSharpList<Tuple<string, TypeNovel.Lib.Types.Expr>>.Cons(_3, Microsoft.FSharp.Collections.ListModule.Empty<Tuple<string, TypeNovel.Lib.Types.Expr>>())));
        }
    }

    /// <summary>
    /// Production 23 (obj_pair): the key string at 1 and the value at 3 form a tuple. Position 2 is
    /// not read.
    /// </summary>
    [Serializable()]
    internal sealed class PairReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Expr _3 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(3)));
            return new Tuple<string, TypeNovel.Lib.Types.Expr>(_1, _3);
        }
    }

    /// <summary>
    /// Production 24 (obj_pair): the same tuple built from a different right-hand side.
    /// </summary>
    [Serializable()]
    internal sealed class PairAltReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Expr _3 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(3)));
            return new Tuple<string, TypeNovel.Lib.Types.Expr>(_1, _3);
        }
    }

    /// <summary>
    /// Production 25 (list): a ListExpr with no elements.
    /// </summary>
    [Serializable()]
    internal sealed class EmptyListExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            return (TypeNovel.Lib.Types.Expr.NewListExpr(Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>()));
        }
    }

    /// <summary>
    /// Production 26 (list): wraps the element list at position 2. Surrounding positions are not
    /// read.
    /// </summary>
    [Serializable()]
    internal sealed class ListExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _2 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(2)));
            return TypeNovel.Lib.Types.Expr.NewListExpr(_2);
        }
    }

    /// <summary>
    /// Production 27 (list_members): one expression becomes a one-element list.
    /// </summary>
    [Serializable()]
    internal sealed class SingleExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Expr _1 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(1)));
            return (Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>.Cons(_1, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>()));
        }
    }

    /// <summary>
    /// Production 28 (list_members): appends the expression at 3 after the list at 1. Position 2 is
    /// not read.
    /// </summary>
    [Serializable()]
    internal sealed class AppendExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr> _1 = ((Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>)(parseState.GetInput(1)));
            TypeNovel.Lib.Types.Expr _3 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(3)));
            return (Operators.op_Append(_1, Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Expr>.Cons(_3, Microsoft.FSharp.Collections.ListModule.Empty<TypeNovel.Lib.Types.Expr>())));
        }
    }

    /// <summary>
    /// Production 29 (expr): the string value at position 1 becomes a StrExpr.
    /// </summary>
    [Serializable()]
    internal sealed class StrExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            string _1 = ((string)(parseState.GetInput(1)));
            return TypeNovel.Lib.Types.Expr.NewStrExpr(_1);
        }
    }

    /// <summary>
    /// Production 30 (expr): position 1 is unboxed as int, so that symbol's stored value must be a
    /// boxed int. Any other boxed type throws InvalidCastException.
    /// </summary>
    [Serializable()]
    internal sealed class IntExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            int _1 = ((int)(parseState.GetInput(1)));
            return TypeNovel.Lib.Types.Expr.NewIntExpr(_1);
        }
    }

    /// <summary>
    /// Production 31 (expr): unboxes position 1 as double. An int payload would not convert,
    /// because unboxing needs the exact type.
    /// </summary>
    [Serializable()]
    internal sealed class FloatExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            double _1 = ((double)(parseState.GetInput(1)));
            return TypeNovel.Lib.Types.Expr.NewFloatExpr(_1);
        }
    }

    /// <summary>
    /// Production 32 (expr): passes the Expr at position 1 through unchanged.
    /// </summary>
    [Serializable()]
    internal sealed class ExprPassThroughReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Expr _1 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 33 (expr): another pass-through from a different right-hand side.
    /// </summary>
    [Serializable()]
    internal sealed class ExprPassThroughAltReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Expr _1 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(1)));
            return _1;
        }
    }

    /// <summary>
    /// Production 34 (expr): wraps the operand at position 2 in NegOpExpr without evaluating it.
    /// Position 1 is not read. An operand IntExpr 3 gives NegOpExpr(IntExpr 3), not IntExpr -3.
    /// </summary>
    [Serializable()]
    internal sealed class NegOpExprReduction : FSharpFunc<IParseState, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(IParseState parseState)
        {
            TypeNovel.Lib.Types.Expr _2 = ((TypeNovel.Lib.Types.Expr)(parseState.GetInput(2)));
            return TypeNovel.Lib.Types.Expr.NewNegOpExpr(_2);
        }
    }

    #endregion

    /// <summary>
    /// Bundles the reductions, the tag and data functions, the table arrays and the error handler
    /// into Tables&lt;token&gt;. 26 is the terminal count, one more than the end-of-input number
    /// 25, so terminals run from 0 to 25. A new Tables and reduction array is made on every call.
    /// </summary>
    internal static Tables<token> tables()
    {
        return (new Tables<token>(_fsyacc_reductions(), _fsyacc_endOfInputTag, new TokenToTagFunction(), new TokenToDataFunction(), _fsyacc_actionTableElements, _fsyacc_actionTableRowOffsets, _fsyacc_reductionSymbolCounts, _fsyacc_immediateActions, _fsyacc_gotos, _fsyacc_sparseGotoTableRowOffsets, _fsyacc_stateToProdIdxsTableElements, _fsyacc_stateToProdIdxsTableRowOffsets, _fsyacc_productionToNonTerminalTable, new ParseErrorHandler(), 26, _fsyacc_tagOfErrorTerminal));
    }

    #region Closures

    /// <summary>
    /// Wraps tagOfToken as an F# function value for the interpreter.
    /// </summary>
    [Serializable()]
    internal sealed class TokenToTagFunction : FSharpFunc<token, int>
    {
        [DebuggerNonUserCode()]
        public override int Invoke(token x)
        {
            return (Parser.tagOfToken(x));
        }
    }

    /// <summary>
    /// Wraps _fsyacc_dataOfToken as an F# function value. Its boxed results are what GetInput later
    /// returns.
    /// </summary>
    [Serializable()]
    internal sealed class TokenToDataFunction : FSharpFunc<token, object>
    {
        [DebuggerNonUserCode()]
        public override object Invoke(token t)
        {
            return (Parser._fsyacc_dataOfToken(t));
        }
    }

    /// <summary>
    /// Error callback for the interpreter. It ignores the context and returns unit, so it adds no
    /// message of its own.
    /// </summary>
    [Serializable()]
    internal sealed class ParseErrorHandler : FSharpFunc<ParseErrorContext<token>, Unit>
    {
        [DebuggerNonUserCode()]
        public override Unit Invoke(ParseErrorContext<token> ctxt)
        {
            // null is the F# unit value here.
            return null;
        }
    }

    #endregion

    /// <summary>
    /// Entry point: parses from lexbuf, calling lexer for each token, starting in state 0, and
    /// returns the top-level node list. The interpreter's object result is unboxed to
    /// FSharpList&lt;Node&gt;, the type that AcceptReduction carries. Reaching production 8
    /// surfaces as an Exception. Every call shares the id counter, so ids do not restart between
    /// parses.
    /// </summary>
    [CompilationArgumentCounts(new int[] { 1, 1 })]
    public static Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node> start<cty>(Microsoft.FSharp.Core.FSharpFunc<FSharp.Text.Lexing.LexBuffer<cty>, token> lexer, FSharp.Text.Lexing.LexBuffer<cty> lexbuf) => Microsoft.FSharp.Core.LanguagePrimitives.IntrinsicFunctions.UnboxGeneric<Microsoft.FSharp.Collections.FSharpList<TypeNovel.Lib.Types.Node>>(tables().Interpret<cty>(lexer, lexbuf, 0));
}
