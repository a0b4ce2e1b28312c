/*
 * An exception whose stack trace GetExceptionErrorsStr leaves out of error text.
 */
using System;

namespace telverio.HurtownieSync.Models.Exceptions
{
    public class WithoutStackException: Exception
    {
        public WithoutStackException(string message) : base(message)
        {
        }
    }
}
