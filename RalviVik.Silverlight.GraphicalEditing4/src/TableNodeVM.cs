/*
 * Keeps a table node and its column view models laid out as one composite. Moves and height
 * changes of the table are passed to the columns. A new table width is clamped to what the columns
 * need and spread over them by their old share. A column's own width or left change is absorbed by
 * a neighbour or by growing the table. The AutoLayoutInProgress flags on the table and on each
 * column mark changes made by this layout code, so the two directions do not feed back into each
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Linq;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    public class TableNodeVM : CompositeNodeVM
    {
        #region construction

		public TableNodeVM(Node node)
			: base(node)
		{
			CheckCompositeType();
		}

        public TableNodeVM(Node node, GraphVM graphVM)
            : base(node, graphVM)
        {
            CheckCompositeType();
        }

        /// <summary>
        /// Throws ArgumentException unless the node's type definition is a Table composite. Both
        /// constructors call it after the base has set Node.
        /// </summary>
        private void CheckCompositeType()
        {
            if (Node.Type.NodeTypeDefinition.CompositeType != CompositeNodeType.Table)
            {
                throw new ArgumentException(String.Format("Cannot create a TableNodeVM from a Node that has its CompositeType not set to 'Table' but to {0}.", Node.Type.NodeTypeDefinition.CompositeType));
            }
        }

        public override void RaiseLayoutChanged()
        {
            base.RaiseLayoutChanged();
            foreach (ChildNodeVM childNodeVM in Childs)
            {
                childNodeVM.RaiseLayoutChanged();
            }
        }

        #endregion construction

        #region compound wrapper properties

        public override double CanvasLeft
        {
            set
            {
                // The delta is read from Node.Left before and after the base setter, so columns
                // follow the value actually stored. For example, Left 100 set to 130 moves each
                // column right by 30, keeping its offset in the table.
                double oldValue = Node.Left;
                base.CanvasLeft = value;
                double newValue = Node.Left;
                double delta = newValue - oldValue;
                // Shift childs
                foreach (ChildNodeVM childNodeVM in Childs)
                {
                    childNodeVM.CanvasLeft += delta;
                }
            }
        }

        public override double CanvasTop
        {
            set
            {
                double oldValue = Node.Top;
                base.CanvasTop = value;
                double newValue = Node.Top;
                double delta = newValue - oldValue;
                // Shift childs
                foreach (ChildNodeVM childNodeVM in Childs)
                {
                    childNodeVM.CanvasTop += delta;
                }
            }
        }


        /// <summary>
        /// Every column takes the full table height.
        /// </summary>
        public override double Height
        {
            set
            {
                base.Height = value;
                foreach (ChildNodeVM childNodeVM in Childs)
                {
                    childNodeVM.Height = value;
                }
            }
        }

        /// <summary>
        /// Uses the first column's minimum width for all columns. For example, a table minimum of
        /// 100 with 3 columns of minimum 50 gives max(100, 150) = 150.
        /// </summary>
        public override double GetMinWidth()
        {
            double minWidth = Node.Type.NodeTypeDefinition.MinWidth;
            if (Childs.Count > 0)
            {
                double minWidthByChilds =
                    Childs.Count * Childs[0].Node.Type.NodeTypeDefinition.MinWidth;
                minWidth = Math.Max(minWidth, minWidthByChilds);
            }
            return minWidth;
        }

        /// <summary>
        /// Expects at least one column, since it reads Childs[0]. The old widths are read before
        /// base.Width changes, so their shares are relative to the old table width.
        /// </summary>
        public override double Width
        {
            set
            {
                // 1. Store old column widths (abs. pixels, % of table width) in a list
                List<ColumnWidth> oldColWidths = GetCurrentColumnWidths();

                // 2. Get min col width (same for all columns of a table)
                double minColWidthPx = (Childs[0] as ColumnNodeVM).Node.Type.
                    NodeTypeDefinition.MinWidth;

                // 3. Get min table width in px.
                double minTableWidthPx = this.Childs.Count * minColWidthPx;

                // 4. Calc effective table width in px.
                double newTableWidthPx = this.Node.Graph.
                    CalculateEffectiveWidthPx(this.Node, value);

                // The table never drops below columns × minimum. For example, 4 columns of minimum
                // 40 keep it at 160 px or wider.
                newTableWidthPx = Math.Max(newTableWidthPx, minTableWidthPx);

				base.Width = newTableWidthPx;

                // OnChildPropertyChanged sets this flag when a column's own growth drives the
                // table width; the columns then already hold their widths and are not rescaled.
                if (!AutoLayoutInProgress)
                {
					// 5. proportionally resize columns.
					ResizeColumnsProportionally(oldColWidths, minColWidthPx);
                }

            }
        }

        // helper method to proportionally resize columns when table is resized.
        private void ResizeColumnsProportionally(List<ColumnWidth> columnWidths, double minColWidth)
        {
            // Example: old width 300, columns 60, 90 and 150 (shares 0.2, 0.3, 0.5), new width
            // 200, minimum 50. Column 0 gets 0.2 × 200 = 40, which is raised to 50 and fixed,
            // leaving 150 px for the shares that sum to 0.8. The others become 150 × 0.3 / 0.8 =
            // 56.25 and 150 × 0.5 / 0.8 = 93.75, which again total 200.
            double unresizableWidth;
            double resizableWidth = this.Width;
            double oldResizableWidthFraction = 1;
            double resizableOldWidthFractions = 0;
            for (int i = 0; i < this.Childs.Count; i++)
            {
                // Each old share is applied to the new width, already set by base.Width. A column
                // landing exactly on the minimum, whether by clamping or by its share, is fixed
                // there and its pixels leave the pool.
                unresizableWidth = columnWidths[i].OldWidthFraction * Width;

                unresizableWidth = Math.Max(unresizableWidth, minColWidth);

                if (unresizableWidth == minColWidth)
                {
                    columnWidths[i].NewWidthPx = unresizableWidth;
                    columnWidths[i].NewWidthDetermined = true;
                    resizableWidth -= unresizableWidth;
                    oldResizableWidthFraction -= unresizableWidth / Width;
                }
                else // resizable column
                {
                    resizableOldWidthFractions += columnWidths[i].OldWidthFraction;
                }
            }

            // Rescales the free shares to sum to 1; shares of 0.3 and 0.5 give a factor of 1.25.
            var resizeFactor = 1 / resizableOldWidthFractions;
            foreach (ColumnWidth column in columnWidths)
            {
                if (!column.NewWidthDetermined)
                {
                    column.NewWidthPx = resizableWidth * column.OldWidthFraction * resizeFactor;
                    column.NewWidthDetermined = true;
                }
            }

            // Each column moves by the summed width changes of the columns before it, so the
            // columns stay edge to edge. In the example, column 1 moves left 10 and column 2 moves
            // left 43.75.
            double cumulatedChildsDeltaWidth = 0;
            for (int i = 0; i < Childs.Count; i++)
            {
				// The flag makes OnChildPropertyChanged skip these Width and Left changes, so the
				// neighbour logic does not rerun on a layout already computed.
				this.Childs[i].AutoLayoutInProgress = true;
				this.Childs[i].Width = columnWidths[i].NewWidthPx;
                this.Childs[i].CanvasLeft += cumulatedChildsDeltaWidth;
                cumulatedChildsDeltaWidth += columnWidths[i].NewWidthPx - columnWidths[i].OldWidthPx;
				this.Childs[i].AutoLayoutInProgress = false;
			}
        }

        // Helper to store current column widths in percent and pixel.
        private List<ColumnWidth> GetCurrentColumnWidths()
        {
            // Each entry holds a column's pixels and its share of the current table width; 90 px
            // in a 300 px table gives 0.3. The foreach casts every child to ColumnNodeVM.
            ColumnWidth colWidth;
            List<ColumnWidth> columnWidths = new List<ColumnWidth>();
            foreach (ColumnNodeVM childNodeVM in Childs)
            {
                colWidth = new ColumnWidth(childNodeVM.Width, childNodeVM.Width / Width);
                columnWidths.Add(colWidth);
            }
            return columnWidths;
        }

        #endregion compound wrapper properties

        /// <summary>
        /// Reacts to a user change of one column's Width or Left. Changes made under the child's
        /// flag come from this class and are ignored.
        /// </summary>
        protected override void OnChildPropertyChanged(ChildNodeVM childNodeVM, PropertyChangedEventArgs e)
        {
            if (childNodeVM.AutoLayoutInProgress) return;

            if (e.PropertyName == "Width" || e.PropertyName == "Left")
            {
                double minWidth = childNodeVM.Node.Type.NodeTypeDefinition.MinWidth;
                double childsTotalWidth = GetChildsTotalWidth();
                // How far the columns together now overrun the table width; it is positive when
                // the column grew.
                double delta = childsTotalWidth - Width;

                // East drag: the next column shrinks by delta and moves right by it. For example,
                // columns of 100 in a 300 table, with the first widened to 120, give delta 20, so
                // the second becomes 80 wide and starts 20 further right. If there is no next
                // column, or it would fall under the changed column's minimum, nothing is
                // adjusted.
                if (childNodeVM.HorizontalResizeDirection == OrthogonalDirection.East)
                {
                    ChildNodeVM nextChild = GetChildAfter(childNodeVM);
                    if (nextChild != null)
                    {
                        double widthOfNext = nextChild.Width - delta;
                        if (widthOfNext >= minWidth)
                        {
                            nextChild.AutoLayoutInProgress = true;
                            nextChild.Width -= delta;
                            nextChild.CanvasLeft += delta;
                            nextChild.AutoLayoutInProgress = false;
                            return;
                        }
                    }
                }
                else if (childNodeVM.HorizontalResizeDirection == OrthogonalDirection.West)
                {
                    // West drag: the column grew leftward, so the previous column shrinks by delta
                    // and keeps its left. It is skipped in the same cases as the east branch.
                    ChildNodeVM prevChild = GetChildBefore(childNodeVM);

                    if (prevChild != null)
                    {
                        double widthOfPrev = prevChild.Width - delta;

                        if (widthOfPrev >= minWidth)
                        {
                            prevChild.AutoLayoutInProgress = true;
                            prevChild.Width -= delta;
                            prevChild.AutoLayoutInProgress = false;
                            return;
                        }
                    }
                }
                else if (childNodeVM.HorizontalResizeDirection == OrthogonalDirection.Undefined
                    && e.PropertyName == "Width")
                {
                    // Width changed with no drag direction: the later columns shift by delta and
                    // the table grows by delta.
                    int index = Childs.IndexOf(childNodeVM);
                    for (int i = index + 1; i < Childs.Count; i++)
                    {
                        Childs[i].AutoLayoutInProgress = true;
                        Childs[i].CanvasLeft += delta;
                        Childs[i].AutoLayoutInProgress = false;
                    }

					// For a column that is not newly appended, the table flag stops the Width
					// setter from rescaling the columns. For an appended column the proportional
					// resize runs. The flags are cleared in both cases.
					if (!childNodeVM.Node.IsAppendedChild)
					{
						AutoLayoutInProgress = true;
					}
                    Width += delta;
					AutoLayoutInProgress = false;
					childNodeVM.Node.IsAppendedChild = false;
				}
            }
        }

		/// <summary>
		/// Returns the max rect (in absolute coordinates of the table) that a column element may have by taking into account its child elements.
		/// </summary>
		public Rect GetContainerRect(ChildNodeVM childNodeVM)
        {
            Rect containerRect = new Rect();
            double minWidth = childNodeVM.Node.Type.NodeTypeDefinition.MinWidth;
            containerRect.Y = CanvasTop;
            containerRect.Height = Height;

            // West: the first column keeps its own bounds. Otherwise the rect reaches left to the
            // previous column's left plus the minimum. For example, previous at 0 wide 100, this
            // column 80 wide and minimum 30 give X 30 and width 150, with the right edge still at
            // 180.
            if (childNodeVM.HorizontalResizeDirection == OrthogonalDirection.West)
            {
                if (IsFirstChild(childNodeVM))
                {
                    containerRect.X = childNodeVM.CanvasLeft;
                    containerRect.Width = childNodeVM.Width;
                }
                else
                {
                    ColumnNodeVM prevChild = GetChildBefore(childNodeVM) as ColumnNodeVM;

                    containerRect.X = prevChild.CanvasLeft + minWidth;
                    containerRect.Width = childNodeVM.Width + prevChild.Width - minWidth;
                }
            }
            else // resize direction East
            {
                // Any direction other than West, including Undefined, is treated as East: the last
                // column keeps its bounds, and the others may reach the next column's right edge
                // less the minimum.
                if (IsLastChild(childNodeVM))
                {
                    containerRect.X = childNodeVM.CanvasLeft;
                    containerRect.Width = childNodeVM.Width;
                }
                else
                {
                    ColumnNodeVM nextChild = GetChildAfter(childNodeVM) as ColumnNodeVM;

                    containerRect.X = childNodeVM.CanvasLeft;
                    containerRect.Width = childNodeVM.Width + nextChild.Width - minWidth;
                }
            }

            return containerRect;
        }

        /// <summary>
        /// Matches the width GetContainerRect gives: the column's own width plus what its neighbour
        /// can spare above the minimum, or just its own width at the table's outer edge.
        /// </summary>
        public double GetMaxResizeWidth(ColumnNodeVM columnNodeVM)
        {
            double minWidth = columnNodeVM.Node.Type.NodeTypeDefinition.MinWidth;
            OrthogonalDirection direction = columnNodeVM.HorizontalResizeDirection;

            if (direction == OrthogonalDirection.West)
            {
                if (IsFirstChild(columnNodeVM)) return columnNodeVM.Width;
                ColumnNodeVM prevChild = GetChildBefore(columnNodeVM) as ColumnNodeVM;
                return columnNodeVM.Width + prevChild.Width - minWidth;
            }
            else
            {
                if (IsLastChild(columnNodeVM)) return columnNodeVM.Width;
                ColumnNodeVM nextChild = GetChildAfter(columnNodeVM) as ColumnNodeVM;
                return columnNodeVM.Width + nextChild.Width - minWidth;
            }
        }

		/// <summary>
		/// Appending needs an existing column and the base's consent. The effective width of the
		/// table widened by the last column's width must then fit every column at minimum; 3
		/// columns of minimum 50 need at least 200 px for a fourth.
		/// </summary>
		public override bool CanAppendChild()
		{
			if (Childs.Count == 0) return false;

			// check if the table still can enlarge its width because the max. width
			// could already be reached.
			ColumnNodeVM lastCol = Childs[Childs.Count - 1] as ColumnNodeVM;

			double colMinWidth = lastCol.Node.Type.NodeTypeDefinition.MinWidth;
			double newEffectiveWidth = this.Node.Graph.CalculateEffectiveWidthPx(this.Node, this.Width + lastCol.Width);
			double minTableWidth = (Childs.Count + 1) * colMinWidth;
			bool tableAbleToIncreaseWidth = base.CanAppendChild() && newEffectiveWidth >= minTableWidth;

			return tableAbleToIncreaseWidth;
		}
	}
}
