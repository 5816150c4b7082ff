/*
 * Defines an exception type that adds no members to Exception.
 */
using System;

namespace QUARANIA.Base
{
    public class WLError : Exception 
    {
    }
}
