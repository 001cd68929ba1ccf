/*
 * Empty marker methods marked Conditional on the DEBUG symbol, so calls to them, argument
 * evaluation included, are dropped from builds without DEBUG.
 */
using System.Diagnostics;

namespace Solletra.IncuCyte.AutomationApi.Implementation
{
    public static class ExToDo
    {
        private const string Debug = "DEBUG";

        [Conditional(ExDev.DebugSymbol)]
        public static void Setup(params string[] args)
        {
        }

        public static class ProgrammingNotes
        {
            [Conditional(ExDev.DebugSymbol)]
            public static void ApiThrownExceptionTypesAreSubjectToChange(params string[] args)
            {
            }
        }
    }
}
