// Stand-in for the FsLexYacc runtime's FSharp.Text.Parsing, which NuGet does not serve here: only
// the members that this project calls, written from its callers.
using System;
using System.Collections.Generic;
using FSharp.Text.Lexing;
using Microsoft.FSharp.Core;

namespace FSharp.Text.Parsing
{
    /// <summary>
    /// What a reduction sees: the positions that the production spans and the values of its
    /// symbols, counted from 1.
    /// </summary>
    public interface IParseState
    {
        /// <summary>
        /// FsLexYacc's IParseState also offers InputRange, InputStartPosition, InputEndPosition,
        /// ResultStartPosition, ResultEndPosition, ParserLocalStore and RaiseError; this stub keeps
        /// only ResultRange and GetInput.
        /// </summary>
        Tuple<Position, Position> ResultRange { get; }
        object GetInput(int index);
    }

    /// <summary>Thrown by a reduction to end the parse with the value it carries.</summary>
    public class Accept : Exception
    {
        internal readonly object Value;

        public Accept(object value) { Value = value; }
    }

    /// <summary>Handed to the grammar's error function when the parser meets an error action.</summary>
    public sealed class ParseErrorContext<T>
    {
    }

    /// <summary>
    /// The tables that fsyacc writes, and the LR parser that runs them. An action is a kind in the
    /// top two bits (shift, reduce, error, accept) and a state or production in the rest.
    /// </summary>
    public sealed class Tables<T>
    {
        const int Shift = 0x0000, Reduce = 0x4000, Error = 0x8000, AcceptAction = 0xC000;
        const int KindMask = 0xC000;
        const ushort None = 0xFFFF;

        readonly FSharpFunc<IParseState, object>[] reductions;
        readonly int endOfInputTag;
        readonly FSharpFunc<T, int> tagOfToken;
        readonly FSharpFunc<T, object> dataOfToken;
        readonly ushort[] actionTableElements;
        readonly ushort[] actionTableRowOffsets;
        readonly ushort[] reductionSymbolCounts;
        readonly ushort[] immediateActions;
        readonly ushort[] gotos;
        readonly ushort[] sparseGotoTableRowOffsets;
        readonly ushort[] productionToNonTerminalTable;
        readonly FSharpFunc<ParseErrorContext<T>, Unit> parseError;
        readonly int tagOfErrorTerminal;

        /// <summary>
        /// stateToProdIdxsTableElements, stateToProdIdxsTableRowOffsets and numTerminals are
        /// accepted but never stored in this stub, whereas FsLexYacc uses them to list the tokens
        /// it expected in the error context.
        /// </summary>
        public Tables(FSharpFunc<IParseState, object>[] reductions, int endOfInputTag, FSharpFunc<T, int> tagOfToken,
            FSharpFunc<T, object> dataOfToken, ushort[] actionTableElements, ushort[] actionTableRowOffsets,
            ushort[] reductionSymbolCounts, ushort[] immediateActions, ushort[] gotos, ushort[] sparseGotoTableRowOffsets,
            ushort[] stateToProdIdxsTableElements, ushort[] stateToProdIdxsTableRowOffsets,
            ushort[] productionToNonTerminalTable, FSharpFunc<ParseErrorContext<T>, Unit> parseError, int numTerminals,
            int tagOfErrorTerminal)
        {
            this.reductions = reductions;
            this.endOfInputTag = endOfInputTag;
            this.tagOfToken = tagOfToken;
            this.dataOfToken = dataOfToken;
            this.actionTableElements = actionTableElements;
            this.actionTableRowOffsets = actionTableRowOffsets;
            this.reductionSymbolCounts = reductionSymbolCounts;
            this.immediateActions = immediateActions;
            this.gotos = gotos;
            this.sparseGotoTableRowOffsets = sparseGotoTableRowOffsets;
            this.productionToNonTerminalTable = productionToNonTerminalTable;
            this.parseError = parseError;
            this.tagOfErrorTerminal = tagOfErrorTerminal;
        }

