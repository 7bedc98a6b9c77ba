using System;

namespace RalviVik.Silverlight.Controls4
{
    /// <summary>
    /// Links a view model's check to a WarningIndicatorBehavior: RaiseValidation makes the behaviour
    /// run ValidateCallback and show its warning while the callback returns false.
    /// </summary>
    public class WarningIndicatorValidator
    {
        public delegate void ValidationRaisedDelegate(object sender);

        public WarningIndicatorValidator(Func<bool> validateCallback)
        {
            ValidateCallback = validateCallback;
        }

        public Func<bool> ValidateCallback { get; private set; }

        /// <summary>The behaviour the validator is attached to.</summary>
        public WarningIndicatorBehavior Parent { get; set; }

        public event ValidationRaisedDelegate ValidationRaised;

        public void RaiseValidation()
        {
            var handler = ValidationRaised;
            if (handler != null)
            {
                handler(this);
            }
        }
    }
}
