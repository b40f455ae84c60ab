// Stand-in for the FsLexYacc runtime's FSharp.Text.Lexing, which NuGet does not serve here: only
// the members that this project calls, written from its callers.
using System;
using System.Globalization;

namespace FSharp.Text.Lexing
{
    /// <summary>
    /// A point in the input: file name, 0-based line, line start and 0-based column.
    /// </summary>
    public sealed class Position
    {
        public readonly string pos_fname;
        public readonly int pos_lnum;
        public readonly int pos_bol;
        public readonly int pos_cnum;

        public Position(string pos_fname, int pos_lnum, int pos_bol, int pos_cnum)
        {
            this.pos_fname = pos_fname;
            this.pos_lnum = pos_lnum;
            this.pos_bol = pos_bol;
            this.pos_cnum = pos_cnum;
        }
    }

    /// <summary>
    /// The text being lexed, the last lexeme matched in it and that lexeme's positions.
    /// </summary>
    public sealed class LexBuffer<T>
    {
        internal T[] Buffer;
        internal int LexemeStart;
        internal int LexemeLength;

        public Position StartPos { get; set; }
        public Position EndPos { get; set; }
        /// <summary>True once a rule has matched the end of the input.</summary>
        public bool IsPastEndOfStream { get; internal set; }

        /// <summary>
        /// A buffer over the whole text, at line 0, column 0 of an unnamed file; set EndPos first to
        /// name the file.
        /// </summary>
        public static LexBuffer<char> FromString(string text)
        {
            var origin = new Position("", 0, 0, 0);
            return new LexBuffer<char> { Buffer = text.ToCharArray(), StartPos = origin, EndPos = origin };
        }

        public static string LexemeString(LexBuffer<char> lexbuf)
        {
            return new string(lexbuf.Buffer, lexbuf.LexemeStart, lexbuf.LexemeLength);
        }
    }

    /// <summary>
    /// Runs the DFA tables that fslex --unicode writes. Each row of trans holds 128 entries for the
    /// characters 0 to 127, then (character, next state) pairs, then 30 entries indexed by
    /// UnicodeCategory, then one entry for the end of input; 0xFFFF is no transition. actions gives
    /// the case accepted in each state, 0xFFFF none.
    /// </summary>
    public sealed class UnicodeTables
    {
        const ushort None = 0xFFFF;
        const int AsciiCount = 128;
        const int CategoryCount = 30;

        readonly ushort[][] trans;
        readonly ushort[] actions;

        public UnicodeTables(ushort[][] trans, ushort[] actions)
        {
            this.trans = trans;
            this.actions = actions;
        }

        ushort Next(ushort[] row, char c)
        {
            if (c < AsciiCount) return row[c];
            int categories = row.Length - 1 - CategoryCount;
            for (int i = AsciiCount; i < categories; i += 2)
                if (row[i] == c) return row[i + 1];
            return row[categories + (int)CharUnicodeInfo.GetUnicodeCategory(c)];
        }

        /// <summary>
        /// Takes the longest match from the start state at the end of the last lexeme, moves the
        /// positions over it and returns the number of the case that matched.
        /// </summary>
        public int Interpret(int startState, LexBuffer<char> lexbuf)
        {
            char[] text = lexbuf.Buffer;
            int start = lexbuf.LexemeStart + lexbuf.LexemeLength;
            int pos = start, state = startState;
            int accepted = None, acceptedEnd = start;
            while (true)
            {
                if (actions[state] != None) { accepted = actions[state]; acceptedEnd = pos; }
                ushort[] row = trans[state];
                ushort next;
                if (pos < text.Length)
                {
                    next = Next(row, text[pos]);
                    if (next == None) break;
                    pos++;
                }
                else
                {
                    next = row[row.Length - 1];
                    if (next == None) break;
                    if (lexbuf.IsPastEndOfStream) throw new Exception("lexing past the end of input");
                    lexbuf.IsPastEndOfStream = true;
                    if (actions[next] != None) { accepted = actions[next]; acceptedEnd = pos; }
                    break;
                }
                state = next;
            }
            Position end = lexbuf.EndPos;
            if (accepted == None)
                throw new Exception($"unrecognized input at {end.pos_fname}: line = {end.pos_lnum + 1}, column = {end.pos_cnum + 1}");
            lexbuf.LexemeStart = start;
            lexbuf.LexemeLength = acceptedEnd - start;
            lexbuf.StartPos = end;
            lexbuf.EndPos = new Position(end.pos_fname, end.pos_lnum, end.pos_bol, end.pos_cnum + lexbuf.LexemeLength);
            return accepted;
        }
    }
}
