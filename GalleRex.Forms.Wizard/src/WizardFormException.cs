/*
 * Exception for wizard errors, with the standard message, inner-exception and serialization
 * constructors; WizardPage.GetNextPage throws it when no next page exists.
 */
using System;

namespace GalleRex.Forms.Wizard
{
    [Serializable]
    public class WizardFormException:Exception
    {
        public WizardFormException() { }
        public WizardFormException(string message) : base(message) { }
        public WizardFormException(string message, Exception inner) : base(message, inner) { }
        protected WizardFormException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
