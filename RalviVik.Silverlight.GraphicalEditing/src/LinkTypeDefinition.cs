using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing
{
    /// <summary>
    /// Contains the type definition for directed links in a GraphicalEditor project.
    ///
    /// LinkTypes are also addressed via string keys.
    /// 
    /// Objects of this class should be loaded from a central configuration location at runtime
    /// 
    /// To enable custom LinkType descendants and LinkTypeView and LinkTypeViewModel descendants,
    /// this class implements the respective Type properties of its base class TypeDefinition.
    /// 
    /// To be created, this type definition always depends on a ModelTypeDefinition 
    /// specifying a valid RuntimeType for this Definition's LinkType instances. In
    /// addition, ViewType and ViewModelType properties specifying the run-time type of the
    /// LinkView and LinkViewModel instances must be specified. 
    /// These values get validated when set, and an exception is thrown when they are incorrect. 
    /// 
    /// Instances of this class specify several constraints on links, which include
    /// a textual and a display name for the LinkTypeDefinition, the type or layout
    /// of Links of this type (straight line)
    /// and a a list of connectabilities specifying models of LinkType/pairs of
    /// NodeTypes this link can connect.
    /// 
    /// !!! IMPORTANT
    /// NodeTypes and LinkTypes are only defined indirectly over the NodeTypeDefinitions and
    /// LinkTypeDefinitions contained in GraphTypeDefinitions which the ModelTypeDefinition
    /// is equipped with. Thus, these constraints can only be inserted into the connectability
    /// list after creating its specified GraphTypeDefinitions.
    /// !!!
    /// 
    /// The layoutType of links contains only information about the default state of LinkTypes. If your LinkType
    /// is capable of showing itself in different layouts, you can hard-wire your view for them, using the LinkType's
    /// layoutType as an initial value or constant.
    /// </summary>
    public class LinkTypeDefinition : ElementTypeDefinition
    {
        private LinkLayoutType creationLayoutType;
        private LinkLayoutType renderingLayoutType;
        private string layouterKey;

        /// <summary>
        /// Connectabilities should be added only after the node type definitions they reference
        /// exist in a graph type definition, since resolution looks them up by key.
        /// </summary>
        private List<LinkConnectability> connectabilities;

        /// <summary>
        /// The body constructor; it is used by ModelTypeDefinition to create
        /// LinkTypeDefinitions from XML.
        /// </summary>
        /// <param name="key">Key corresponding to the XML-elements 'name'-attribute</param>
        public LinkTypeDefinition(string key) : base(key)
        {
            connectabilities = new List<LinkConnectability>();
        }

        /// <summary>
        /// Gets/sets the preferred layout for link instances of this type
        /// </summary>
        public LinkLayoutType CreationLayoutType 
        {
            get { return creationLayoutType; }
            set { creationLayoutType = value; }
        }

        /// <summary>
        /// Gets/sets the preferred layout for link instances of this type
        /// </summary>
        public LinkLayoutType RenderingLayoutType
        {
            get { return renderingLayoutType; }
            set { renderingLayoutType = value; }
        }

        /// <summary>
        /// Gets/sets the run-time type of this LinkTypeDefinition.
        /// 
        /// Validates that the given type is a LinkType or type derived from it,
        /// and throws an exception if the given type is not valid. Only the
        /// RuntimeType is validated.
        /// </summary>
        public override Type RuntimeType 
        {
            get
            {
                return base.RuntimeType;
            }
            set
            {
                // IsSubclassOf with a null value throws NullReferenceException instead of
                // ModelTypeException. This setter writes the protected base field directly.
                if (value == typeof(LinkType) || value.IsSubclassOf(typeof(LinkType)))
                {
                    // Rejected because Activator.CreateInstance cannot instantiate an abstract
                    // type when GraphType builds its link types.
                    if (!value.IsAbstract) 
                    {
                        runtimeType = value;
                    } 
                    else 
                    {
                        throw new ModelTypeException("The RuntimeType specified by LinkTypeDefinition " + Name +
                            " must be LinkType or a (non-abstract) type derived from it.");
                    }
                }
                else
                {
                    throw new ModelTypeException("The RuntimeType specified by LinkTypeDefinition " + Name +
                        " must be LinkType or a (non-abstract) type derived from it.");
                }
            }
        }

        /// <summary>
        /// Gets/sets the run-time type of the LinkViewModel created by LinkType's instantiate method.
        /// 
        /// Validates that the given type is a LinkViewModel or type derived from it,
        /// and throws an exception if the given type is not valid.
        /// </summary>
        public override Type ViewModelRuntimeType
        {
            get
            {
                return base.ViewModelRuntimeType;
            }
            set
            {
                // Unlike RuntimeType, abstract types pass this check.
                if (value == typeof(LinkVM) || value.IsSubclassOf(typeof(LinkVM)))
                {
                    viewModelRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ModelRuntimeType specified by LinkTypeDefinition " + Name +
                        " must be Link or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Gets/sets the run-time type of the LinkView created by LinkTypes's instantiate method.
        /// 
        /// Validates that the given type is a LinkView or type derived from it,
        /// and throws an exception if the given type is not valid.
        /// </summary>
        public override Type ViewRuntimeType
        {
            get
            {
                return base.ViewRuntimeType;
            }
            set
            {
                if (value == typeof(LinkView) || value.IsSubclassOf(typeof(LinkView)))
                {
                    viewRuntimeType = value;
                }
                else
                {
                    throw new ModelTypeException("The ViewRuntimeType specified by LinkTypeDefinition " + Name +
                        " must be LinkView or a type derived from it.");
                }
            }
        }

        /// <summary>
        /// Key looked up through ModelType.GetLinkLayouter(string); an unknown key yields null
        /// there.
        /// </summary>
        public string LayouterKey 
        {
            get { return layouterKey; }
            set { layouterKey = value; }
        }

        /// <summary>
        /// Gets the list of connectabilities, i.e. pairs of NodeTypeDefinitions
        /// that LinkType instances originating from this LinkTypeDefinition can
        /// connect, according to the cardinality constraints. 
        /// </summary>
        public List<LinkConnectability> Connectabilities
        {
            get { return connectabilities; }
        }
    }
}
