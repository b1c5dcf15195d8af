/*
 * Attribute that tags a class with an EPlatform value and a display description; both the sprite
 * sets and their nested assembler formatters carry it.
 */
using System;

namespace TELBEVAN
{
    class PlatformInfoAttribute : Attribute
    {
        EPlatform _Platform;
        public EPlatform Platform
        {
            get { return _Platform; }
            set { _Platform = value; }
        }

        string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        public PlatformInfoAttribute(EPlatform aPlatform, string aDescription)
        {
            Platform = aPlatform;
            Description = aDescription;
        }
    }
}
