/*
 * Defines an abstract base for element view models in a graph editor, holding per-element editing
 * state: selection, focus, dragging, stacking order, visibility, processing status and an error
 * message. Most setters store the value and then notify listeners by property name, so bound views
 * can refresh. Graph, Key and IsNew are plain stored values that send no notification. Subclasses
 * supply copying through Clone and may redefine Key.
 */
namespace RalviVik.Silverlight.GraphicalEditing
{
    using System.Windows;

    public abstract class ElementVM : VM
    {
        private GraphVM graph;

        private object key;

        private SelectionState selectionState;

        private bool isFocused;

        private bool isDragged;

        private bool isNew;

        private int zIndex;

        private Visibility visibility;

        private ProcessingState processingState;

        private string errorMessage;

        public GraphVM Graph
        {
            set
            {
                graph = value;
            }

            get
            {
                return graph;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }

            set
            {
                errorMessage = value;

                // The notification is raised on every assignment, even when the new value equals
                // the old one; the other notifying setters behave the same way.
                RaisePropertyChanged("ErrorMessage");
            }
        }

        public int ZIndex
        {
            set
            {
                zIndex = value;

                RaisePropertyChanged("ZIndex");
            }

            get
            {
                return zIndex;
            }
        }

        public SelectionState SelectionState
        {
            set
            {
                selectionState = value;

                RaisePropertyChanged("SelectionState");
            }

            get
            {
                return selectionState;
            }
        }

        public bool IsFocused
        {
            set
            {
                isFocused = value;

                RaisePropertyChanged("IsFocused");
            }

            get
            {
                return isFocused;
            }
        }

        public bool IsDragged
        {
            set
            {
                isDragged = value;

                RaisePropertyChanged("IsDragged");
            }

            get
            {
                return isDragged;
            }
        }

        public Visibility Visibility
        {
            set
            {
                visibility = value;

                RaisePropertyChanged("Visibility");
            }

            get
            {
                return visibility;
            }
        }

        public ProcessingState ProcessingState
        {
            set
            {
                processingState = value;

                // This setter notifies through OnPropertyChanged, while the other notifying
                // setters here use RaisePropertyChanged.
                OnPropertyChanged("ProcessingState");
            }

            get
            {
                return processingState;
            }
        }

        /// <summary>
        /// Virtual, so a subclass can replace how the key is stored or read; the base version keeps
        /// it in the key field and raises no notification.
        /// </summary>
        public virtual object Key
        {
            set
            {
                key = value;
            }

            get
            {
                return key;
            }
        }

        /// <summary>
        /// Assigning IsNew raises no notification, so bindings to it do not refresh on their own.
        /// </summary>
        public bool IsNew
        {
            set
            {
                isNew = value;
            }

            get
            {
                return isNew;
            }
        }

        /// <summary>
        /// Each concrete element decides what its copy contains; the base class copies none of the
        /// state above itself.
        /// </summary>
        public abstract ElementVM Clone();
    }
}
