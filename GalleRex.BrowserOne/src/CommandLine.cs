/*
 * Splits a command-line array into lower-cased switch/value pairs and loose parameters, and
 * returns them in a CommandArgs. Parse pulls tokens through NextToken, which trims each entry and
 * skips blank ones. IsArg tells switches (leading '-', '\' or '/') from plain parameters. A shared
 * index walks the array and is stepped back once when a switch turns out to have no value.
 */
namespace GalleRex.BrowserOne
{
    /// <summary>
    /// A utility class for parsing the command line.
    /// </summary>
    public class CommandLine
    {
        /// <summary>
        /// Example: ["-Mode=fast", "/v", "-o", "a.txt", "in"] gives mode=fast, v=true, o=a.txt and
        /// Params ["in"]. Keys are lower-cased but values keep their case, and a key repeated in
        /// any case makes Dictionary.Add throw ArgumentException.
        /// </summary>
        public static CommandArgs Parse(string[] args)
        {
            char[] argSep = new char[] { '=' };
            char[] argTrim = new char[] { '-', '\\', '/' };
            CommandArgs cmdArgs = new CommandArgs();
            string token;
            int index = 0;

            token = NextToken(args, ref index);

            while (token != null)
            {
                if (IsArg(token))
                {
                    // Strips every leading prefix character and every trailing '=', so "--Name="
                    // becomes "Name" and takes the following token as its value.
                    string key = token.TrimStart(argTrim).TrimEnd(argSep);
                    string val = null;

                    if (key.Contains("="))
                    {
                        string[] tmpParts = key.Split(argSep, 2);

                        if (tmpParts.Length == 2 && tmpParts[1] != string.Empty)
                        {
                            key = tmpParts[0];
                            val = tmpParts[1];
                        }
                    }
                    else
                    {
                        string nextToken = NextToken(args, ref index);

                        if (nextToken != null)
                        {
                            if (IsArg(nextToken))
                            {
                                // The next token is itself a switch, so index steps back to let
                                // the loop read it again, and this switch becomes a flag.
                                index--;
                                val = "true";
                            }
                            else if (nextToken != "=")
                            {
                                // A lone "=" token leaves val null, while a token such as "=value"
                                // only loses its leading '='.
                                val = nextToken.TrimStart(argSep);
                            }
                        }
                        else
                            val = "true";
                    }

                    cmdArgs.ArgPairs.Add(key.ToLower(), val);
                }
                else if (token != string.Empty)
                {
                    cmdArgs.Params.Add(token);
                }

                token = NextToken(args, ref index);
            }

            return cmdArgs;
        }

        private static bool IsArg(string arg)
        {
            return (arg.StartsWith("-") || arg.StartsWith(@"\") || arg.StartsWith("/"));
        }

        private static string NextToken(string[] args, ref int index)
        {
            while (index < args.Length)
            {
                string token = args[index++].Trim();

                if (!string.IsNullOrEmpty(token))
                {
                    return token;
                }
            }

            return null;
        }
    }
}
