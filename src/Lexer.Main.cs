/*
 * Drives the document lexer. token() is the entry point; it dispatches on the shared context's
 * mode to read_text, read_command or read_argument, and each of these runs a rule from the shared
 * tables over a LexBuffer<char>. Text is gathered in a shared StringBuilder and flushed as TEXT or
 * LAST_TEXT tokens. The mode changes from text to BlockMode or InlineMode at a command start, to
 * ArgumentMode at the command's opening parenthesis, and back to TextMode when the parenthesis
 * count returns to 0. The comment rules hand control back through token(). The buffer, context and
 * the one-slot pendingBrace are static, so their state carries from one call to the next.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using App.Lexing;
using FSharp.Text.Lexing;
using Microsoft.FSharp.Core;

public static partial class Lexer
{
    /// <summary>
    /// Thrown for input that no rule accepts. The message text given to the constructor is kept in
    /// ErrorData and read through Data0, and equality and hashing use that text alone, so two
    /// errors with the same message are equal.
    /// </summary>
    [Serializable]
    public class SyntaxError : Exception, IStructuralEquatable
    {
        internal string ErrorData;
        public SyntaxError(string data0) { ErrorData = data0; }
        public SyntaxError() { }
        protected SyntaxError(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public string Data0 { get { return ErrorData; } }

        /// <summary>
        /// One fold step from 0 over Data0's hash, so a null Data0 hashes to -1640531527. comp is
        /// not used.
        /// </summary>
        public int GetHashCode(IEqualityComparer comp)
        {
            int hash = 0;
            hash = -1640531527 + ((Data0 != null ? Data0.GetHashCode() : 0) + ((hash << 6) + (hash >> 2)));
            return hash;
        }

        public override int GetHashCode()
        {
            return GetHashCode(LanguagePrimitives.GenericEqualityComparer);
        }

        public bool Equals(object obj, IEqualityComparer comp)
        {
            var other = obj as SyntaxError;
            return other != null && string.Equals(Data0, other.Data0);
        }

        /// <summary>
        /// Any Exception that isn't a SyntaxError, including null, compares unequal.
        /// </summary>
        public bool Equals(Exception obj)
        {
            var other = obj as SyntaxError;
            return other != null && string.Equals(Data0, other.Data0);
        }

        public override bool Equals(object obj)
        {
            var other = obj as Exception;
            if (other != null) return Equals(other);
            else               return false;
        }
    }

    /// <summary>
    /// Returns the text matched by the most recent Interpret call on lexbuf.
    /// </summary>
    public static string lexeme(LexBuffer<char> lexbuf) { return LexBuffer<char>.LexemeString(lexbuf); }

    /// <summary>
    /// Adds one to the line count on both the end and start positions. The rules call it on each
    /// line-ending lexeme; unexpected() reads StartPos.pos_lnum, so leaving a call out would
    /// misreport error lines.
    /// </summary>
    public static void newline<T>(LexBuffer<T> lexbuf)
    {
        lexbuf.EndPos = new Position(lexbuf.EndPos.pos_fname, lexbuf.EndPos.pos_lnum + 1, lexbuf.EndPos.pos_bol, 0);
        lexbuf.StartPos = new Position(lexbuf.StartPos.pos_fname, lexbuf.StartPos.pos_lnum + 1, lexbuf.StartPos.pos_bol, 0);
    }

    public static StringBuilder buff => LexerState.Buffer;
    public static void add_buff(string str) { buff.Append(str); }
    public static string peek_buff() { return buff.ToString(); }
    /// <summary>
    /// Empties the builder in place, so the shared instance stays the same.
    /// </summary>
    public static void clear_buff() { buff.Remove(0, buff.Length); }
    /// <summary>
    /// Every TEXT and LAST_TEXT token takes its text through this method. Because the buffer is
    /// emptied as it is read, the same text never goes out in two tokens.
    /// </summary>
    public static string fetch_buff()
    {
        var ret = buff.ToString();
        buff.Remove(0, buff.Length);
        return ret;
    }

    // Used by the lexer to reference and modify current LexerContext
    public static LexerContext context => LexerState.Context;
    /// <summary>
    /// Each call changes a count by one. read_argument goes back to text mode only when close_paren
    /// brings parenOpen to exactly 0.
    /// </summary>
    public static void open_paren() { context.parenOpen = context.parenOpen + 1; }
    public static void close_paren() { context.parenOpen = context.parenOpen - 1; }
    public static void open_curl() { context.curlOpen = context.curlOpen + 1; }
    public static void close_curl() { context.curlOpen = context.curlOpen - 1; }
    public static ushort[][] trans => LexerState.Trans;
    public static ushort[] actions => LexerState.Actions;
    public static UnicodeTables _fslex_tables => LexerState.Tables;
    public static T _fslex_dummy<T>() { while (true) { } }

    // A brace read just after buffered text: the text is returned first, the brace on the next call
    static Parser.token pendingBrace;

    /// <summary>
    /// Returns the brace at once if no text is buffered. Otherwise it parks the brace in
    /// pendingBrace and returns the buffered text through the given constructor. Example: buffered
    /// "ab" followed by '{' returns TEXT("ab"), and the next token() call returns LCURL.
    /// </summary>
    static Parser.token brace_after_text(Func<string, Parser.token> text, Parser.token brace)
    {
        if (buff.Length == 0) return brace;
        pendingBrace = brace;
        return text(fetch_buff());
    }

    static string unexpected(LexBuffer<char> lexbuf)
    {
        return $"unexpected character '{lexeme(lexbuf)}' at line {lexbuf.StartPos.pos_lnum + 1}, column {lexbuf.StartPos.pos_cnum + 1}";
    }

    /// <summary>
    /// The lexer's entry: hands back a brace held behind its text, or else runs the rule of the
    /// current mode.
    /// </summary>
    public static Parser.token token(LexBuffer<char> lexbuf)
    {
        // This check must come before Interpret reads input, so that a held brace is returned
        // ahead of anything after it.
        if (pendingBrace != null)
        {
            var brace = pendingBrace;
            pendingBrace = null;
            return brace;
        }
        // Any mode other than TextMode or ArgumentMode, meaning BlockMode or InlineMode, goes to
        // read_command.
        switch (_fslex_tables.Interpret(64, lexbuf))
        {
            case 0:
                if (context.mode.Equals(LexerMode.TextMode)) return read_text(lexbuf);
                if (context.mode.Equals(LexerMode.ArgumentMode)) return read_argument(lexbuf);
                return read_command(lexbuf);
            default: throw new Exception("token");
        }
    }

    // Document text and block bodies: text is collected in the buffer until a command, a brace or
    // the end of input
    public static Parser.token read_text(LexBuffer<char> lexbuf)
    {
        while (true)
        {
            switch (_fslex_tables.Interpret(51, lexbuf))
            {
                // Cases 0, 1 and 4 only grow the buffer and keep looping. Case 1 also advances the
                // line count.
                case 0:
                    add_buff(lexeme(lexbuf));
                    continue;
                case 1:
                    newline(lexbuf);
                    add_buff(lexeme(lexbuf));
                    continue;
                // Both comment rules return through token(), which in text mode re-enters
                // read_text with the buffer untouched. Text before and after a comment therefore
                // ends up in one TEXT token.
                case 2:
                    return read_line_comment(lexbuf);
                case 3:
                    return read_range_comment(lexbuf);
                case 4:
                    add_buff(lexeme(lexbuf));
                    continue;
                // The mode is set before returning. When the buffer is empty, token() runs again
                // in the new mode and reaches read_command at once; otherwise the next call does.
                case 5:
                    context.mode = LexerMode.BlockMode;
                    return buff.Length > 0 ? Parser.token.NewTEXT(fetch_buff()) : token(lexbuf);
                case 6:
                    context.mode = LexerMode.InlineMode;
                    return buff.Length > 0 ? Parser.token.NewTEXT(fetch_buff()) : token(lexbuf);
                // The curl count changes now, even if the brace token is held back behind text. An
                // opening brace releases its text as TEXT, and a closing brace releases it as
                // LAST_TEXT.
                case 7:
                    open_curl();
                    return brace_after_text(Parser.token.NewTEXT, Parser.token.LCURL);
                case 8:
                    close_curl();
                    return brace_after_text(Parser.token.NewLAST_TEXT, Parser.token.RCURL);
                // Leftover text goes out first as LAST_TEXT. EOF comes only when the buffer is
                // empty, which is on a later call if text was waiting.
                case 9:
                    return buff.Length > 0 ? Parser.token.NewLAST_TEXT(fetch_buff()) : Parser.token.EOF;
                default: throw new Exception("read_text");
            }
        }
    }

    // Just after '@' or '$': the command's name, then the parenthesis that opens its arguments
    public static Parser.token read_command(LexBuffer<char> lexbuf)
    {
        // After an identifier the mode is still Block or Inline, so the next token() call comes
        // back here for the opening parenthesis.
        switch (_fslex_tables.Interpret(45, lexbuf))
        {
            // Only BlockMode yields BLOCK_IDENT; every other mode yields INLINE_IDENT.
            case 0:
                return context.mode.Equals(LexerMode.BlockMode)
                    ? Parser.token.NewBLOCK_IDENT(lexeme(lexbuf))
                    : Parser.token.NewINLINE_IDENT(lexeme(lexbuf));
            // This is the first parenthesis of the command, raising the count before read_argument
            // starts tracking nesting.
            case 1:
                open_paren();
                context.mode = LexerMode.ArgumentMode;
                return Parser.token.LPAREN;
            case 2:
                return Parser.token.EOF;
            case 3:
                throw new SyntaxError(unexpected(lexbuf));
            default: throw new Exception("read_command");
        }
    }

    // Inside a command's parentheses; the closing one at depth 0 goes back to text
    public static Parser.token read_argument(LexBuffer<char> lexbuf)
    {
        while (true)
        {
            switch (_fslex_tables.Interpret(16, lexbuf))
            {
                // Case 0 matches produce no token; the loop moves on to the next match.
                case 0:
                    continue;
                case 1:
                    newline(lexbuf);
                    continue;
                // The quote character is passed as the terminator, with an empty accumulator.
                case 2:
                    return read_line_comment(lexbuf);
                case 3:
                    return read_range_comment(lexbuf);
                case 4:
                    return read_string("\"", "", lexbuf);
                case 5:
                    return read_string("'", "", lexbuf);
                // Both parses use the invariant culture, so the meaning of the number text doesn't
                // depend on the machine's locale. int.Parse throws OverflowException outside the
                // Int32 range, for example on 3000000000.
                case 6:
                    return Parser.token.NewINT(int.Parse(lexeme(lexbuf), CultureInfo.InvariantCulture));
                case 7:
                    return Parser.token.NewFLOAT(double.Parse(lexeme(lexbuf), CultureInfo.InvariantCulture));
                case 8:
                    return Parser.token.NewIDENT(lexeme(lexbuf));
                case 9:
                    open_paren();
                    return Parser.token.LPAREN;
                // Example: a command with arguments a(b) reaches 1 in read_command, 2 at the inner
                // opening, then 1 and 0 at the closings. Only the last closing switches back to
                // TextMode.
                case 10:
                    close_paren();
                    if (context.parenOpen == 0) context.mode = LexerMode.TextMode;
                    return Parser.token.RPAREN;
                // Curly braces here change curlOpen but leave the mode as it is.
                case 11:
                    open_curl();
                    return Parser.token.LCURL;
                case 12:
                    close_curl();
                    return Parser.token.RCURL;
                case 13: return Parser.token.LBRACKET;
                case 14: return Parser.token.RBRACKET;
                case 15: return Parser.token.COMMA;
                case 16: return Parser.token.COLON;
                case 17: return Parser.token.MINUS;
                case 18: return Parser.token.EOF;
                case 19:
                    throw new SyntaxError(unexpected(lexbuf));
                default: throw new Exception("read_argument");
            }
        }
    }

    // In text mode, adds the comment's lexeme to the scratch buffer
    public static Parser.token read_line_comment(LexBuffer<char> lexbuf)
    {
        while (true)
        {
            // Case 1 consumes the comment body; case 0 ends the comment.
            switch (_fslex_tables.Interpret(11, lexbuf))
            {
                // In text mode the ending lexeme is kept in the buffer; in other modes it is
                // dropped. Either way, token() picks up from the current mode.
                case 0:
                    newline(lexbuf);
                    if (context.mode.Equals(LexerMode.TextMode))
                    {
                        add_buff(lexeme(lexbuf));
                    }
                    return token(lexbuf);
                case 1:
                    continue;
                default: throw new Exception("read_line_comment");
            }
        }
    }

    /// <summary>
    /// Adds nothing to the buffer in any mode, but still advances the line count for each
    /// line-ending lexeme, so later positions stay right.
    /// </summary>
    public static Parser.token read_range_comment(LexBuffer<char> lexbuf)
    {
        while (true)
        {
            switch (_fslex_tables.Interpret(4, lexbuf))
            {
                case 0:
                    newline(lexbuf);
                    continue;
                case 1:
                    return token(lexbuf);
                case 2:
                    continue;
                default: throw new Exception("read_range_comment");
            }
        }
    }

    /// <summary>
    /// acm collects the string's content across loop passes and becomes the STRING token's value.
    /// </summary>
    public static Parser.token read_string(string terminator, string acm, LexBuffer<char> lexbuf)
    {
        while (true)
        {
            switch (_fslex_tables.Interpret(0, lexbuf))
            {
                case 0: // valid escape sequences within
                {
                    // The character at index 1 chooses the result. Backslash, n, t and r map to
                    // their characters, and the string's own terminator maps to itself. Example:
                    // inside a '...' string, backslash-quote gives ', but backslash-double-quote
                    // throws.
                    var lexeme = LexBuffer<char>.LexemeString(lexbuf);
                    var unescaped =
                        lexeme.Substring(1, 1) == "\\" ? @"\" :
                        lexeme.Substring(1, 1) == "n" ? "\n" :
                        lexeme.Substring(1, 1) == "t" ? "\t" :
                        lexeme.Substring(1, 1) == "r" ? "\r" :
                        lexeme.Substring(1, 1) == terminator ? lexeme.Substring(1, 1) :
                        throw new Exception($"illegal backslash escape:{lexeme.Substring(1, 1)}");
                    acm = acm + unescaped;
                    continue;
                }
                case 1:
                {
                    var lexeme = LexBuffer<char>.LexemeString(lexbuf);
                    // The other kind of quote does not end the string. In "it's", the ' lexeme
                    // differs from the terminator and is appended.
                    if (lexeme == terminator) // closing quote
                    {
                        return Parser.token.NewSTRING(acm);
                    }
                    else if (lexeme == "\n") // newline inside a string literal
                    {
                        newline(lexbuf);
                        acm = acm + lexeme;
                    }
                    else acm = acm + lexeme;
                    continue;
                }
                default: throw new Exception("read_string");
            }
        }
    }
}
