/*
 * Derives from GraphType without adding behavior, and its constructor forwards both arguments to
 * the base.
 */
using RalviVik.Silverlight.GraphicalEditing;


namespace RalviVik.Silverlight.SCConfigurator.ViewModels
{
	public class SCGraphType : GraphType
	{
		public SCGraphType(GraphTypeDefinition gtd, ModelType modelType)
			: base(gtd, modelType)
		{
		}
	}
}
