/*
 * Exception type that only passes a message string to Exception.
 */
using System;

namespace EvvoTix.VascularException
{
    public class WrongSettingException : Exception
    {
        public WrongSettingException(string message) : base(message) { }
    }
}
