using System;
using System.Linq;
using System.IO;

internal static class Base85Decoder
{
    /// <summary>
    /// Digit weights, most significant first, so the first character of a group is multiplied by
    /// 85^4 = 52200625.
    /// </summary>
    private static readonly UInt32[] pow85 =
    {
        85*85*85*85, 85*85*85, 85*85, 85, 1
    };

    public static byte[] Decode(String input)
    {

        if (input == null)
            throw new Exception();

        int state = 0;
        UInt32 tuple = 0;

        using (var output = new MemoryStream(input.Length * 4 / 5)) //  Should be a close estimate as no escape chars
        {

            foreach (char ch in input)
            {
                // 'z' stands for four zero bytes only between groups. Inside a group it lands in
                // the error branch because it lies above 'u'.
                if (ch == 'z' && state == 0) // if its a z and we are at the start of a tuple... it is a single zero number
                {
                    outputTuple(output, tuple, 0);
                }
                else if (ch >= '!' && ch <= 'u') //if we have a number that is not shortened
                {
                    // A five-digit group above UInt32.MaxValue throws OverflowException instead of
                    // wrapping.
                    tuple = checked(tuple + ((uint)pow85[state] * (uint)(ch - '!')));
                    state += 1;
                    if (state == 5)
                    {
                        outputTuple(output, tuple, 0);
                        state = 0;
                        tuple = 0;
                    }
                }
                else
                {
                    // Whitespace and line breaks are rejected here too.
                    throw new Exception();  // Error!
                }

            }

            // if we have a tuple with that missing numbers at the end - fill them in
            if (state == 1)
            {
                throw new Exception(); //  corrupted input, cant make a single char

            }

            if (state > 1)
            {
                //fill the rest with "84's"
                for (int i = state; i < 5; i++)
                {
                    // A trailing group of n characters is padded with 'u' digits and gives n-1
                    // bytes; three characters give two bytes.
                    tuple = checked(tuple + 84 * pow85[i]);
                }
                outputTuple(output, tuple, 5 - state); // write the missing bytes
            }

            return output.ToArray();
        }
    }

    private static void outputTuple(Stream stream, UInt32 tuple, int count)
    {
        stream.WriteByte((byte)(tuple >> 24));
        if (count == 3) //just one char left
            return;

        stream.WriteByte((byte)((tuple >> 16) & 0xff));
        if (count == 2)
            return;

        stream.WriteByte((byte)((tuple >> 8) & 0xff));
        if (count == 1)
            return;

        stream.WriteByte((byte)(tuple & 0xff));
    }
}
