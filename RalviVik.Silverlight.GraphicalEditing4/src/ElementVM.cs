/*
 * Abstract base view model for one graph element. It keeps the element's on-screen state
 * (selection, focus, drag, resize, visibility, processing state, validation error and z-order).
 * Each of these setters raises PropertyChanged with the property's name, so bound views update.
 * GraphVM, IsNew and SortKey are plain storage and raise no notification. Subclasses supply the
 * identity Key and their own Clone.
 */
using System.Windows;
using GalaSoft.MvvmLight;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <summary>
    /// Base ViewModel for graph element
    /// </summary>
    public abstract class ElementVM : VM {

        public abstract object Key { get; }

        /// <summary>
        /// Each subclass decides what its copy contains; the base class copies nothing itself.
        /// </summary>
        public abstract ElementVM Clone();

        #region Fields
        GraphVM graphVM;
        SelectionState selectionState;
        bool isFocused;
        bool isDragged;
        bool isResized;
        bool isNew;
        int zIndex;
        Visibility visibility;
        ProcessingState processingState;
        string errorMessage;
        double sortKey;
        #endregion

        #region Construction

        /// <summary>
        /// With this constructor, GraphVM stays null until the property is assigned.
        /// </summary>
        public ElementVM() {
        }

        public ElementVM(GraphVM container) {
            this.graphVM = container;
        }
        #endregion

        #region Properties

        public GraphVM GraphVM {
            get { return graphVM; }
            set { graphVM = value; }
        }

        /// <summary>
        /// Validation error message. If it is empty - no errors
        /// </summary>
        public string ErrorMessage {
            get { return errorMessage; }
            // The setter does not compare old and new values, so every assignment raises
            // PropertyChanged, even one that repeats the same message.
            set {
                errorMessage = value;
                RaisePropertyChanged("ErrorMessage");
            }
        }

        public int ZIndex {
            get { return zIndex; }
            set { 
                zIndex = value; 
                RaisePropertyChanged("ZIndex");
            }
        }

        /// <summary>
        /// Virtual so subclasses can react to selection changes; an override that does not call the
        /// base setter also skips the change notification.
        /// </summary>
        public virtual SelectionState SelectionState {
            get { return selectionState; }
            set { 
                selectionState = value;
                RaisePropertyChanged("SelectionState");
            }
        }

        public bool IsFocused {
            get { return isFocused; }
            set { 
                isFocused = value;
                RaisePropertyChanged("IsFocused");
            }
        }

        public bool IsDragged {
            get { return isDragged; }
            set {
                isDragged = value;
                RaisePropertyChanged("IsDragged");
            }
        }

        public bool IsResized {
            get { return isResized; }
            set { 
                isResized = value;
                RaisePropertyChanged("IsResized");
            }
        }

        public Visibility Visibility {
            get { return visibility; }
            set { 
                visibility = value;
                RaisePropertyChanged("Visibility");
            }
        }

        public ProcessingState ProcessingState {
            get { return processingState; }
            set { 
                processingState = value;
                RaisePropertyChanged("ProcessingState");
            }
        }

        /// <summary>
        /// Unlike the properties above, IsNew and SortKey raise no PropertyChanged, so bindings to
        /// them do not refresh when they change.
        /// </summary>
        public bool IsNew {
            get { return this.isNew; }
            set { this.isNew = value; }
        }

        public double SortKey {
            get { return sortKey; }
            set { this.sortKey = value; }
        }

        #endregion
    }
}
