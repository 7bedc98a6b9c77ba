/*
 * Wraps one dialog presenter of any type in the settable DP property.
 */
using System.Windows;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels {
        public class DPresenterWrapper {
            public DialogPresenterBase DP { get; set; }

        }
}
