/*
 * Immutable settings for the orthogonal directed link layouter. They cover the outgoing and
 * incoming directions, minimum segment lengths, minimum horizontal and vertical distances from
 * links to other links and to nodes, per-direction limits on segment translation, and the
 * preferred horizontal and vertical translation directions. The constructor stores every value and
 * then checks the two preferred directions. Only when both are valid does it record
 * OrthogonalDirectedLinkLayouter as RuntimeType; otherwise it throws ArgumentException. No
 * property has a setter, so the values stay as constructed.
 */
using System;

namespace RalviVik.Silverlight.GraphicalEditing
{
	public class OrthogonalDirectedLinkLayouterDefinition : LinkLayouterDefinition
	{
		OrthogonalDirection outgoingDirection;
		OrthogonalDirection incomingDirection;

		double outgoingSegmentMinLength;
		double incomingSegmentMinLength;

		double linkToLinkHorizontalMinDistance;
		double linkToLinkVerticalMinDistance;

		double linkToNodeHorizontalMinDistance;
		double linkToNodeVerticalMinDistance;

		double maxSegTranslationDistanceEast;
		double maxSegTranslationDistanceSouth;
		double maxSegTranslationDistanceWest;
		double maxSegTranslationDistanceNorth;

		/// <summary>
		/// After construction, the horizontal preference can only be East or West and the vertical
		/// one only North or South.
		/// </summary>
		OrthogonalDirection preferredVerticalSegTranslationDirection;
		OrthogonalDirection preferredHorizontalSegTranslationDirection;

		/// <summary>
		/// The preferred horizontal direction comes before the vertical one in the parameters, the
		/// reverse of the field order. Swapping them at a call site makes the constructor throw.
		/// </summary>
		public OrthogonalDirectedLinkLayouterDefinition(string key,
			OrthogonalDirection outDirection, OrthogonalDirection inDirection,
			double outSegmentMinLength, double inSegmentMinLength,
			double linkToLinkHorizontalMinDistance, double linkToLinkVerticalMinDistance,
			double linkToNodeHorizontalMinDistance, double linkToNodeVerticalMinDistance,

			double maxSegTranslationDistanceEast,
			double maxSegTranslationDistanceSouth,
			double maxSegTranslationDistanceWest,
			double maxSegTranslationDistanceNorth,

			OrthogonalDirection preferredHorizontalSegTranslationDirection,
			OrthogonalDirection preferredVerticalSegTranslationDirection) : base(key)
		{
			// No numeric argument is range-checked, so negative, zero or NaN values are stored as
			// given.
			this.outgoingDirection = outDirection;
			this.incomingDirection = inDirection;

			this.outgoingSegmentMinLength = outSegmentMinLength;
			this.incomingSegmentMinLength = inSegmentMinLength;

			this.linkToLinkHorizontalMinDistance = linkToLinkHorizontalMinDistance;
			this.linkToLinkVerticalMinDistance = linkToLinkVerticalMinDistance;

			this.linkToNodeHorizontalMinDistance = linkToNodeHorizontalMinDistance;
			this.linkToNodeVerticalMinDistance = linkToNodeVerticalMinDistance;

			this.maxSegTranslationDistanceEast = maxSegTranslationDistanceEast;
			this.maxSegTranslationDistanceSouth = maxSegTranslationDistanceSouth;
			this.maxSegTranslationDistanceWest = maxSegTranslationDistanceWest;
			this.maxSegTranslationDistanceNorth = maxSegTranslationDistanceNorth;

			// The horizontal direction is checked first, so when both are wrong only the
			// horizontal message is reported. Example: (East, South) passes, (East, East) fails
			// the vertical check, and (Undefined, East) fails the horizontal check.
			switch (preferredHorizontalSegTranslationDirection)
			{
				case OrthogonalDirection.East:
				case OrthogonalDirection.West:
					this.preferredHorizontalSegTranslationDirection = preferredHorizontalSegTranslationDirection;

					switch (preferredVerticalSegTranslationDirection)
					{
						case OrthogonalDirection.North:
						case OrthogonalDirection.South:
							this.preferredVerticalSegTranslationDirection = preferredVerticalSegTranslationDirection;

							// RuntimeType is set only on this path, after both checks pass. A
							// thrown exception means no instance is produced.
							this.SetRuntimeType(typeof(OrthogonalDirectedLinkLayouter));
							break;
						default:
							throw new ArgumentException("PreferredVerticalSegTranslationDirection must either be OrthogonalDirection.North or OrthogonalDirection.South.");
					}
					break;
				default:
					throw new ArgumentException("PreferredHorizontalSegTranslationDirection must either be OrthogonalDirection.East or OrthogonalDirection.West.");
			}
		}

		public OrthogonalDirection OutgoingDirection { get { return outgoingDirection; } }
		public OrthogonalDirection IncomingDirection { get { return incomingDirection; } }

		public double OutgoingSegmentMinLength { get { return outgoingSegmentMinLength; } }
		public double IncomingSegmentMinLength { get { return incomingSegmentMinLength; } }

		public double LinkToLinkHorizontalMinDistance { get { return linkToLinkHorizontalMinDistance; } }
		public double LinkToLinkVerticalMinDistance { get { return linkToLinkVerticalMinDistance; } }

		public double LinkToNodeHorizontalMinDistance { get { return linkToNodeHorizontalMinDistance; } }
		public double LinkToNodeVerticalMinDistance { get { return linkToNodeVerticalMinDistance; } }

		public double MaxSegTranslationDistanceEast { get { return maxSegTranslationDistanceEast; } }
		public double MaxSegTranslationDistanceSouth { get { return maxSegTranslationDistanceSouth; } }
		public double MaxSegTranslationDistanceWest { get { return maxSegTranslationDistanceWest; } }
		public double MaxSegTranslationDistanceNorth { get { return maxSegTranslationDistanceNorth; } }

		public OrthogonalDirection PreferredHorizontalSegTranslationDirection { get { return preferredHorizontalSegTranslationDirection; } }
		public OrthogonalDirection PreferredVerticalSegTranslationDirection { get { return preferredVerticalSegTranslationDirection; } }
	}
}
