using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// A common base class for ElementTypeDefinitions, to eliminate redundancy
    /// between Node- and LinkTypeDefinitions
    /// </summary>
    public abstract class ElementTypeDefinition: TypeDefinition
    {
        /// <summary>
        /// Upper bounds default to Int32.MaxValue and lower bounds default to 0, so a definition
        /// with no limits set is effectively unbounded. None of the code here checks these counts.
        /// </summary>
        private int maxInstancesInGraph = Int32.MaxValue;
        private int minInstancesInGraph = 0;
        private int maxInstancesInModel = Int32.MaxValue;
        private int minInstancesInModel = 0;

        /// <summary>
        /// Unset, this takes the enum's default value.
        /// </summary>
        private DrawingHostType hostType;
        private int zLevel = 0;
        /// <summary>
        /// Defaults to 0, the same as ZLevel, so selecting an element does not raise it unless this
        /// is configured.
        /// </summary>
        private int zLevelWhenSelected = 0;

        public ElementTypeDefinition(string key) : base(key)
        {
        }

        /// <summary>
        /// Gets/sets the DrawingHostType (overlay/canvas) of the drawing controls representing this type in GraphViews
        /// </summary>
        public DrawingHostType HostType 
        {
            get { return hostType; }
            set { hostType = value; }
        }

        /// <summary>
        /// Z-level of this type. Lower levels are drawn below higher levels
        /// </summary>
        public int ZLevel 
        {
            get { return zLevel; }
            set { zLevel = value; }
        }

        /// <summary>
        /// Z-level of this type while selected. Lower levels are drawn below higher levels
        /// </summary>
        public int ZLevelWhenSelected
        {
            get { return zLevelWhenSelected; }
            set { zLevelWhenSelected = value; }
        }

        /// <summary>
        /// Minimal instances of this type needed in each graph of which this type is a part
        /// </summary>
        public int MinInstancesInGraph 
        {
            get { return minInstancesInGraph; }
            set { minInstancesInGraph = value; }
        }

        /// <summary>
        /// Maximum instances of this type allowed in each graph of which this type is a part
        /// </summary>
        public int MaxInstancesInGraph 
        {
            get { return maxInstancesInGraph; }
            set { maxInstancesInGraph = value; }
        }

        /// <summary>
        /// Minimal instances of this type needed in the model of which this type is a part
        /// </summary>
        public int MinInstancesInModel
        {
            get { return minInstancesInModel; }
            set { minInstancesInModel = value; }
        }
        /// <summary>
        /// Maximum instances of this type allowed in the model of which this type is a part
        /// </summary>
        public int MaxInstancesInModel
        {
            get { return maxInstancesInModel; }
            set { maxInstancesInModel = value; }
        }

    }
}
