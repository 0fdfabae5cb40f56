// Stand-in for the program's encoded string table. The real table holds the program's hidden
// strings; they are not decoded here, so each key comes back as its own decimal text.
namespace StringTable
{
    public static class StringTable
    {
        public static string NTwBMPdHpb(int n)
        {
            return n.ToString();
        }

        public static string Get(int n)
        {
            return NTwBMPdHpb(n);
        }
    }
}
