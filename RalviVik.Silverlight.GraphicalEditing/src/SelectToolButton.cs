/*
 * Declares a select tool button type that adds no members or behavior to FunctionToolButton; its
 * constructor does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// SelectToolButton is a FunctionToolButton.
    /// </summary>
    public class SelectToolButton : FunctionToolButton
    {
        #region Constructors
        public SelectToolButton()
        {
        }
        #endregion
    }
}
