// Parses the .tn file named on the command line and prints each top-level node on a line of its own.
using System;
using System.IO;
using FSharp.Text.Lexing;
using Microsoft.FSharp.Core;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project example -- FILE");
    return 2;
}
var lexbuf = LexBuffer<char>.FromString(File.ReadAllText(args[0]));
lexbuf.EndPos = new Position(args[0], 0, 0, 0);
try
{
    foreach (var node in Parser.start(FSharpFunc<LexBuffer<char>, Parser.token>.FromConverter(Lexer.token), lexbuf))
        Console.WriteLine(node);
    return 0;
}
catch (Lexer.SyntaxError e)
{
    Console.Error.WriteLine(e.Data0);
    return 1;
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}
