/*
 * Turns clipboard contents into rows of fields. CSV data is split on commas with quoted fields,
 * and plain text is split on tabs. ReadClipboardRows picks the format once, stores the matching
 * parser as a RowSplitter and applies it to each line. Both parsers share ParseLine, which differs
 * only in the delimiter and in quote handling.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows;

/// <summary>
///  Reads rows of text from the clipboard.
/// </summary>
public static class ClipboardParser {
    /// <summary>
    ///     Parse clipboard text using delimiter in Excel/CSV file format
    /// </summary>
    public static List<string[]> ReadClipboardRows() {
        // Stays null when the clipboard holds neither format or has no non-empty lines.
        List<string[]> ret = null;

        object someData = null;
        RowSplitter parseClipboardData = null;
        IDataObject iData = Clipboard.GetDataObject();

        // CSV is checked first, so data offered in both formats is parsed as CSV.
        if ((someData = iData.GetData(DataFormats.CommaSeparatedValue)) != null) {
            parseClipboardData = ParseCsvRow;
        }
        else if ((someData = iData.GetData(DataFormats.Text)) != null) {
            parseClipboardData = ParseTextRow;
        }

        if (parseClipboardData != null) {
            string text;

            // CSV data can arrive as a MemoryStream rather than a string; it is read whole as
            // text.
            if ((text = someData as string) == null && someData is MemoryStream) {
                var memoryStream = someData as MemoryStream;
                var reader = new StreamReader(memoryStream);
                text = reader.ReadToEnd();
            }

            // Only CRLF ends a line, and blank lines are dropped.
            string[] lines = text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (lines != null && lines.Length > 0) {
                ret = new List<string[]>();

                foreach (var line in lines) {
                    ret.Add(parseClipboardData(line));
                }
            }
        }

        return ret;
    }

    public static string[] ParseCsvRow(string line) {
        return ParseLine(line, true);
    }

    public static string[] ParseTextRow(string line) {
        return ParseLine(line, false);
    }

    /// <summary>
    /// Example: a,"b,c",d gives a, b,c and d. A trailing delimiter adds no empty last field, and an
    /// unclosed quote throws FormatException.
    /// </summary>
    private static string[] ParseLine(string line, bool isCSV) {
        char[] chars = line.ToCharArray();
        int startIndex, endIndex, position;
        List<string> store = new List<string>();
        char character;
        char delimiter = isCSV ? ',' : '\t';
        
        startIndex = 0; endIndex = 0;
        for (position = 0; position < chars.Length; position++) {
            character = chars[position];
            if (character == delimiter) {
                store.Add(line.Substring(startIndex, endIndex - startIndex));
                startIndex = position + 1;
                endIndex = startIndex;
            }
            else if (isCSV && character == '"') {
                // The field is what stands between the quotes.
                startIndex = position + 1;
                position++;
                while (position < chars.Length && chars[position] != '"') {
                    position++;
                }
                if (position >= chars.Length) {
                    throw new FormatException(string.Format("Wrong data format in CSV file at line: {0}. No closing quote.", line));
                }
                // The field ends at the closing quote and is stored at the next delimiter, or here
                // if the quote is the last character.
                endIndex = position;
                if (position + 1 == chars.Length) {
                    store.Add(line.Substring(startIndex, endIndex - startIndex));
                }
            }
            else if (position + 1 == chars.Length) {
                store.Add(line.Substring(startIndex));
                break;
            }
            else {
                endIndex++;
            }
        }
        return store.ToArray();
    }

    /// <summary>
    /// Both row parsers fit this signature, so one variable can hold whichever is chosen.
    /// </summary>
    public delegate string[] RowSplitter(string line);
}
