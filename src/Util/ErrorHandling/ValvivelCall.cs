using System;
using System.Linq;

namespace VALVIVEL.PrireVan.Util.ErrorHandling
{
    /// <summary>
    /// Maps a stacktrace line to a "call"-object, that provides better access to the properties of the call.
    /// </summary>
    public class ValvivelCall
    {
        /// <summary>
        /// Create a ValvivelCall from a stacktrace line.
        /// </summary>
        /// <param name="stackTraceLine">Stacktrace line to parse.</param>
        public ValvivelCall(string stackTraceLine)
        {
            // set data of call from stacktrace
            MethodSignature = stackTraceLine.Trim().GetBetween(" ", ")", true) + ")";
            // Only the text before the opening parenthesis is split on dots, so parameter types
            // with dots do not affect the method name; the last segment is the name.
            string[] partsMethodSignature = MethodSignature.GetBefore("(", true).Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            MethodName = partsMethodSignature[partsMethodSignature.Length - 1];
            // The type is cut from the text before the parenthesis too, so dotted parameter types
            // do not move LastIndexOf into the parameter list; "A.B.Run(System.Object o)" yields
            // "A.B".
            ReflectedType = MethodSignature.Substring(0, MethodSignature.GetBefore("(", true).LastIndexOf("."));
            // A constructor appears as "Type..ctor(", which leaves a trailing dot after the cut
            // above and an empty entry that the split drops.
            if (ReflectedType.EndsWith(".")) ReflectedType = ReflectedType.Substring(0, ReflectedType.Length - 1);
            // The split removes the leading dot of ".ctor", so it is restored here to match the
            // reflected member name.
            if (MethodName == "ctor") MethodName = ".ctor";

            // check for dot net call
            IsDotNetCall = ReflectedType.StartsWith("System.") || ReflectedType.StartsWith("Microsoft.");

            // check for source info inside stack trace
            string sourceInfo;
            // Lines with source info end like "in C:\src\File.cs:line 42"; the backslash check
            // keeps method lines that merely contain "in " from being parsed as paths.
            if (stackTraceLine.Contains("in ") && stackTraceLine.Contains("\\"))
            {
                sourceInfo = stackTraceLine.Trim().GetAfter("in ", true);
                SourceFile = sourceInfo.Substring(0, sourceInfo.LastIndexOf(":"));
                // Takes the text after the last space, e.g. "42" from ":line 42"; int.Parse throws
                // if that token is not numeric.
                SourceLineNumber = int.Parse(sourceInfo.Substring(sourceInfo.LastIndexOf(" ")).Replace(".", String.Empty));
            }
            else
            {
                // Without debug symbols there is no file part, so the file stays empty and the
                // line number stays zero.
                SourceFile = String.Empty;
                SourceLineNumber = 0;
            }
        }

        /// <summary>
        /// This Call as String.
        /// </summary>
        /// <returns>This Call as String.</returns>
        public override string ToString()
        {
            return MethodSignature;
        }

        /// <summary>
        /// Name of the method.
        /// </summary>
        public string MethodName { get; private set; }

        /// <summary>
        /// Signature of the method.
        /// </summary>
        public string MethodSignature { get; private set; }

        /// <summary>
        /// Containing type of the method.
        /// </summary>
        public string ReflectedType { get; private set; }

        /// <summary>
        /// Source file where this call is located.
        /// </summary>
        public string SourceFile { get; private set; }

        /// <summary>
        /// Line number of the call in the source file.
        /// </summary>
        public int SourceLineNumber { get; private set; }

        /// <summary>
        /// Boolean indicating whether the call is a .net framework call.
        /// </summary>
        public bool IsDotNetCall { get; private set; }
    }
}
