using FSharp.Text.Lexing;
using Xunit;

// The lexer's state is shared, so the tests run one at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Fresh
{
    public static LexBuffer<char> Buffer(string text)
    {
        Lexer.context.mode = Lexer.LexerMode.TextMode;
        Lexer.context.parenOpen = 0;
        Lexer.context.curlOpen = 0;
        Lexer.clear_buff();
        return LexBuffer<char>.FromString(text);
    }
}
