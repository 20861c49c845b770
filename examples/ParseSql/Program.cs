/*
 * Parses the last argument as SQL, with each earlier argument OR-ed in as an option name matched
 * ignoring case, then prints the result.
 */
using System;
using BlackbirdDsl;

// Usage: ParseSql [TOKENIZE_ONLY] [OFFSET_CAPTURE] "<sql>"
if (args.Length == 0)
{
    Console.Error.WriteLine("usage: ParseSql [EnParserOptions names...] \"<sql>\"");
    return 1;
}
EnParserOptions options = EnParserOptions.NONE;
for (int i = 0; i < args.Length - 1; i++)
{
    options |= Enum.Parse<EnParserOptions>(args[i], true);
}
new Parser(options).Execute(args[^1]).PrintCell("parsed");
return 0;
