using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Common base of the Model-, Graph-, Node- and LinkTypeDefinitions: the key the type is
    /// addressed by, its names, and the run-time types of the objects built for it. The derived
    /// definitions validate the run-time types they are given.
    /// </summary>
    public abstract class TypeDefinition
    {
        private string key;
        private string name;
        private string description;
        private Type modelRuntimeType;

        protected Type runtimeType;
        protected Type viewModelRuntimeType;
        protected Type viewRuntimeType;

        public TypeDefinition(string key)
        {
            this.key = key;
        }

        /// <summary>
        /// Gets the key this type is addressed by
        /// </summary>
        public string Key
        {
            get { return key; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Gets/sets the run-time type of the ModelType, GraphType, NodeType or LinkType built for this definition
        /// </summary>
        public virtual Type RuntimeType
        {
            get { return runtimeType; }
            set { runtimeType = value; }
        }

        /// <summary>
        /// Gets/sets the run-time type of the view model built for instances of this type
        /// </summary>
        public virtual Type ViewModelRuntimeType
        {
            get { return viewModelRuntimeType; }
            set { viewModelRuntimeType = value; }
        }

        /// <summary>
        /// Gets/sets the run-time type of the view built for instances of this type
        /// </summary>
        public virtual Type ViewRuntimeType
        {
            get { return viewRuntimeType; }
            set { viewRuntimeType = value; }
        }

        /// <summary>
        /// Gets/sets the type of the model objects wrapped by instances of this type
        /// </summary>
        public Type ModelRuntimeType
        {
            get { return modelRuntimeType; }
            set { modelRuntimeType = value; }
        }
    }
}
