/*
 * Compile-time constants; the codename fills the id parameter of reloaded index URLs.
 */
using System;


namespace ValreVia
{
    public class Config
    {
        public const string valnedex_codename = "qrteste";
        public const Int32 valnedex_lastver = 27;

    }
}
