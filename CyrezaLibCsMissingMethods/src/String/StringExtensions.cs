/*
 * Adds string helpers: splitting on a whole-string separator, removing a suffix, and splitting
 * into tokens that keep quoted runs together. SplitWithQuotes first splits on the separators. It
 * then walks the pieces with a two-state machine, gluing together the pieces between an opening
 * and a closing quote and turning escaped quotes into plain ones. The single-separator overload
 * wraps its separator in an array and calls the array version.
 */
using System;
using System.Collections.Generic;

namespace Cyreza.Lib.CsMissingMethods.String
{
    public static class StringExtensions
    {
        public static string[] Split(this string targetString, string seperator)
        {
            // Empty entries are kept. For example, "a::::b" split on "::" gives a, an empty
            // string, and b.
            return targetString.Split(new[] { seperator }, StringSplitOptions.None);
        }

        /// <summary>
        /// Removes only one copy of the suffix: "file.txt.txt" with ".txt" gives "file.txt". A null
        /// input or suffix, or an empty suffix, returns the input unchanged.
        /// </summary>
        public static string TrimEnd(this string input, string suffixToRemove)
        {
            if (input != null && suffixToRemove != null && input.EndsWith(suffixToRemove))
            {
                return input.Substring(0, input.Length - suffixToRemove.Length);
            }
            else return input;
        }

        public static string[] SplitWithQuotes(this string targetString, string[] seperator = null, StringSplitOptions splitOptions = StringSplitOptions.RemoveEmptyEntries, string quoteCharacter = "\"", string escapeCharacter = "\\")
        {
            if (seperator == null) seperator = new[] { " ", "\t" };

            var results = new List<string>();

            // state is "regular" outside quotes and "waitingForEnd" inside; current holds the
            // quoted text gathered so far.
            var state = "regular";
            var current = "";

            // By default empty pieces are dropped, so a run of separators counts as one.
            foreach (var piece in targetString.Split(seperator, splitOptions))
            {
                if (state == "regular")
                {
                    // full quote; a lone quote only opens one
                    if (piece.Length > 1 && piece.StartsWith(quoteCharacter) && piece.EndsWith(quoteCharacter) && !piece.EndsWith(escapeCharacter + quoteCharacter))
                    {
                        // The piece's first and last characters are stripped, so the piece "ab"
                        // wrapped in quotes yields ab.
                        results.Add(piece.Substring(1).Substring(0, piece.Length - 2).Replace(escapeCharacter + quoteCharacter, quoteCharacter));
                    }
                    // start quote
                    else if (piece.StartsWith(quoteCharacter))
                    {
                        // continue keeps the waitingForEnd block from seeing this same piece.
                        current = piece.Substring(1);
                        state = "waitingForEnd";
                        continue;
                    }
                    // just a regular peice
                    else
                    {
                        // A piece that ends with a quote but does not start with one is kept here,
                        // apart from unescaping.
                        results.Add(piece.Replace(escapeCharacter + quoteCharacter, quoteCharacter));
                    }
                }

                if (state == "waitingForEnd")
                {
                    // end quote
                    if (piece.EndsWith(quoteCharacter) && !piece.EndsWith(escapeCharacter + quoteCharacter))
                    {
                        // Pieces are rejoined with a single space whatever separator stood between
                        // them. For example, say "hi there" yields say and hi there, while a lone
                        // opening quote leaves a leading space.
                        current += " " + piece.Substring(0, piece.Length - 1);
                        results.Add(current.Replace(escapeCharacter + quoteCharacter, quoteCharacter));
                        current = "";
                        state = "regular";
                    }
                    // middle of quote
                    else
                    {
                        current += " " + piece;
                    }
                }
            }

            // The check reads current, not state. An input whose last piece is a lone quote
            // therefore leaves current empty and returns without throwing.
            if (current != "")
            {
                throw new InvalidOperationException("No end quote found for: " + current);
            }

            return results.ToArray();
        }

        /// <summary>
        /// The default separator here is a space only, while the array overload defaults to a space
        /// and a tab.
        /// </summary>
        public static string[] SplitWithQuotes(this string targetString, string seperator = " ", StringSplitOptions splitOptions = StringSplitOptions.RemoveEmptyEntries, string quoteCharacter = "\"", string escapeCharacter = "\\")
        {
            return targetString.SplitWithQuotes(new[] { seperator }, splitOptions, quoteCharacter, escapeCharacter);
        }
    }
}