        /// <summary>
        /// Looks a key up in a sparse table: the row starts at pair number offset, its first pair is
        /// (number of entries, default) and (key, value) pairs follow.
        /// </summary>
        static int Lookup(ushort[] elements, int offset, int key)
        {
            int count = elements[offset * 2];
            for (int i = 1; i <= count; i++)
                if (elements[(offset + i) * 2] == key) return elements[(offset + i) * 2 + 1];
            return elements[offset * 2 + 1];
        }

        /// <summary>The symbols on the stack: state, value and the positions each one spans.</summary>
        sealed class Symbol
        {
            internal int State;
            internal object Value;
            internal Position Start, End;
        }

        sealed class ParseState : IParseState
        {
            internal List<Symbol> Stack;
            internal int Count;
            internal Tuple<Position, Position> Range;

            public Tuple<Position, Position> ResultRange => Range;

            public object GetInput(int index) => Stack[Stack.Count - Count + index - 1].Value;
        }

        public object Interpret<TChar>(FSharpFunc<LexBuffer<TChar>, T> lexer, LexBuffer<TChar> lexbuf, int initialState)
        {
            var stack = new List<Symbol> { new Symbol { State = initialState, Start = lexbuf.StartPos, End = lexbuf.StartPos } };
            bool haveLookahead = false;
            int tag = 0;
            object data = null;
            Position tokenStart = null, tokenEnd = null;
            while (true)
            {
                Symbol top = stack[stack.Count - 1];
                int action = immediateActions[top.State];
                if (action == None)
                {
                    if (!haveLookahead)
                    {
                        if (lexbuf.IsPastEndOfStream)
                        {
                            tag = endOfInputTag;
                            data = null;
                            tokenStart = tokenEnd = lexbuf.EndPos;
                        }
                        else
                        {
                            T token = lexer.Invoke(lexbuf);
                            tag = tagOfToken.Invoke(token);
                            data = dataOfToken.Invoke(token);
                            tokenStart = lexbuf.StartPos;
                            tokenEnd = lexbuf.EndPos;
                        }
                        haveLookahead = true;
                    }
                    action = Lookup(actionTableElements, actionTableRowOffsets[top.State], tag);
                }
                int value = action & ~KindMask;
                switch (action & KindMask)
                {
                    case Shift:
                        stack.Add(new Symbol { State = value, Value = data, Start = tokenStart, End = tokenEnd });
                        haveLookahead = false;
                        break;
                    case Reduce:
                    {
                        int count = reductionSymbolCounts[value];
                        Position start = count > 0 ? stack[stack.Count - count].Start : top.End;
                        var range = new Tuple<Position, Position>(start, top.End);
                        object result;
                        try
                        {
                            result = reductions[value].Invoke(new ParseState { Stack = stack, Count = count, Range = range });
                        }
                        catch (Accept accept)
                        {
                            return accept.Value;
                        }
                        stack.RemoveRange(stack.Count - count, count);
                        int from = stack[stack.Count - 1].State;
                        int nonTerminal = productionToNonTerminalTable[value];
                        int next = Lookup(gotos, sparseGotoTableRowOffsets[nonTerminal], from);
                        stack.Add(new Symbol { State = next, Value = result, Start = range.Item1, End = range.Item2 });
                        break;
                    }
                    case Error:
                    {
                        // The context passed here is empty, unlike FsLexYacc's ParseErrorContext,
                        // which carries the message, current token, state stack and expected
                        // tokens.
                        parseError.Invoke(new ParseErrorContext<T>());
                        while (true)
                        {
                            int state = stack[stack.Count - 1].State;
                            int onError = Lookup(actionTableElements, actionTableRowOffsets[state], tagOfErrorTerminal);
                            if ((onError & KindMask) == Shift)
                            {
                                stack.Add(new Symbol { State = onError & ~KindMask, Start = tokenStart, End = tokenEnd });
                                break;
                            }
                            if (stack.Count == 1)
                                throw new Exception($"parse error at {tokenStart.pos_fname}: line = {tokenStart.pos_lnum + 1}, column = {tokenStart.pos_cnum + 1}");
                            stack.RemoveAt(stack.Count - 1);
                        }
                        break;
                    }
                    case AcceptAction:
                        return top.Value;
                }
            }
        }
    }
}
