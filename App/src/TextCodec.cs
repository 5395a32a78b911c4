/// <summary>
/// Transforms each character by XOR-ing its low byte with length minus index and its high byte with
/// index, returning the interned string.
/// </summary>
public class TextCodec
{
    public static string DecodeText(string text)
    {
        int num = text.Length;
        char[] chArray = new char[num];

        for (int i = 0; i < num; i++)
        {
            char ch = text[i];
            byte low = (byte)(ch ^ (num - i));
            byte high = (byte)((ch >> 8) ^ i);
            chArray[i] = (char)((high << 8) | low);
        }

        string s = new string(chArray);
        return string.Intern(s);
    }
}
