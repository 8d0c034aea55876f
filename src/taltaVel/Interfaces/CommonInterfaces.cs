/*
 * Holds the plain data record passed between components and the exception types the program
 * raises. The action-handler exceptions form a small hierarchy, so one catch of the base type also
 * covers the registration errors. HPApplicationException adds a description and a severity that
 * only code in this assembly can change after construction. HPSecurityException passes both values
 * through unchanged.
 */
using System;

namespace taltaVel.Interfaces
{
    /// <summary>
    /// Every property is a settable string that stays null until assigned, because the
    /// parameterless constructor sets nothing.
    /// </summary>
    public class DataItem
    {
        public DataItem()
        { }

        public string ItemUID
        { get; set; }
        public string ItemName
        { get; set; }
        public string ItemTitle
        { get; set; }
        public string ItemReminder
        { get; set; }
        public string ItemReminderText
        { get; set; }
        public string ItemDscrpt
        { get; set; }
        public string ItemPath
        { get; set; }
        public string ItemImage
        { get; set; }
        public string ItemImageGray
        { get; set; }
    }

    /// <summary>
    /// Catching this base type also catches both registration exceptions derived from it below.
    /// </summary>
    public class ActionHandlerException : Exception
    {
        public ActionHandlerException() { }
        public ActionHandlerException(string msg)
            : base(msg)
        { }
    }
    public class ActionHandlerNotRegistered : ActionHandlerException
    {
        public ActionHandlerNotRegistered() { }
        public ActionHandlerNotRegistered(string msg)
            : base(msg)
        { }
    }
    public class ActionHandlerRegistrationFailed : ActionHandlerException
    {
        public ActionHandlerRegistrationFailed() { }
        public ActionHandlerRegistrationFailed(string msg)
            : base(msg)
        { }
    }

    public class HPApplicationException : Exception
    {
        string desc;
        ExceptionSeverity severity;

        protected HPApplicationException() { }
        /// <summary>
        /// This overload leaves Description null and Severity at Fatal, which is the enum's first
        /// member and therefore its default.
        /// </summary>
        public HPApplicationException(string msg, Exception inner)
            : base(msg, inner)
        { }

        public HPApplicationException(string msg, string desc, ExceptionSeverity sev, Exception inner)
            : base(msg, inner)
        {
            this.desc = desc;
            this.severity = sev;
        }

        /// <summary>
        /// The internal setters let code inside this assembly rewrite these values after
        /// construction, while other assemblies can only read them.
        /// </summary>
        public string Description { get { return desc; } internal set { desc = value; } }
        public ExceptionSeverity Severity { get { return severity; } internal set { severity = value; } }

    }

    public class HPSecurityException : HPApplicationException
    {
        protected HPSecurityException() { }
        public HPSecurityException(string msg, Exception inner)
            : base(msg, inner)
        { }

        public HPSecurityException(string msg, string desc, ExceptionSeverity sev, Exception inner)
            : base(msg, desc, sev, inner) 
        { }
    }

    /// <summary>
    /// The declared order gives Fatal the value zero, so an exception built without a severity
    /// reports Fatal.
    /// </summary>
    public enum ExceptionSeverity
    { Fatal, Error, Warn }
}
