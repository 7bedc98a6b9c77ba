namespace RalviVik.WAFServices.DataContracts.Common {

    /// <summary>
    /// The constructors the configurator builds rectangles with; the order is top, left, height,
    /// width.
    /// </summary>
    public partial class DWRectangle {

        public DWRectangle() {
        }

        public DWRectangle(double top, double left, double height, double width) {
            this.Top = top;
            this.Left = left;
            this.Height = height;
            this.Width = width;
        }
    }
}
