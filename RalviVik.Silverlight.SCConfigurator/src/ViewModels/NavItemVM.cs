/*
 * A navigation entry with a target URI, an outline thickness and a caption, whose enabled state is
 * computed from a callback on each read. Because IsEnabled has no setter and its value can change
 * without notice, RaiseCanExecute must be called to make bindings read it again.
 */
using System;
using System.Windows;
using RalviVik.Silverlight.SCConfigurator.Common;
using RalviVik.Silverlight.SCConfigurator.Common.Enums;
using System.Linq.Expressions;

namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
    public class NavItemVM : BaseViewModel
    {
        #region Properties
        private Func<bool> canExecuteCallback;

        public const string IsEnabledPropertyName = "IsEnabled";
        public bool IsEnabled
        {
            get
            {
				// With no callback the entry is always enabled; otherwise the callback is run on
				// every read.
				return canExecuteCallback == null || canExecuteCallback();
            }
        }

        public const string UriPropertyName = "Uri";
        private string uri = "";
        public string Uri
        {
            get { return this.uri; }
            set
            {
                // Equal values return early here and in the Outline and Text setters, so no change
                // is raised when nothing changes.
                if (this.uri == value)
                {
                    return;
                }

                this.uri = value;
                OnPropertyChanged(UriPropertyName);
            }
        }

        public const string OutlinePropertyName = "Outline";
        private Thickness outline = new Thickness();
        public Thickness Outline
        {
            get
            {
                return this.outline;
            }
            set
            {
                if (this.outline == value)
                    return;

                this.outline = value;
                OnPropertyChanged(OutlinePropertyName);
            }
        }

        public const string TextPropertyName = "Text";
        private string text = "";
        public string Text
        {
            get { return this.text; }
            set
            {
                if (this.text == value)
                {
                    return;
                }

                this.text = value;
                OnPropertyChanged(TextPropertyName);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The constructor goes through the setters, so an empty URI or text, equal to the initial
        /// empty string, raises no change.
        /// </summary>
        public NavItemVM(string _uri, Thickness _outline, string _text, Func<bool> _canExecuteCallback)
        {
            canExecuteCallback = _canExecuteCallback;
            Uri = _uri;
            Outline = _outline;
            Text = _text;
        }
		#endregion

        #region API
		public void RaiseCanExecute()
		{
			OnPropertyChanged(IsEnabledPropertyName);
		}
		#endregion

    }
}
