// Stand-in for Revit's Exceptions.OperationCanceledException: thrown when the user cancels a pick.
using System;

namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : Exception
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}
