// Stand-in for the program's speech prompt: Mono has no speech engine, so the text that would be
// spoken is written to standard output instead.
using System;

namespace 行情提醒
{
    static class PromptOperator
    {
        public static void SayIt(string text)
        {
            Console.WriteLine(text);
        }
    }
}
