/*
 * Field and class attributes that each carry a single string for use elsewhere: a display name, a
 * help message and optional docs text.
 */
using System;
using UnityEngine;

namespace NorreFen.Helper
{
    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = false)]
    public sealed class DisplayNameAttribute : PropertyAttribute
    {
        public readonly string displayName;
        public DisplayNameAttribute(string displayName) => this.displayName = displayName;
    }

    [AttributeUsage(AttributeTargets.Field, Inherited = true, AllowMultiple = true)]
    public sealed class WhatsThisAttribute : PropertyAttribute
    {
        public readonly string message;
        /// <summary>
        /// Any extra constructor arguments are accepted but not stored; only message is kept.
        /// </summary>
        public WhatsThisAttribute(string message, params object[] unused) => this.message = message;
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class DocsAttribute : PropertyAttribute
    {
        public readonly string text;
        /// <summary>
        /// Text defaults to null when omitted.
        /// </summary>
        public DocsAttribute(string text = null) => this.text = text;
    }
}
